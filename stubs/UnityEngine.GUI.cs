// Stand-in for Unity 4's immediate-mode GUI and its value types (namespace UnityEngine): nothing is
// rendered; each element drawn is recorded for the start's `screen`, and a click is handed to the
// first control under it in the order that Unity's event pass reaches them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { return new Vector2(0, 0); } }
        public static Vector2 up { get { return new Vector2(0, 1); } }
        public static Vector2 right { get { return new Vector2(1, 0); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) { this.x = x; this.y = y; z = 0; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
        public Vector2 center { get { return new Vector2(x + width / 2f, y + height / 2f); } }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color black { get { return new Color(0, 0, 0); } }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Mathf
    {
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static float Abs(float f) { return Math.Abs(f); }
        public static int Abs(int i) { return Math.Abs(i); }
        public static float Sign(float f) { return f >= 0f ? 1f : -1f; }
        public static float Round(float f) { return (float)Math.Round(f); }
        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }

        public static int Max(int a, int b) { return Math.Max(a, b); }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyleState active = new GUIStyleState();
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle();
        public GUIStyle button = new GUIStyle();
    }

    public class GUIContent
    {
        public string text;
        public GUIContent(string text) { this.text = text; }
        public static GUIContent none { get { return new GUIContent(""); } }
    }

    public static class GUI
    {
        private static readonly GUISkin defaultSkin_sk = new GUISkin();
        private static GUISkin skin_sk;
        public static GUISkin skin { get { return skin_sk ?? defaultSkin_sk; } set { skin_sk = value; } }
        public static Color color = Color.white;
        public static Color contentColor = Color.white;
        public static int depth;
        public static bool enabled = true;

        internal static MonoBehaviour owner_mb;
        internal static int controlIndex_int;
        internal static string typed_str;
        internal static List<Drawn> drawn_lst = new List<Drawn>();
        private static Vector2? click_v2;
        private static bool repaint_bl;
        private static string focus_str;
        private static Stack<Vector2> groups_st = new Stack<Vector2>();
        private static Vector2 offset_v2;

        internal static void beginPass_func(Vector2? click)
        {
            click_v2 = click;
            repaint_bl = click == null;
            if (repaint_bl) drawn_lst = new List<Drawn>();
            groups_st.Clear();
            offset_v2 = Vector2.zero;
        }

        private static Rect screen_func(Rect r) { return new Rect(r.x + offset_v2.x, r.y + offset_v2.y, r.width, r.height); }

        private static void draw_func(string kind, Rect r, string text)
        {
            if (repaint_bl) drawn_lst.Add(new Drawn { kind_str = kind, rect = screen_func(r), text_str = text });
        }

        private static string content_func(GUIContent c) { return c == null ? "" : c.text; }

        /// <summary>True once, in the event pass, for the first enabled control under the click.</summary>
        private static bool clicked_func(Rect r)
        {
            // Here the click counts as press and release at once, so the control answers in the
            // pass that gets it; Unity's button answers on release after a press inside it.
            if (click_v2 == null || !enabled || !screen_func(r).Contains(click_v2.Value)) return false;
            click_v2 = null;
            return true;
        }

        public static void Label(Rect position, string text) { draw_func("Label", position, text); }
        public static void DrawTexture(Rect position, Texture image) { draw_func("Texture", position, image == null ? "" : image.name); }
        public static void Box(Rect position, GUIContent content) { draw_func("Box", position, content_func(content)); }

        public static bool Button(Rect position, string text) { draw_func("Button", position, text); return clicked_func(position); }
        public static bool Button(Rect position, Texture image) { draw_func("Button", position, image == null ? "" : image.name); return clicked_func(position); }
        public static bool Button(Rect position, GUIContent content) { draw_func("Button", position, content_func(content)); return clicked_func(position); }

        /// <summary>A click focuses the field; typed text goes to the focused field.</summary>
        public static string TextArea(Rect position, string text, int maxLength) { return textControl_func("TextArea", position, text, maxLength); }
        public static string TextField(Rect position, string text, int maxLength) { return textControl_func("TextField", position, text, maxLength); }
        public static string PasswordField(Rect position, string password, char maskChar, int maxLength)
        {
            string result = textControl_func(null, position, password, maxLength);
            draw_func("PasswordField", position, new string(maskChar, (result ?? "").Length));
            return result;
        }

        private static string textControl_func(string kind, Rect position, string text, int maxLength)
        {
            string id = owner_mb.GetHashCode() + "/" + controlIndex_int++;
            if (clicked_func(position)) focus_str = id;
            text = text ?? "";
            if (focus_str == id && typed_str != null)
            {
                // Typed text is always added at the end and nothing deletes characters, where
                // Unity inserts at the cursor and handles editing keys such as backspace.
                text += typed_str;
                typed_str = null;
                if (text.Length > maxLength) text = text.Substring(0, maxLength);
            }
            if (kind != null) draw_func(kind, position, text);
            return text;
        }

        public static void BeginGroup(Rect position)
        {
            groups_st.Push(offset_v2);
            offset_v2 = new Vector2(offset_v2.x + position.x, offset_v2.y + position.y);
        }
        public static void EndGroup() { offset_v2 = groups_st.Count > 0 ? groups_st.Pop() : Vector2.zero; }
    }

    public static class GUIUtility
    {
        /// <summary>Rotation is not drawn here.</summary>
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
    }

    public static class GUILayout
    {
        private static Rect area_rect;
        public static void BeginArea(Rect screenRect) { area_rect = screenRect; }
        public static void EndArea() { }
        /// <summary>
        /// Horizontal groups do nothing here; Unity lays out the controls inside them side by side.
        /// </summary>
        public static void BeginHorizontal() { }
        public static void EndHorizontal() { }
        /// <summary>
        /// Each label takes the whole area rectangle, so successive labels land on the same spot,
        /// where Unity's layout stacks them down the area.
        /// </summary>
        public static void Label(string text) { GUI.Label(area_rect, text); }
    }
}
