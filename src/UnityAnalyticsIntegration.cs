/*
 * Keeps one instance reachable through a static property and sends single key-value custom events
 * to Unity Analytics.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class UnityAnalyticsIntegration : MonoBehaviour
{
    public static UnityAnalyticsIntegration Instance { get { return instance; } }
    private static UnityAnalyticsIntegration instance;

    void Awake()
    {
        // A later copy destroys its whole GameObject, so the first registered instance stays.
        if (instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;
        }
    }
    public void SendCustomEvent(string eventName, string key, object value)
    {
        // Each call wraps the one pair in a new dictionary.
        Analytics.CustomEvent(eventName, new Dictionary<string, object>()
        {
            { key, value },
        });
    }
}
