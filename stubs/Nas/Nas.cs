// Stand-in for the NAS offerwall plug-in: the calls are kept in the log; the wall closes at once and
// the player's point balance stays 0, so nothing is ever bought with it.
using System.Linq;
using StandIn;
using UnityEngine;

namespace Nas
{
    /// <summary>Receives the offerwall's answers on the object whose name was given to Plugin.init.</summary>
    public abstract class EventHandler : MonoBehaviour
    {
        public virtual void OnNASWallClose() { }

        public virtual void OnUserPointSuccess(int point, string unit) { }

        public virtual void OnUserPointError(int errorCode) { }

        public virtual void OnPurchaseItemSuccess(string itemId, int quantity, int point, string unit) { }

        public virtual void OnPurchaseItemNotEnoughPoint(string itemId, int quantity) { }

        public virtual void OnPurchaseItemError(string itemId, int quantity, int errorCode) { }
    }

    public class Plugin
    {
        private string handlerName;

        public static Plugin Instance { get; } = new Plugin();

        public void init(bool testMode, string userId, string handlerName)
        {
            this.handlerName = handlerName;
            Engine.Write("nas: init " + userId);
        }

        public void open(string userId)
        {
            Engine.Write("nas: open " + userId);
            Answer(h => h.OnNASWallClose());
        }

        public void getUserPoint() => Answer(h => h.OnUserPointSuccess(0, "P"));

        public void purchaseItem(string itemId, int quantity) => Answer(h => h.OnPurchaseItemNotEnoughPoint(itemId, quantity));

        private void Answer(System.Action<EventHandler> call) => PluginCallbacks.Later(() =>
        {
            EventHandler handler = Object.FindObjectsOfType<EventHandler>().FirstOrDefault(h => h.name == handlerName);
            if (handler != null) call(handler);
        });
    }
}
