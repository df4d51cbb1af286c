// Stand-in for the Igaworks plug-in (sessions, user id, the Adpopcorn offerwall): the calls are kept
// in the log; the offerwall closes at once with nothing earned, so no reward is ever pending.
using StandIn;

namespace IgaworksUnityAOS
{
    public static class IgaworksUnityPluginAOS
    {
        public delegate void OnGetRewardInfoDelegate(string rewardItemKey, string rewardItemName, string rewardItemQuantity, string rewardKey, string withoutSynchronization);
        public delegate void OnDidGiveRewardItemRequestResultDelegate(bool success, string rewardKey);
        public delegate void OnClosedOfferwallPageDelegate();

        public static OnGetRewardInfoDelegate OnGetRewardInfo;
        public static OnDidGiveRewardItemRequestResultDelegate OnDidGiveRewardItemRequestResult;
        public static OnClosedOfferwallPageDelegate OnClosedOfferwallPage;

        public static void InitPlugin() => Engine.Write("igaworks: InitPlugin");

        public static class Common
        {
            public static void startApplication() => Engine.Write("igaworks: startApplication");

            public static void startSession() => Engine.Write("igaworks: startSession");

            public static void endSession() => Engine.Write("igaworks: endSession");

            public static void setUserId(string userId) => Engine.Write("igaworks: setUserId " + userId);

            public static void setClientRewardEventListener() { }

            /// <summary>Reports each pending reward to OnGetRewardInfo: the offerwall here gives none.</summary>
            public static void getClientPendingRewardItems() { }

            public static void didGiveRewardItem(string rewardKey, string rewardItemKey) =>
                PluginCallbacks.Later(() => OnDidGiveRewardItemRequestResult?.Invoke(false, rewardKey));
        }

        public static class Adpopcorn
        {
            public static void setAdpopcornOfferwallEventListener() { }
        }

        public static class Offerwall
        {
            public static void openOfferwall()
            {
                Engine.Write("igaworks: openOfferwall");
                PluginCallbacks.Later(() => OnClosedOfferwallPage?.Invoke());
            }
        }
    }
}
