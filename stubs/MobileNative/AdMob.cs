// Stand-in for the mobile-services plug-in's AdMob rewarded video: a loaded video plays at once,
// is watched to its end and rewards, then closes.
using System;
using StandIn;

public static class GoogleMobileAd
{
    public static event Action<string, int> OnRewarded;
    public static event Action OnRewardedVideoAdClosed;

    public static bool IsRewardedVideoReady { get; private set; }

    public static void Init() { }

    public static void LoadRewardedVideo() => IsRewardedVideoReady = true;

    public static void ShowRewardedVideo()
    {
        if (!IsRewardedVideoReady) return;
        IsRewardedVideoReady = false;
        Engine.Write("admob: rewarded video watched");
        PluginCallbacks.Later(() =>
        {
            OnRewarded?.Invoke("reward", 1);
            OnRewardedVideoAdClosed?.Invoke();
        });
    }
}
