// Stand-in for the anti-cheat plug-in's detectors: each keeps the callback it is started with
// and never fires, as nothing here tampers with the game.
using System;

namespace CodeStage.AntiCheat.Detectors
{
    public class SpeedHackDetector
    {
        public static Action Callback { get; private set; }

        public static void StartDetection(Action callback) => Callback = callback;
    }

    public class ObscuredCheatingDetector
    {
        public static Action Callback { get; private set; }

        public static void StartDetection(Action callback) => Callback = callback;
    }

    public class InjectionDetector
    {
        public static Action Callback { get; private set; }

        public static void StartDetection(Action callback) => Callback = callback;
    }
}
