// The stand-in's own handle, for the program that plays the game (example/Player) and for the
// tests: the scenes in the build, the frame loop on simulated time, and what the game reported.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace StandIn
{
    public static partial class Engine
    {
        /// <summary>What each scene holds at its roots, by build index: the Player places them with <see cref="Place"/>.</summary>
        public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();

        public static int LoadedScene { get; internal set; } = -1;

        public static int FrameCount { get; internal set; }

        /// <summary>Set once the game has called Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Exceptions thrown by the game's messages, coroutines and events; Unity logs them and goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>Everything the game wrote with Debug.Log and OpenURL, in order.</summary>
        public static readonly List<string> Log = new List<string>();

        /// <summary>Prints the game's log lines and reported exceptions as they come.</summary>
        public static bool Echo { get; set; }

        private static AsyncOperation pendingLoad;
        private static int pendingIndex;

        internal static void Report(Exception ex)
        {
            Errors.Add(ex);
            if (Echo) Console.Error.WriteLine("Exception: " + ex);
        }

        /// <summary>Logs a line; <paramref name="always"/> prints it too, for what a user of the device would see.</summary>
        internal static void Write(string line, bool always = false)
        {
            Log.Add(line);
            if (Echo || always) Console.WriteLine(line);
        }

        /// <summary>Places an object of the scene being built (a root, or a path below one), with these components.</summary>
        public static GameObject Place(string path, params Type[] components) => Scene.Place(path, components);

        internal static AsyncOperation RequestLoad(int index)
        {
            pendingLoad = new AsyncOperation();
            pendingIndex = index;
            return pendingLoad;
        }

        /// <summary>Starts the program: a fresh start finds only what is saved on disk, and loads scene 0.</summary>
        public static void Start()
        {
            Scene.Clear();
            Frames.Clear();
            Input.Clear();
            Time.Reset();
            QuitRequested = false;
            pendingLoad = null;
            FrameCount = 0;
            PlayerPrefs.Reload();
            Scene.Load(0);
        }

        /// <summary>Runs one frame; <paramref name="uiEvent"/> runs in it where the UI's events would.</summary>
        public static void Frame(Action uiEvent = null)
        {
            FrameCount++;
            Web.Pace();
            Frames.Frame(uiEvent == null ? null : () => Guard(uiEvent));
            if (pendingLoad != null)
            {
                AsyncOperation op = pendingLoad;
                pendingLoad = null;
                Scene.Load(pendingIndex);
                op.done = true;
            }
        }

        private static void Guard(Action a)
        {
            try { a(); }
            catch (Exception ex) { Report(ex is System.Reflection.TargetInvocationException t ? t.InnerException : ex); }
        }

        public static void RunFrames(int n)
        {
            for (int i = 0; i < n && !QuitRequested; i++) Frame();
        }

        public static void RunSeconds(float seconds)
        {
            double end = Time.now + seconds;
            while (Time.now < end - 1e-4 && !QuitRequested) Frame();
        }

        /// <summary>Presses the screen at this point for one frame and runs that frame.</summary>
        public static void Tap(float x, float y)
        {
            Input.Press(new Vector2(x, y), 1);
            Frame();
        }

        /// <summary>Holds a finger on the screen at this point for some frames.</summary>
        public static void Hold(float x, float y, int frames)
        {
            Input.Press(new Vector2(x, y), frames);
            for (int i = 0; i < frames; i++) Frame();
        }

        public static void Key(KeyCode key)
        {
            Input.PressKey(key);
            Frame();
        }

        /// <summary>The object at this path from its root, without making anything up (null where there is none).</summary>
        public static GameObject Find(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            Transform t = Scene.roots.FirstOrDefault(r => r.name == parts[0] && !r.destroyed)?.transform;
            for (int i = 1; i < parts.Length && t != null; i++)
                t = t.children.FirstOrDefault(c => c.gameObject.name == parts[i]);
            return t?.gameObject;
        }

        public static IReadOnlyList<GameObject> Roots => Scene.roots.Where(r => !r.destroyed).ToList();

        public static string PathOf(GameObject go)
        {
            var names = new List<string>();
            for (Transform t = go.transform; t != null; t = t.parent) names.Insert(0, t.gameObject.name);
            return string.Join("/", names);
        }

        public static IReadOnlyList<GameObject> Children(GameObject go) => go.transform.children.Select(c => c.gameObject).ToList();
    }
}
