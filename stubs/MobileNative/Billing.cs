// Stand-in for the mobile-services plug-in's in-app billing (Google Play and the cross-platform
// client): a purchase ends cancelled, unless a test's own call has set StandIn.Billing.Paid.
using System;
using System.Collections.Generic;
using SA.Common.Pattern;
using StandIn;

namespace StandIn
{
    /// <summary>The store's side of the purchases, shared with the receipt check of the game server (stubs/Server).</summary>
    public static class Billing
    {
        /// <summary>Off by default: every purchase ends cancelled and the receipt check refuses. Only a test sets it.</summary>
        public static bool Paid { get; set; }

        private static readonly Dictionary<string, GooglePurchaseTemplate> owned = new Dictionary<string, GooglePurchaseTemplate>();
        private static readonly Dictionary<string, string> receipts = new Dictionary<string, string>();

        /// <summary>Forgets every purchase and receipt and answers unpaid again, for a test that has set <see cref="Paid"/>.</summary>
        public static void Reset()
        {
            Paid = false;
            owned.Clear();
            lock (receipts) receipts.Clear();
        }

        internal static bool Owns(string sku) => owned.ContainsKey(sku);

        /// <summary>Buys a product, if paid: the purchase with its receipt, or null when it ends cancelled.</summary>
        internal static GooglePurchaseTemplate Buy(string sku)
        {
            if (!Paid) return null;
            var purchase = new GooglePurchaseTemplate
            {
                SKU = sku,
                OriginalJson = "{\"orderId\":\"" + Guid.NewGuid().ToString("N") + "\",\"productId\":\"" + sku + "\",\"purchaseTime\":" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + "}",
                Signature = Guid.NewGuid().ToString("N"),
            };
            owned[sku] = purchase;
            lock (receipts) receipts[purchase.OriginalJson] = purchase.Signature;
            return purchase;
        }

        /// <summary>Uses up a product bought: its purchase, or null when it is not owned.</summary>
        internal static GooglePurchaseTemplate Consume(string sku) => owned.Remove(sku, out GooglePurchaseTemplate purchase) ? purchase : null;

        /// <summary>The receipt check: a receipt this store issued, with its signature, while purchases are paid.</summary>
        internal static bool Accepts(string receipt, string signature)
        {
            lock (receipts) return Paid && receipt != null && receipts.TryGetValue(receipt, out string s) && s == signature;
        }
    }
}

public class GooglePurchaseTemplate
{
    public string SKU;
    public string OriginalJson;
    public string Signature;
}

public class BillingResult
{
    /// <summary>The store's response: 0 is success, 1 the user cancelled, 8 the product is not owned.</summary>
    private readonly int response;

    internal BillingResult(int response, GooglePurchaseTemplate purchase = null)
    {
        this.response = response;
        Purchase = purchase;
    }

    public bool IsSuccess => response == 0;

    public GooglePurchaseTemplate Purchase { get; }
}

public class AndroidInventory
{
    public bool IsProductPurchased(string SKU) => Billing.Owns(SKU);
}

public class AndroidInAppPurchaseManager : Singleton<AndroidInAppPurchaseManager>
{
    public static event Action<BillingResult> ActionBillingSetupFinished;
    public static event Action<BillingResult> ActionRetrieveProducsFinished;
    public static event Action<BillingResult> ActionProductPurchased;
    public static event Action<BillingResult> ActionProductConsumed;

    public static AndroidInAppPurchaseManager Client => Instance;

    public AndroidInventory Inventory { get; } = new AndroidInventory();

    public bool IsConnected { get; private set; }

    public void Connect()
    {
        PluginCallbacks.Later(() =>
        {
            IsConnected = true;
            ActionBillingSetupFinished?.Invoke(new BillingResult(0));
        });
    }

    public void RetrieveProducDetails()
    {
        PluginCallbacks.Later(() => ActionRetrieveProducsFinished?.Invoke(IsConnected ? new BillingResult(0) : new BillingResult(3)));
    }

    public void Purchase(string SKU)
    {
        PluginCallbacks.Later(() =>
        {
            GooglePurchaseTemplate purchase = Billing.Buy(SKU);
            Engine.Write("billing: " + SKU + (purchase != null ? " bought" : " cancelled"));
            ActionProductPurchased?.Invoke(purchase != null ? new BillingResult(0, purchase) : new BillingResult(1, new GooglePurchaseTemplate { SKU = SKU }));
        });
    }

    public void Consume(string SKU)
    {
        PluginCallbacks.Later(() =>
        {
            GooglePurchaseTemplate purchase = Billing.Consume(SKU);
            ActionProductConsumed?.Invoke(purchase != null ? new BillingResult(0, purchase) : new BillingResult(8, new GooglePurchaseTemplate { SKU = SKU }));
        });
    }
}

public class UM_BaseResult : SA.Common.Models.Result
{
    internal UM_BaseResult() { }
}

public class UM_BillingConnectionResult
{
    public bool isSuccess;
}

public class UM_PurchaseResult
{
    public bool isSuccess;
}

public interface UM_InAppClient
{
    event Action<UM_BillingConnectionResult> OnServiceConnected;
    event Action<UM_PurchaseResult> OnPurchaseFinished;
    event Action<UM_BaseResult> OnRestoreFinished;

    bool IsConnected { get; }

    void Connect();

    void Purchase(string productId);

    void RestorePurchases();

    bool IsProductPurchased(string productId);
}

public static class UM_InAppPurchaseManager
{
    public static UM_InAppClient Client { get; } = new StoreClient();

    private sealed class StoreClient : UM_InAppClient
    {
        public event Action<UM_BillingConnectionResult> OnServiceConnected;
        public event Action<UM_PurchaseResult> OnPurchaseFinished;
        public event Action<UM_BaseResult> OnRestoreFinished;

        public bool IsConnected { get; private set; }

        public void Connect() => PluginCallbacks.Later(() =>
        {
            IsConnected = true;
            OnServiceConnected?.Invoke(new UM_BillingConnectionResult { isSuccess = true });
        });

        public void Purchase(string productId) => PluginCallbacks.Later(() =>
        {
            bool bought = Billing.Buy(productId) != null;
            Engine.Write("billing: " + productId + (bought ? " bought" : " cancelled"));
            OnPurchaseFinished?.Invoke(new UM_PurchaseResult { isSuccess = bought });
        });

        public void RestorePurchases() => PluginCallbacks.Later(() => OnRestoreFinished?.Invoke(new UM_BaseResult()));

        public bool IsProductPurchased(string productId) => Billing.Owns(productId);
    }
}
