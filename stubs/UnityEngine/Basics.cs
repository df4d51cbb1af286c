// Stand-in for the engine's static services: Time (simulated), Debug, Application (an Android
// device), Screen, SystemInfo, Random, Mathf and the inspector attributes.
using System;
using StandIn;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Simulated seconds a frame lasts.</summary>
        public const float Step = 0.02f;

        /// <summary>The simulated seconds, kept in double so that a wait of N steps lasts N frames however long the run.</summary>
        internal static double now;

        public static float time => (float)now;
        public static float deltaTime { get; private set; } = Step;
        /// <summary>
        /// Unity smooths deltaTime over several frames, but this stub returns the frame's deltaTime
        /// unchanged.
        /// </summary>
        public static float smoothDeltaTime => deltaTime;
        public static float fixedDeltaTime { get; set; } = Step;
        public static float timeScale { get; set; } = 1f;

        internal static void Advance()
        {
            // Each frame lasts Step times timeScale: 0.02 s at timeScale 1 and 0.01 s at 0.5.
            // Unity instead measures the real time the frame took.
            deltaTime = Step * timeScale;
            now += deltaTime;
        }

        internal static void Reset() => now = 0;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Write(message?.ToString() ?? "Null");
        public static void LogError(object message) => Engine.Write("Error: " + message);
    }

    public enum RuntimePlatform { IPhonePlayer = 8, Android = 11 }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
        Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
        Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = 18
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>
        /// This stub always reports Android, whatever machine runs it, while Unity reports the
        /// platform the player runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;

        public static bool isMobilePlatform => true;

        /// <summary>The device language: the setting GAME_LANGUAGE (a SystemLanguage name), English by default.</summary>
        public static SystemLanguage systemLanguage =>
            Enum.TryParse(Environment.GetEnvironmentVariable("GAME_LANGUAGE"), true, out SystemLanguage l) ? l : SystemLanguage.English;

        /// <summary>
        /// This stub returns a fixed value, while Unity returns the version set in the player
        /// settings.
        /// </summary>
        public static string version => "1.2.5";

        /// <summary>The device's network: the setting GAME_NETWORK (a NetworkReachability name), on a local network by default; a test may set it.</summary>
        public static NetworkReachability internetReachability { get; set; } =
            Enum.TryParse(Environment.GetEnvironmentVariable("GAME_NETWORK"), true, out NetworkReachability n) ? n : NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void OpenURL(string url) => Engine.Write("OpenURL " + url, always: true);

        public static void Quit()
        {
            if (Engine.QuitRequested) return;
            Engine.QuitRequested = true;
            foreach (GameObject go in Scene.AllObjects())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Messages.Call(mb, "OnApplicationQuit");
            PlayerPrefs.Save();
            Engine.Write("Application.Quit");
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 720;
        public static int height { get; private set; } = 1280;
        public static bool fullScreen { get; set; } = true;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static float dpi => 320f;

        public static void SetResolution(int w, int h, bool full)
        {
            width = w;
            height = h;
            fullScreen = full;
        }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// This stub gives the same id on every run, while Unity gives an id for each device.
        /// </summary>
        public static string deviceUniqueIdentifier => "stand-in-device-0001";
        public static string deviceModel => "Stand-in Android device";
        public static string operatingSystem => "Android OS 13 / API-33";
    }

    public static class Random
    {
        private static System.Random rng = new System.Random();

        /// <summary>A float in [min, max], as Unity's inclusive float Range.</summary>
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);

        /// <summary>An int in [min, max), or min where max &lt;= min, as Unity's int Range.</summary>
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);

        public static void InitState(int seed) => rng = new System.Random(seed);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        public static int Min(int a, int b) => Math.Min(a, b);
        public static int Max(int a, int b) => Math.Max(a, b);
        public static float Pow(float f, float p) => (float)Math.Pow(f, p);
        public static float Round(float f) => (float)Math.Round(f, MidpointRounding.ToEven);
        public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
        public static float Clamp01(float v) => Clamp(v, 0f, 1f);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
