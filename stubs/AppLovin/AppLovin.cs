// Stand-in for the AppLovin ads plug-in: the calls are kept in the log and nothing is shown.
using StandIn;

public class AppLovin
{
    public static void InitializeSdk() => Engine.Write("applovin: InitializeSdk");

    public static void LoadRewardedInterstitial() => Engine.Write("applovin: LoadRewardedInterstitial");
}
