// Stand-in for UnityEngine.Advertisements (Unity Ads): no ad service; an ad plays at once and
// reports on the next frame that it was watched to its end. StandIn.Engine.AdsShown counts the ads shown.
using System;
using StandIn;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool isSupported => true;

        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId, bool testMode) => isInitialized = true;

        /// <summary>An ad is ready once the service is initialized.</summary>
        public static bool IsReady() => isInitialized;

        public static void Show(ShowOptions showOptions)
        {
            Engine.AdsShown++;
            Engine.Write("Advertisement.Show: an ad played to its end");
            PluginCallbacks.Later(() => showOptions?.resultCallback?.Invoke(ShowResult.Finished));
        }
    }
}

namespace StandIn
{
    public static partial class Engine
    {
        /// <summary>How many ads (Unity Ads) the game has shown.</summary>
        public static int AdsShown { get; set; }
    }
}
