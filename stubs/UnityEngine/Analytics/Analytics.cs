// Stand-in for UnityEngine.Analytics: nothing is sent; the custom events are kept in
// StandIn.Engine.AnalyticsEvents and written to the log.
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok }

    public static class Analytics
    {
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            var data = new Dictionary<string, object>(eventData ?? new Dictionary<string, object>());
            Engine.AnalyticsEvents.Add((customEventName, data));
            Engine.Write("analytics: " + customEventName + " " + string.Join(", ", data.Select(d => d.Key + " = " + d.Value)));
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
