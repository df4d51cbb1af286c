// The Player: starts the game at scene 0, runs the frame loop on simulated time, and reads one
// command a line from standard input in place of the touch screen (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Drives the game without a screen: Main registers the scenes, starts the server and the engine,
/// runs one frame, then reads standard input line by line until it ends or the game asks to quit.
/// Each line is split into words and handed to Run, whose commands advance simulated time, feed
/// touches or the back key, print what objects hold, or call into components. Calls made straight
/// on game objects (click, call, contact, quit) run inside Engine.Frame. After every command Main
/// prints the roots again if the loaded scene changed, and ReportErrors prints the exceptions the
/// engine collected since the last report, tracked by the shared counter reported.
/// </summary>
public static class Program
{
    /// <summary>
    /// Index of the next entry of Engine.Errors to print. It only grows, so each error is printed
    /// once: with 3 errors held and reported at 1, the next report prints entries 1 and 2 and
    /// leaves reported at 3.
    /// </summary>
    private static int reported;

    public static int Main(string[] args)
    {
        // Making the invariant culture the default lets float.Parse read "0.5" and ToString("F2")
        // write "1.50" with a dot whatever the machine's locale, so a command script reads and
        // prints the same everywhere.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        // The scene builders are registered before the engine starts, so scene 0's builder exists
        // when it is loaded.
        Scenes.Register();
        // Echo is on only when GAME_ECHO is exactly "1"; any other value, or no variable, leaves
        // it off.
        Engine.Echo = Environment.GetEnvironmentVariable("GAME_ECHO") == "1";
        GameServer.Start();
        Engine.Start();
        // One frame runs before the first report, so the roots printed next and that frame's
        // errors come before the first command is read.
        Engine.Frame();
        Console.WriteLine("scene " + Engine.LoadedScene + " loaded: " + string.Join(", ", Engine.Roots.Select(r => r.name)));
        ReportErrors();
        string line;
        // The loop stops at the end of input, when ReadLine returns null, or once the game has
        // asked to quit; both are checked before each line.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            // A word in double quotes may hold spaces, as some objects' names do ("book (3)").
            string[] words = System.Text.RegularExpressions.Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
            // The pattern takes a quoted run or a run of non-spaces, and Trim drops the quotes:
            // click "menu/book (3)" becomes the two words click and menu/book (3). Lines that give
            // no words, or whose first word starts with #, are skipped as comments.
            if (words.Length == 0 || words[0].StartsWith("#")) continue;
            // The scene is noted before the command, so a command that loads another scene prints
            // the new scene's roots afterwards.
            int scene = Engine.LoadedScene;
            try
            {
                Run(words);
            }
            catch (Exception ex)
            {
                // Any exception from a command, such as a bad number, an IndexOutOfRangeException
                // for a missing argument or a refusal, is printed after the command's name, and
                // the loop goes on to the next line.
                Console.WriteLine(words[0] + ": " + ex.Message);
            }
            if (Engine.LoadedScene != scene)
                Console.WriteLine("scene " + Engine.LoadedScene + " loaded: " + string.Join(", ", Engine.Roots.Select(r => r.name)));
            ReportErrors();
        }
        // The end of the input closes the app, as the system would.
        if (!Engine.QuitRequested) Application.Quit();
        return 0;
    }

    private static void ReportErrors()
    {
        for (; reported < Engine.Errors.Count; reported++)
        {
            Exception ex = Engine.Errors[reported];
            // Only the first line of the stack trace is kept, trimmed; an exception without a
            // stack trace gets an empty location.
            string at = ex.StackTrace?.Split('\n').FirstOrDefault()?.Trim() ?? "";
            Console.WriteLine("exception in the game: " + ex.GetType().Name + ": " + ex.Message + " " + at);
        }
    }

    private static void Run(string[] w)
    {
        // Each case reads its arguments by position, so a missing one throws
        // IndexOutOfRangeException and a word that is not a number throws from int.Parse or
        // float.Parse; Main prints either.
        switch (w[0])
        {
            case "frames":
                Engine.RunFrames(int.Parse(w[1]));
                Console.WriteLine("frames: now frame " + Engine.FrameCount + ", t = " + Time.time.ToString("F2") + " s");
                break;
            case "wait":
                Engine.RunSeconds(float.Parse(w[1]));
                Console.WriteLine("wait: now frame " + Engine.FrameCount + ", t = " + Time.time.ToString("F2") + " s");
                break;
            case "tap":
                Engine.Tap(float.Parse(w[1]), float.Parse(w[2]));
                Console.WriteLine("tap: pressed (" + w[1] + ", " + w[2] + ") for one frame");
                break;
            case "key":
                // The back key is the only key accepted; any other name is refused before anything
                // reaches the game.
                if (w[1] != "escape") throw new ArgumentException("only the back key: key escape");
                Engine.Key(KeyCode.Escape);
                Console.WriteLine("key: escape pressed");
                break;
            case "click":
                Click(Object(w[1]));
                break;
            case "call":
                Call(Object(w[1]), w[2], w[3], w.Skip(4).ToArray());
                break;
            case "contact":
                // The physics' part: a collider of OTHER touches the trigger at PATH.
                Collider2D other = Object(w[2]).GetComponents<Collider2D>().FirstOrDefault() ?? throw new ArgumentException("no collider at " + w[2]);
                GameObject at = Object(w[1]);
                Engine.Frame(() => at.SendMessage("OnTriggerEnter2D", other));
                Console.WriteLine("contact: " + w[2] + " touched " + w[1]);
                break;
            case "text":
                Text text = Object(w[1]).GetComponents<Text>().FirstOrDefault() ?? throw new ArgumentException("no Text at " + w[1]);
                Console.WriteLine(text.text);
                break;
            case "tree":
                GameObject root = w.Length > 1 ? Object(w[1]) : null;
                // With no path every root is printed. Depth counts the levels printed, 3 by
                // default: an object, its children and its grandchildren.
                int depth = w.Length > 2 ? int.Parse(w[2]) : 3;
                if (root != null) Tree(root, 0, depth);
                else foreach (GameObject r in Engine.Roots) Tree(r, 0, depth);
                break;
            case "log":
                // Prints the last N lines, 20 by default. Math.Max keeps the skip at 0 when N
                // exceeds the log, so log 100 on a 30-line log prints all 30.
                foreach (string l in Engine.Log.Skip(Math.Max(0, Engine.Log.Count - (w.Length > 1 ? int.Parse(w[1]) : 20)))) Console.WriteLine(l);
                break;
            case "quit":
                Quit();
                break;
            default:
                throw new ArgumentException("unknown command (frames, wait, tap, key, click, call, contact, text, tree, log, quit)");
        }
    }

    /// <summary>
    /// A null from Engine.Find becomes an ArgumentException naming the path, which Main prints.
    /// </summary>
    private static GameObject Object(string path) => Engine.Find(path) ?? throw new ArgumentException("nothing at " + path);

    private static void Click(GameObject go)
    {
        Button button = go.GetComponents<Button>().FirstOrDefault() ?? throw new ArgumentException("no Button at " + Engine.PathOf(go));
        // A hidden or non-interactable button is reported and left unpressed, and no frame runs.
        if (!go.activeInHierarchy || !button.interactable)
        {
            Console.WriteLine("click: " + Engine.PathOf(go) + " is " + (go.activeInHierarchy ? "not interactable" : "not shown"));
            return;
        }
        // The path is taken before the frame, so the printed path is where the button stood when
        // it was pressed, even if its handlers move or hide it.
        string path = Engine.PathOf(go);
        Engine.Frame(() => button.onClick.Invoke());
        Console.WriteLine("click: " + path + " (" + button.onClick.ListenerCount + " listeners)");
    }

    // What a button of the scene never calls: the members through which the store or an offerwall hands over a purchase
    // or reward (a purchase check stays in force), and the messages by name, which reach private members such as IAP.GiveReward.
    private static readonly string[] StoreAnswers = { "IAP.CheckReceipt", "NasServerHandler.OnPurchaseItemSuccess", "IgaworksHandler.mOnGetRewardInfo" };

    // The save's writers by key, which would set what only the game's own jobs set (a purchase among them).
    private static readonly string[] SaveWriters = { "DataMgr.SaveBool", "DataMgr.SaveInt", "DataMgr.SaveDouble", "SceneTown_Sky.SaveInt" };

    /// <summary>
    /// Methods with these names are refused on any component, since they reach other members
    /// through a string name.
    /// </summary>
    private static readonly string[] ByName = { "SendMessage", "SendMessageUpwards", "BroadcastMessage", "Invoke", "InvokeRepeating", "StartCoroutine" };

    private static bool IsEvent(ParameterInfo p) => p.ParameterType == typeof(PointerEventData) || p.ParameterType == typeof(BaseEventData);

    private static void Call(GameObject go, string component, string method, string[] args)
    {
        // The component is matched by its exact runtime type name and the first match wins, so a
        // base class name does not match a derived component.
        Component c = go.GetComponents<Component>().FirstOrDefault(x => x.GetType().Name == component)
                      ?? throw new ArgumentException("no " + component + " at " + Engine.PathOf(go));
        // The refusals come before the method lookup, so a refused name fails whatever arguments
        // follow it.
        if (StoreAnswers.Contains(component + "." + method))
            throw new ArgumentException(component + "." + method + " is refused: only the store or an offerwall hands over a purchase or reward");
        if (SaveWriters.Contains(component + "." + method))
            throw new ArgumentException(component + "." + method + " is refused: it writes a key of the save, which only the game's own jobs set");
        if (ByName.Contains(method))
            throw new ArgumentException(component + "." + method + " is refused: a message by name would reach the game's private members");
        // A pointer event is at (0, 0), or at the point of two more arguments (X Y).
        MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                           .FirstOrDefault(x => x.Name == method && x.GetParameters().Count(p => !IsEvent(p)) is int n && (n == args.Length || n + 2 == args.Length && x.GetParameters().Any(IsEvent)))
                       ?? throw new ArgumentException("no public " + component + "." + method + " with " + args.Length + " arguments");
        // next walks the words in order, one for each parameter that is not a pointer event.
        int next = 0;
        // If the method has fewer ordinary parameters than there are words, the last two words are
        // the pointer's X and Y. For example, a method taking only a PointerEventData, called with
        // 100 200, gets an event at (100, 200); otherwise the point is (0, 0).
        Vector2 point = m.GetParameters().Count(p => !IsEvent(p)) < args.Length ? new Vector2(float.Parse(args[^2]), float.Parse(args[^1])) : Vector2.zero;
        object[] values = m.GetParameters().Select(p => IsEvent(p) ? new PointerEventData(EventSystem.current) { position = point } : Convert(p.ParameterType, args[next++])).ToArray();
        object result = null;
        // The result is captured by the closure inside the frame and read after the frame returns.
        Engine.Frame(() => result = m.Invoke(c, values));
        Console.WriteLine("call: " + component + "." + method + (m.ReturnType == typeof(void) ? "" : " returned " + result));
    }

    private static object Convert(Type t, string s)
    {
        // Enum names match regardless of case; other types go through ChangeType with the
        // invariant culture, so "2.5" becomes 2.5f for a float, and a type that cannot convert
        // throws, which Main prints.
        if (t.IsEnum) return Enum.Parse(t, s, true);
        return System.Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
    }

    private static void Tree(GameObject go, int level, int depth)
    {
        Text text = go.GetComponents<Text>().FirstOrDefault();
        // Skip(1) leaves each object's first component out of the bracketed list.
        string comps = string.Join(" ", go.GetComponents<Component>().Skip(1).Select(c => c.GetType().Name));
        Console.WriteLine(new string(' ', level * 2) + go.name + (go.activeSelf ? "" : " (inactive)") + (comps.Length > 0 ? " [" + comps + "]" : "")
                          + (text != null && text.text.Length > 0 ? " \"" + text.text.Replace("\n", "\\n") + "\"" : ""));
        // With depth 2 an object and its children print, and the children's children do not.
        if (level + 1 >= depth) return;
        foreach (GameObject child in Engine.Children(go)) Tree(child, level + 1, depth);
    }

    /// <summary>
    /// Yields the object and then all of its descendants depth first, built lazily as the caller
    /// enumerates.
    /// </summary>
    private static System.Collections.Generic.IEnumerable<GameObject> Below(GameObject go) =>
        new[] { go }.Concat(Engine.Children(go).SelectMany(Below));

    private static void Quit()
    {
        // Takes the first object named btn_quitSave found in any root's tree, in Below's order,
        // and that object's first Button.
        Button quit = Engine.Roots.SelectMany(Below).FirstOrDefault(g => g.name == "btn_quitSave")?.GetComponents<Button>().FirstOrDefault();
        if (quit != null) Engine.Frame(() => quit.onClick.Invoke());
        // The app is closed directly only if the click has not already asked to quit, so quit also
        // works when no quit button exists.
        if (!Engine.QuitRequested) Application.Quit();
        Console.WriteLine(quit != null ? "quit: pressed " + Engine.PathOf(quit.gameObject) : "quit");
    }
}
