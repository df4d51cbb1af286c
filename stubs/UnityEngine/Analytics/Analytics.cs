// Stand-in for UnityEngine.Analytics: nothing is sent; the custom events are kept in
// StandIn.Engine.AnalyticsEvents.
using System.Collections.Generic;
using StandIn;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok, NotInitialized, AnalyticsDisabled, TooManyItems, SizeLimitReached, TooManyRequests, InvalidData, UnsupportedPlatform }

    public static class Analytics
    {
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Engine.AnalyticsEvents.Add((customEventName, new Dictionary<string, object>(eventData ?? new Dictionary<string, object>())));
            return AnalyticsResult.Ok;
        }
    }
}

namespace StandIn
{
    public static partial class Engine
    {
        /// <summary>The analytics events the game sent, in order, with their data.</summary>
        public static readonly List<(string name, Dictionary<string, object> data)> AnalyticsEvents = new List<(string, Dictionary<string, object>)>();
    }
}
