// Stand-in for the Unity 4 engine (namespace UnityEngine): only the members the game's scripts call,
// with a simulated frame loop (Engine) that the start drives. No rendering: what OnGUI draws is recorded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed_bl;
        private string name_str;
        public virtual string name { get { return name_str; } set { name_str = value; } }

        public static void Destroy(Object obj) { if (!ReferenceEquals(obj, null)) Engine.destroyLater_func(obj); }
        public static implicit operator bool(Object obj) { return !ReferenceEquals(obj, null) && !obj.destroyed_bl; }
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        internal List<Component> components_lst = new List<Component>();
        public GameObject(string name)
        {
            this.name = name;
            Engine.objects_lst.Add(this);
            components_lst.Add(new Transform { gameObject = this });
        }
        public Transform transform { get { return (Transform)components_lst[0]; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(string className)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType("UnityEngine." + className) ?? a.GetType(className)).FirstOrDefault(t => t != null);
            return AddComponent(type);
        }
        public Component AddComponent(Type type)
        {
            Component comp = (Component)Activator.CreateInstance(type);
            comp.gameObject = this;
            components_lst.Add(comp);
            // Only Awake is sent on adding; Unity also sends OnEnable to an enabled behaviour
            // right after Awake.
            if (comp is MonoBehaviour) Engine.addBehaviour_func((MonoBehaviour)comp);
            return comp;
        }
        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components_lst) if (c is T && !c.destroyed_bl) return (T)c;
            return null;
        }
        public static GameObject Find(string name)
        {
            // Any live object with exactly that name matches here; Unity skips inactive objects
            // and reads a name containing '/' as a path through the hierarchy.
            return Engine.objects_lst.FirstOrDefault(o => !o.destroyed_bl && o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>
        /// parent is a plain field here: position stays as set and does not follow the parent,
        /// unlike Unity's world position.
        /// </summary>
        public Transform parent;
    }

    public struct Bounds
    {
        public Vector3 size;
    }

    public class Renderer : Component
    {
        /// <summary>
        /// The size is zero here; Unity's renderer bounds enclose what it draws, in world space.
        /// </summary>
        public virtual Bounds bounds { get { return new Bounds(); } }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.localScale;
                Vector2 px = sprite == null ? Vector2.zero : new Vector2(sprite.texture.width, sprite.texture.height);
                // Pixels per unit is fixed at 100 and rotation is ignored, where Unity uses the
                // sprite's own pixelsPerUnit; a 100 by 100 placeholder at scale (2, 1) gives a 2
                // by 1 box.
                return new Bounds { size = new Vector3(Math.Abs(px.x / 100f * s.x), Math.Abs(px.y / 100f * s.y), 0) };
            }
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: switching it sends no OnEnable or OnDisable as Unity does, and only
        /// Start, Update and OnGUI check it, not Invoke or coroutines.
        /// </summary>
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal IEnumerator routine_ie;
        internal MonoBehaviour owner_mb;
        internal float resumeAt_fl;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started_bl;
        internal int guiDepth_int;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.startCoroutine_func(this, routine); }
        public void StopCoroutine(IEnumerator routine) { Engine.coroutines_lst.RemoveAll(c => c.routine_ie == routine); }
        public void Invoke(string methodName, float time)
        {
            Engine.invokes_lst.Add(new KeyValuePair<float, Action>(Time.time + time, () => { if (this) Engine.callByName_func(this, methodName, new object[0]); }));
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public static Camera main
        {
            // The first camera on any live object, in creation order; Unity's main camera is the
            // first enabled camera tagged MainCamera.
            get { return Engine.objects_lst.Where(o => !o.destroyed_bl).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            // The camera is always taken as orthographic, facing +z without rotation, and the z
            // given comes back unchanged; Unity handles any camera and puts the point that far in
            // front of it. With height 720 and size 5, one world unit is 72 pixels.
            float unit = Screen.height / (2f * orthographicSize);
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) / unit, c.y + (p.y - Screen.height / 2f) / unit, p.z);
        }
        /// <summary>The inverse of ScreenToWorldPoint for a box of that centre and size, with the GUI's top-left origin.</summary>
        internal Rect worldToGui_func(Vector3 centre, Vector3 size)
        {
            float unit = Screen.height / (2f * orthographicSize);
            Vector3 c = transform.position;
            float x = Screen.width / 2f + (centre.x - c.x) * unit, y = Screen.height / 2f - (centre.y - c.y) * unit;
            return new Rect(x - size.x * unit / 2f, y - size.y * unit / 2f, size.x * unit, size.y * unit);
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        /// <summary>
        /// Play and Stop do nothing here and no sound is made; Unity starts and stops the clip.
        /// </summary>
        public void Play() { }
        public void Stop() { }
    }

    public class Collider2D : Behaviour { }

    /// <summary>A box the size of the object's sprite (or its scale alone), centred on its position.</summary>
    public class BoxCollider2D : Collider2D
    {
        internal bool contains_func(Vector2 p)
        {
            SpriteRenderer sr = GetComponent<SpriteRenderer>();
            Vector3 size = sr != null ? sr.bounds.size : transform.localScale;
            Vector3 c = transform.position;
            return Math.Abs(p.x - c.x) <= size.x / 2f && Math.Abs(p.y - c.y) <= size.y / 2f;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Only tests whether the origin lies in a box, ignoring direction and distance, and takes
        /// the first such object in creation order; Unity casts along the ray and returns the
        /// nearest hit.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            foreach (GameObject o in Engine.objects_lst.ToList())
            {
                BoxCollider2D box = o.destroyed_bl ? null : o.GetComponent<BoxCollider2D>();
                if (box != null && box.contains_func(origin)) return new RaycastHit2D { collider = box };
            }
            return new RaycastHit2D();
        }
    }

    public class Texture : Object
    {
        public int width = 100;
        public int height = 100;
    }
    public class Texture2D : Texture { }

    public class Sprite : Object
    {
        public Texture2D texture;
    }

    public static class Resources
    {
        /// <summary>The art is missing: a blank placeholder of the asked type, named by its path.</summary>
        public static Object Load(string path, Type type)
        {
            // Never null here, whatever the path; Unity's Resources.Load returns null when no
            // asset is at the path.
            Object o;
            if (type == typeof(Sprite)) o = new Sprite { texture = new Texture2D { name = path } };
            else if (type == typeof(GUISkin)) o = new GUISkin();
            else o = (Object)Activator.CreateInstance(type);
            o.name = path;
            return o;
        }
        /// <summary>Without a type the asset's kind follows its folder.</summary>
        public static Object Load(string path)
        {
            return Load(path, path.StartsWith("music/") ? typeof(AudioClip) : path.StartsWith("skins/") ? typeof(GUISkin) : typeof(Texture2D));
        }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
    }

    public class WaitForSeconds
    {
        internal float seconds_fl;
        public WaitForSeconds(float seconds) { seconds_fl = seconds; }
    }

    public class AsyncOperation
    {
        public bool isDone { get { return Engine.loadedCount_int > loadCountAtStart_int; } }
        internal int loadCountAtStart_int;
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.log_func(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Engine.log_func("Error: " + message); }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed at 1280 by 720 here; Unity reports the size of the actual
        /// window or display.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }

    public enum SystemLanguage { English, Russian }

    public static class Application
    {
        /// <summary>As Unity does, the machine's own language: Russian for a "ru" UI culture, else English.</summary>
        public static SystemLanguage systemLanguage = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" ? SystemLanguage.Russian : SystemLanguage.English;
        public static string lastOpenedURL_str;
        public static void LoadLevel(string name) { Engine.pendingScene_str = name; }
        public static AsyncOperation LoadLevelAsync(string name)
        {
            LoadLevel(name);
            return new AsyncOperation { loadCountAtStart_int = Engine.loadedCount_int };
        }
        public static void Quit() { Engine.quit_bl = true; }
        /// <summary>Nothing opens here: the address is recorded.</summary>
        public static void OpenURL(string url) { lastOpenedURL_str = url; Engine.log_func("OpenURL " + url); }
    }

    public enum KeyCode { None, Escape }
    public enum TouchPhase { Began, Moved, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        internal static bool mouseDown_bl;
        internal static KeyCode key_kc;
        internal static Touch[] touches_arr = new Touch[0];
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown_bl; }
        /// <summary>
        /// True only in the frame the key was given, since the key is cleared at the frame's end;
        /// Unity's GetKey stays true for every frame the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) { return key != KeyCode.None && key_kc == key; }
        public static Touch[] touches { get { return touches_arr; } }
        public static int touchCount { get { return touches_arr.Length; } }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class RPC : Attribute { }

    /// <summary>One element that OnGUI drew in the last frame, or a live sprite, in screen coordinates.</summary>
    public class Drawn
    {
        public string kind_str;
        public Rect rect;
        public string text_str;
        public override string ToString()
        {
            return kind_str + " (" + rect.x.ToString("0") + ", " + rect.y.ToString("0") + ", " + rect.width.ToString("0") + ", " + rect.height.ToString("0") + ") " + text_str;
        }
    }

    /// <summary>
    /// The player loop: Awake on AddComponent, Start before the first Update, then each frame Update,
    /// Invoke and coroutines on one simulated clock, OnGUI; Destroy and scene loads at the end of the frame.
    /// The start fills sceneBuilder_act with its scene table.
    /// </summary>
    public static class Engine
    {
        public static float frameStep_fl = 1f / 30f;
        public static Action<string> sceneBuilder_act;
        public static Action<string> logWriter_act = Console.WriteLine;
        public static Action frameStart_act;
        public static string loadedScene_str;
        public static bool quit_bl;
        public static List<Drawn> drawn_lst = new List<Drawn>();

        internal static int loadedCount_int;
        internal static string pendingScene_str;
        internal static List<GameObject> objects_lst = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours_lst = new List<MonoBehaviour>();
        internal static List<Coroutine> coroutines_lst = new List<Coroutine>();
        internal static List<KeyValuePair<float, Action>> invokes_lst = new List<KeyValuePair<float, Action>>();
        private static List<Object> toDestroy_lst = new List<Object>();

        private static Vector2? click_v2;
        private static string typed_str;
        private static Queue<Touch[]> touchFrames_q = new Queue<Touch[]>();

        internal static void log_func(string line) { if (logWriter_act != null) logWriter_act(line); }

        /// <summary>Loads a scene at once (the first scene, or a test's start).</summary>
        public static void loadScene_func(string name)
        {
            foreach (GameObject o in objects_lst) destroyNow_func(o);
            objects_lst.Clear();
            behaviours_lst.Clear();
            coroutines_lst.Clear();
            invokes_lst.Clear();
            toDestroy_lst.Clear();
            loadedScene_str = name;
            loadedCount_int++;
            sceneBuilder_act(name);
        }

        internal static void addBehaviour_func(MonoBehaviour mb)
        {
            behaviours_lst.Add(mb);
            callByName_func(mb, "Awake", new object[0]);
        }

        internal static void destroyLater_func(Object obj) { toDestroy_lst.Add(obj); }

        private static void destroyNow_func(Object obj)
        {
            obj.destroyed_bl = true;
            GameObject go = obj as GameObject;
            if (go != null) foreach (Component c in go.components_lst) c.destroyed_bl = true;
            Component comp = obj as Component;
            if (comp != null && comp.gameObject != null) comp.gameObject.components_lst.Remove(comp);
        }

        /// <summary>Calls a method of that name on the behaviour, with the arguments or with none.</summary>
        public static bool callByName_func(MonoBehaviour mb, string methodName, object[] args)
        {
            for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == methodName && (x.GetParameters().Length == args.Length || x.GetParameters().Length == 0));
                if (m == null) continue;
                object result;
                try { result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : args); }
                catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
                if (result is IEnumerator) startCoroutine_func(mb, (IEnumerator)result);
                return true;
            }
            return false;
        }

        /// <summary>Sends a message by name to every live behaviour that has the method.</summary>
        public static void sendToAll_func(string methodName, object[] args)
        {
            foreach (MonoBehaviour mb in behaviours_lst.ToList()) if (mb) safeCall_func(() => callByName_func(mb, methodName, args));
        }

        /// <summary>As the player does, an exception in a script is logged and the frame goes on.</summary>
        private static void safeCall_func(Action call)
        {
            try { call(); }
            catch (Exception e) { log_func("Exception: " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }
        }

        internal static Coroutine startCoroutine_func(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { routine_ie = routine, owner_mb = owner };
            coroutines_lst.Add(co);
            step_func(co);
            return co;
        }

        private static void step_func(Coroutine co)
        {
            bool more = false;
            try { more = co.routine_ie.MoveNext(); }
            finally { if (!more) coroutines_lst.Remove(co); }
            if (!more) return;
            WaitForSeconds w = co.routine_ie.Current as WaitForSeconds;
            co.resumeAt_fl = w != null ? Time.time + w.seconds_fl : Time.time + frameStep_fl / 2f;
        }

        public static void click_func(float x, float y) { click_v2 = new Vector2(x, y); Input.mousePosition = new Vector3(x, Screen.height - y, 0); Input.mouseDown_bl = true; }
        public static void type_func(string text) { typed_str = (typed_str ?? "") + text; }
        public static void key_func(KeyCode key) { Input.key_kc = key; }
        /// <summary>A touch that begins at the first point and ends at the second three frames later (GUI coordinates).</summary>
        public static void swipe_func(float x1, float y1, float x2, float y2)
        {
            Vector2 a = new Vector2(x1, Screen.height - y1), b = new Vector2(x2, Screen.height - y2);
            touchFrames_q.Enqueue(new[] { new Touch { position = a, phase = TouchPhase.Began } });
            touchFrames_q.Enqueue(new[] { new Touch { position = (a + b) * 0.5f, phase = TouchPhase.Moved } });
            touchFrames_q.Enqueue(new[] { new Touch { position = b, phase = TouchPhase.Ended } });
        }
        public static bool inputPending_func() { return click_v2 != null || typed_str != null || touchFrames_q.Count > 0 || Input.key_kc != KeyCode.None; }

        /// <summary>Runs frames for that many seconds of game time.</summary>
        public static void run_func(float seconds)
        {
            float end = Time.time + seconds - frameStep_fl / 2f;
            while (Time.time < end && !quit_bl) frame_func();
        }

        public static void frame_func()
        {
            Time.deltaTime = frameStep_fl;
            Time.time += frameStep_fl;
            Input.touches_arr = touchFrames_q.Count > 0 ? touchFrames_q.Dequeue() : new Touch[0];
            if (frameStart_act != null) frameStart_act();

            // Every pending Start (those added by another Start too) runs before any Update of the frame.
            List<MonoBehaviour> toStart;
            while ((toStart = behaviours_lst.Where(b => b && b.enabled && !b.started_bl).ToList()).Count > 0)
            {
                foreach (MonoBehaviour mb in toStart) { mb.started_bl = true; safeCall_func(() => callByName_func(mb, "Start", new object[0])); }
            }
            foreach (MonoBehaviour mb in behaviours_lst.ToList())
            {
                if (mb && mb.enabled && mb.started_bl) safeCall_func(() => callByName_func(mb, "Update", new object[0]));
            }
            foreach (KeyValuePair<float, Action> inv in invokes_lst.Where(i => i.Key <= Time.time).ToList())
            {
                invokes_lst.Remove(inv);
                safeCall_func(inv.Value);
            }
            foreach (Coroutine co in coroutines_lst.ToList())
            {
                if (!coroutines_lst.Contains(co)) continue;
                if (!co.owner_mb) { coroutines_lst.Remove(co); continue; }
                if (co.resumeAt_fl <= Time.time) safeCall_func(() => step_func(co));
            }

            List<MonoBehaviour> gui = behaviours_lst.Where(b => b && b.enabled && b.started_bl).ToList();
            GUI.typed_str = typed_str;
            typed_str = null;
            if (click_v2 != null)
            {
                GUI.beginPass_func(click_v2);
                foreach (MonoBehaviour mb in gui.OrderByDescending(b => b.guiDepth_int).Reverse()) guiCall_func(mb);
                click_v2 = null;
            }
            GUI.beginPass_func(null);
            foreach (MonoBehaviour mb in gui.OrderByDescending(b => b.guiDepth_int)) guiCall_func(mb);
            drawn_lst = GUI.drawn_lst;
            GUI.typed_str = null;
            Input.mouseDown_bl = false;
            Input.key_kc = KeyCode.None;

            foreach (Object o in toDestroy_lst.ToList()) destroyNow_func(o);
            toDestroy_lst.Clear();
            objects_lst.RemoveAll(o => o.destroyed_bl);
            behaviours_lst.RemoveAll(b => b.destroyed_bl);
            if (pendingScene_str != null)
            {
                string name = pendingScene_str;
                pendingScene_str = null;
                loadScene_func(name);
            }
        }

        /// <summary>Each live sprite as the main camera shows it, in screen coordinates: what Unity would draw besides OnGUI.</summary>
        public static List<Drawn> sprites_func()
        {
            List<Drawn> sprites = new List<Drawn>();
            Camera cam = Camera.main;
            if (cam == null) return sprites;
            foreach (GameObject o in objects_lst)
            {
                SpriteRenderer sr = o.destroyed_bl ? null : o.GetComponent<SpriteRenderer>();
                if (sr == null || sr.sprite == null) continue;
                sprites.Add(new Drawn { kind_str = "Sprite", rect = cam.worldToGui_func(o.transform.position, sr.bounds.size), text_str = o.name + " " + sr.sprite.texture.name });
            }
            return sprites;
        }

        private static void guiCall_func(MonoBehaviour mb)
        {
            if (!mb) return;
            GUI.depth = mb.guiDepth_int;
            GUI.skin = null;
            GUI.color = Color.white;
            GUI.contentColor = Color.white;
            GUI.enabled = true;
            GUI.owner_mb = mb;
            GUI.controlIndex_int = 0;
            safeCall_func(() => callByName_func(mb, "OnGUI", new object[0]));
            mb.guiDepth_int = GUI.depth;
        }
    }
}
