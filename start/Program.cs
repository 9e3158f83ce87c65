// The start: what the Unity player does for this game and no more. It holds the scene table (no scene
// files exist), loads the first scene, runs frames and reads typed commands from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// start_func loads this scene first.
    /// </summary>
    public const string firstScene_str = "gamestart_sc";

    /// <summary>The scene table: which scripts, PhotonView and camera each scene has.</summary>
    public static void buildScene_func(string name)
    {
        // Scenes that call addCamera_func get a camera at z -10. A name not in this table logs an
        // error and builds nothing.
        switch (name)
        {
            case firstScene_str:
                new GameObject("gamestart").AddComponent<gamestart_scr>();
                break;
            case "EnterMenu_sc":
                new GameObject("entermenu").AddComponent<entermenu_scr>();
                break;
            case "MainMenu_sc":
                addCamera_func();
                new GameObject("mainmenu").AddComponent<MainMenu_scr>();
                break;
            case "ladderGame_sc":
                addCamera_func();
                GameObject ladder = new GameObject("laddergame");
                ladder.AddComponent<PhotonView>();
                ladder.AddComponent<ladderGame_scr>();
                ladder.AddComponent<gamefunctions>();
                ladder.AddComponent<skillWorkShow>();
                ladder.AddComponent<swipe_cl>();
                break;
            case "finGame_sc":
                new GameObject("finscreen").AddComponent<finscreen_scr>();
                break;
            case "teachLevel_sc":
                addCamera_func();
                GameObject teach = new GameObject("teachlevel");
                teach.AddComponent<teachTheGame_scr>();
                teach.AddComponent<skillWorkShow>();
                teach.AddComponent<swipe_cl>();
                break;
            default:
                Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                break;
        }
    }

    private static void addCamera_func()
    {
        GameObject cam = new GameObject("Main Camera");
        cam.transform.position = new Vector3(0, 0, -10);
        cam.AddComponent<Camera>();
    }

    /// <summary>Loads the first scene, as the player does when the game starts.</summary>
    public static void start_func()
    {
        // The builder must be set before loadScene_func, which builds the scene through it.
        Engine.sceneBuilder_act = buildScene_func;
        Engine.loadScene_func(firstScene_str);
    }

    /// <summary>Carries out one typed command; false when it is not known.</summary>
    public static bool command_func(string line)
    {
        // The line is split into words on spaces, dropping empty entries. rest is the trimmed text
        // after the first word, so 'click  Sign in ' gives 'Sign in'.
        string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        // A blank line does nothing and counts as a known command.
        if (w.Length == 0) return true;
        string rest = line.Trim().Substring(w[0].Length).Trim();
        switch (w[0])
        {
            case "wait":
                // wait returns at once, without the frame loop at the end. A missing or malformed
                // number throws, and Main prints the exception.
                Engine.run_func(number_func(w[1]));
                return true;
            case "click":
                float x, y;
                // Two numbers click at that point. Anything else, such as 'click 3 4 5', is
                // treated as text, and the latest drawn entry containing it is clicked at its rect
                // centre.
                if (w.Length == 3 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                {
                    Engine.click_func(x, y);
                }
                else
                {
                    Drawn d = Engine.drawn_lst.LastOrDefault(e => e.text_str != null && e.text_str.Contains(rest));
                    if (d == null) { Console.WriteLine("nothing drawn with the text \"" + rest + "\""); return true; }
                    Engine.click_func(d.rect.center.x, d.rect.center.y);
                }
                break;
            case "type":
                Engine.type_func(rest);
                break;
            case "key":
                // Escape is the only key accepted; any other key reports the command as unknown.
                if (rest != "Escape") return false;
                Engine.key_func(KeyCode.Escape);
                break;
            case "swipe":
                // swipe needs four numbers. Fewer throw, and Main's catch prints the exception.
                Engine.swipe_func(number_func(w[1]), number_func(w[2]), number_func(w[3]), number_func(w[4]));
                break;
            case "screen":
                Console.WriteLine("scene: " + Engine.loadedScene_str);
                // screen prints the scene name, the drawn list and the sprites, then returns
                // without running a frame.
                foreach (Drawn d in Engine.drawn_lst.Concat(Engine.sprites_func())) Console.WriteLine(d);
                return true;
            default:
                return false;
        }
        while (Engine.inputPending_func()) Engine.frame_func();
        Engine.frame_func();
        return true;
    }

    private static float number_func(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    public static void Main(string[] args)
    {
        start_func();
        // One frame runs before the first command is read.
        Engine.frame_func();
        string line;
        // The loop ends when the engine sets quit or standard input ends.
        while (!Engine.quit_bl && (line = Console.ReadLine()) != null)
        {
            try
            {
                // An unknown command prints the usage line. Any exception is printed and the loop
                // goes on.
                if (!command_func(line)) Console.WriteLine("commands: wait SECONDS | click X Y | click TEXT | type TEXT | key Escape | swipe X1 Y1 X2 Y2 | screen");
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: " + e);
            }
        }
    }
}
