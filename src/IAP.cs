/*
 * Sells and restores in-app products on iOS and Android and grants the matching in-game reward.
 * Purchase and Restore first check network reachability, store the requested SKU and the restore
 * flag, and show an in-progress popup. Then they either act on an already connected billing client
 * or call PurchaseWithConnect, whose connect callback resumes the same request by reading those
 * two fields. On Android, product details are retrieved, the inventory is checked, and the product
 * is bought or consumed; the receipt then goes to HTTPClientMgr.CheckBill, whose reply reaches
 * CheckReceipt and then GiveReward. On iOS, a finished purchase calls GiveReward directly and a
 * finished restore is handled in OnRestoreFinished. Each billing callback unsubscribes itself
 * first, so every subscription fires at most once.
 */
using UnityEngine;
using System;

public class IAP : MonoBehaviour
{
    /// <summary>
    /// SKU of the purchase in progress. Only Purchase sets it; the Android product-retrieval
    /// handler and both iOS callbacks read it later, so it must not change while a purchase is
    /// pending.
    /// </summary>
    string myProduct;
    int restoreCount;
    /// <summary>
    /// True when Restore started the flow and false when Purchase did. The connection and
    /// product-retrieval callbacks branch on it to resume the right action.
    /// </summary>
    bool restore;

    #region event

    /// <summary>
    /// Subscribes the one-shot handler before calling Connect so the result cannot arrive
    /// unhandled. The method takes no arguments, so what happens after connecting depends entirely
    /// on restore and myProduct having been set by the caller. On any platform other than iOS or
    /// Android, neither case runs and nothing connects.
    /// </summary>
    public void PurchaseWithConnect()
    {
        var platform = Application.platform;
        switch (platform)
        {
            case RuntimePlatform.IPhonePlayer:
                UM_InAppPurchaseManager.Client.OnServiceConnected += OnConnectFinishedIOS;
                UM_InAppPurchaseManager.Client.Connect();
                break;

            case RuntimePlatform.Android:
                AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;
                AndroidInAppPurchaseManager.Client.Connect();
                break;
        }
    }

    /// <summary>
    /// Removes itself first so a later setup result cannot re-enter this flow. On success, it
    /// requests product details so the inventory is loaded before OnRetrieveProductsFinised queries
    /// purchases. On failure, it closes the progress popup and shows the login-failed message.
    /// </summary>
    private void OnBillingConnected(BillingResult result)
    {
        AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnected;

        if (result.IsSuccess == true)
        {
            AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinised;
            AndroidInAppPurchaseManager.Client.RetrieveProducDetails();
        }
        else
        {
            UIManager.Instance.popup.CloseSystemPopup();
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.PaymentLoginFailedMessages[Localization.CurrentLanguageIndex]);
        }
    }

    /// <summary>
    /// Handles both restore and purchase on Android once the inventory is known. The local check
    /// flag limits each run to at most one consume or reward. For example, if mana2 and goldmana1
    /// are both owned, only mana2 is consumed in this call.
    /// </summary>
    private void OnRetrieveProductsFinised(BillingResult result)
    {
        //we unsubscribe this action, because it should only trigger when we call RetrieveProducDetails
        AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetrieveProductsFinised;

        if (result.IsSuccess == true)
        {
            if (restore)
            {
                bool check = true;
                // i runs 1 to 3, so the SKUs tested are "mana1", "mana2" and "mana3".
                for (int i = 1; i < 4; i++)
                {
                    if (check && AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased("mana" + i))
                    {
                        AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumed;
                        AndroidInAppPurchaseManager.Client.Consume("mana" + i);
                        check = false;
                    }
                }
                // Tests "goldmana1" and "goldmana2".
                for (int i = 1; i < 3; i++)
                {
                    if (check && AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased("goldmana" + i))
                    {
                        AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumed;
                        AndroidInAppPurchaseManager.Client.Consume("goldmana" + i);
                        check = false;
                    }
                }
                // Runs once, testing only "saleevent1".
                for (int i = 1; i < 2; i++)
                {
                    if (check && AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased("saleevent" + i))
                    {
                        AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumed;
                        AndroidInAppPurchaseManager.Client.Consume("saleevent" + i);
                        check = false;
                    }
                }

                // Non-consumables are granted straight through GiveReward, with no receipt check.
                // The local flag guard skips an item that has already been granted on this device.
                if (check && !DataMgr.Instance.main.Boosters.IsAttendance)
                {
                    if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased("attendance"))
                    {
                        GiveReward("attendance");
                        check = false;
                    }
                }
                if (check && !DataMgr.Instance.main.Boosters.IsAutoTouch)
                {
                    if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased("autotouch"))
                    {
                        GiveReward("autotouch");
                        check = false;
                    }
                }
                if (check && !DataMgr.Instance.main.Lottery.IsBuyAllDance)
                {
                    if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased("buyalldance"))
                    {
                        GiveReward("buyalldance");
                        check = false;
                    }
                }
                // Reached only when nothing above matched, so the restore ends with the
                // empty-result message instead of a reward popup.
                if (check)
                {
                    UIManager.Instance.popup.CloseSystemPopup();
                    UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.RestorePurchaseEmptyMessages[Localization.CurrentLanguageIndex]);
                }
            }
            else
            {
                // An already-owned product is one that was bought but not yet consumed. In that
                // case, the three non-consumables are granted directly, and any other SKU is
                // consumed so its reward goes through the receipt check in OnProductConsumed.
                if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(myProduct))
                {
                    if (myProduct == "attendance")
                    {
                        GiveReward("attendance");
                    }
                    else if (myProduct == "autotouch")
                    {
                        GiveReward("autotouch");
                    }
                    else if (myProduct == "buyalldance")
                    {
                        GiveReward("buyalldance");
                    }
                    else
                    {
                        AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumed;
                        AndroidInAppPurchaseManager.Client.Consume(myProduct);
                    }
                }
                else
                {
                    // Subscribes before calling Purchase, so the purchase result is caught by
                    // OnProductPurchased.
                    AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
                    AndroidInAppPurchaseManager.Client.Purchase(myProduct);
                }
            }
        }
        else
        {
            // Product retrieval failed, so the user sees the same login-failed message as a failed
            // connection.
            UIManager.Instance.popup.CloseSystemPopup();
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.PaymentLoginFailedMessages[Localization.CurrentLanguageIndex]);
        }
    }

    #endregion

    #region functionC

    /// <summary>
    /// After a successful consume, it builds an IAPReceipt from the purchase's OriginalJson and
    /// Signature and serializes it with JsonUtility. The SKU comes from the result rather than
    /// myProduct, so a consume started by a restore grants the restored item.
    /// </summary>
    void OnProductConsumed(BillingResult result)
    {
        AndroidInAppPurchaseManager.ActionProductConsumed -= OnProductConsumed;

        if (result.IsSuccess == true)
        {
            //Product Consumed Successfully

            //CHECK RECEIPT
            var receipt = new IAPReceipt();
            receipt.receipt = result.Purchase.OriginalJson;
            receipt.signiture = result.Purchase.Signature;

            // CheckReceipt is passed as the callback and receives this SKU back, along with the
            // server reply.
            HTTPClientMgr.Get().CheckBill(CheckReceipt, JsonUtility.ToJson(receipt), result.Purchase.SKU);
        }
        else
        {
            UIManager.Instance.popup.CloseSystemPopup();
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.PaymentFailedMessages[Localization.CurrentLanguageIndex]);
        }
    }

    /// <summary>
    /// Non-consumables go straight to the receipt check. Every other SKU is consumed first and
    /// checked later in OnProductConsumed, so a consumable is granted only after it has been
    /// consumed.
    /// </summary>
    void OnProductPurchased(BillingResult result)
    {
        AndroidInAppPurchaseManager.ActionProductPurchased -= OnProductPurchased;

        if (result.IsSuccess == true)
        {
            if(result.Purchase.SKU == "attendance" || result.Purchase.SKU == "autotouch" || result.Purchase.SKU == "buyalldance")
            {
                //CHECK RECEIPT
                var receipt = new IAPReceipt();
                receipt.receipt = result.Purchase.OriginalJson;
                receipt.signiture = result.Purchase.Signature;

                HTTPClientMgr.Get().CheckBill(CheckReceipt, JsonUtility.ToJson(receipt), result.Purchase.SKU);
            }
            else
            {
                AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumed;
                AndroidInAppPurchaseManager.Client.Consume(result.Purchase.SKU);
            }
        }
        else
        {
            UIManager.Instance.popup.CloseSystemPopup();
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.PaymentFailedMessages[Localization.CurrentLanguageIndex]);
        }
    }

    /// <summary>
    /// Starts a restore. The progress popup opened here is closed by whichever reward, empty-result
    /// or error handler ends the flow. The switch covers all three NetworkReachability values.
    /// </summary>
    public void Restore()
    {
        NetworkReachability networkReachability = Application.internetReachability;
        switch (networkReachability)
        {
            case NetworkReachability.ReachableViaCarrierDataNetwork:
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                UIManager.Instance.popup.ShowSystemPopup(MainMessages.PaymentInProgressMessages[Localization.CurrentLanguageIndex]);
                // Set before any client call, because the connect callbacks choose restore over
                // purchase by reading this field.
                restore = true;
                var platform = Application.platform;
                switch (platform)
                {
                    case RuntimePlatform.IPhonePlayer:
                        if (UM_InAppPurchaseManager.Client.IsConnected)
                        {
                            UM_InAppPurchaseManager.Client.OnRestoreFinished += OnRestoreFinished;
                            UM_InAppPurchaseManager.Client.RestorePurchases();
                        }
                        else
                        {
                            PurchaseWithConnect();
                        }
                        break;

                    case RuntimePlatform.Android:
                        if (AndroidInAppPurchaseManager.Client.IsConnected)
                        {
                            // On Android, a restore uses the same product-retrieval path as a
                            // purchase; the restore flag makes that handler scan the inventory
                            // instead of buying.
                            AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinised;
                            AndroidInAppPurchaseManager.Client.RetrieveProducDetails();
                        }
                        else
                        {
                            PurchaseWithConnect();
                        }
                        break;
                }

                break;
            case NetworkReachability.NotReachable:
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]);
                break;
        }
    }

    /// <summary>
    /// Starts a purchase of sku, using the same reachability checks and connect-or-resume pattern
    /// as Restore.
    /// </summary>
    public void Purchase(string sku)
    {
        NetworkReachability networkReachability = Application.internetReachability;
        switch (networkReachability)
        {
            case NetworkReachability.ReachableViaCarrierDataNetwork:
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                // Both fields are assigned before the popup and any client call, so callbacks
                // triggered by Connect or Purchase see the new request.
                myProduct = sku;
                restore = false;
                UIManager.Instance.popup.ShowSystemPopup(MainMessages.PaymentInProgressMessages[Localization.CurrentLanguageIndex]);
                var platform = Application.platform;
                switch (platform)
                {
                    case RuntimePlatform.IPhonePlayer:
                        if(UM_InAppPurchaseManager.Client.IsConnected)
                        {
                            // On iOS, the finish handler grants myProduct directly, without the
                            // server receipt check used on Android.
                            UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction;
                            UM_InAppPurchaseManager.Client.Purchase(sku);
                        }
                        else
                        {
                            PurchaseWithConnect();
                        }
                        break;

                    case RuntimePlatform.Android:
                        if (AndroidInAppPurchaseManager.Client.IsConnected)
                        {
                            AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinised;
                            AndroidInAppPurchaseManager.Client.RetrieveProducDetails();
                        }
                        else
                        {
                            PurchaseWithConnect();
                        }
                        break;
                }

                break;
            case NetworkReachability.NotReachable:
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]);
                break;
        }
    }

    /// <summary>
    /// Grants the reward only when the server reply is exactly the string "0". Any other non-null
    /// reply logs the SKU, closes the progress popup and shows the payment-failed message.
    /// </summary>
    public void CheckReceipt(bool success, string result, string sku)
    {
        if (result != null)
        {
            if (result.Equals("0"))
            {
                GiveReward(sku);
            }
            else
            {
                Debug.Log(sku);
                UIManager.Instance.popup.CloseSystemPopup();
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.PaymentFailedMessages[Localization.CurrentLanguageIndex]);
            }
        }
    }
    
    #endregion

    #region functionB

    /// <summary>
    /// Maps a SKU to its reward. For example, "goldmana2" adds 350 gold mana and 300 mana. A SKU
    /// that matches no case grants nothing and opens no popup.
    /// </summary>
    void GiveReward(string sku)
    {
        switch (sku)
        {
            case "mana1": GiveManaReward(50);
                break;
            case "mana2":
                GiveManaReward(120);
                break;
            case "mana3":
                GiveManaReward(700);
                break;
            case "mana4":
                GiveManaReward(1500);
                break;
            case "goldmana1":
                GiveGoldManaReward(60, 50);
                break;
            case "goldmana2":
                GiveGoldManaReward(350, 300);
                break;
            case "goldmana3":
                GiveGoldManaReward(1000, 1000);
                break;
            case "saleevent1":
                // The first-purchase flag is set and saved before CheckPurchase refreshes the UI,
                // so the refresh sees the new state.
                DataMgr.Instance.main.FirstPurchase = true;
                DataMgr.Instance.main.SaleEvent1Save();
                UIManager.Instance.CheckPurchase();
                GiveGoldManaReward(20, 500);
                break;
            case "saleevent2":
                // Marks the current event slot, at index EventNum of EventPurchaseArray, with 2
                // and saves it before refreshing the purchase UI.
                DataMgr.Instance.main.EventPurchaseArray[DataMgr.Instance.main.EventNum] = 2;
                DataMgr.Instance.main.SaveSaleEvent();
                UIManager.Instance.CheckPurchase();
                GiveGoldManaReward(30, 400);
                break;
            case "attendance":
                GiveAttendence();
                break;
            case "autotouch":
                GiveAutotouch();
                break;
            case "buyalldance":
                GivebuyAllDance();
                break;
        }
    }

    /// <summary>
    /// Adds the mana before building the message, so DataMgr.Instance.mana shows the new total. For
    /// mana1, it adds 50 and shows label, 50, text, total and suffix. Language indexes 0 and 1
    /// leave out the ObtainedShortPrefixes lead-in; every other index starts with it.
    /// </summary>
    void GiveManaReward(int x)
    {
        DataMgr.Instance.AddMana(x);

        UIManager.Instance.popup.CloseSystemPopup();
        if (Localization.CurrentLanguageIndex == 0 || Localization.CurrentLanguageIndex == 1)
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite,
                ManaLabels.ManaInlineLabels[Localization.CurrentLanguageIndex] + x + UiTextCatalog.ObtainedGoldenManaMessagesWithTotal[Localization.CurrentLanguageIndex] + DataMgr.Instance.mana + UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex]);
        }
        else
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite,
                UiTextCatalog.ObtainedShortPrefixes[Localization.CurrentLanguageIndex] + ManaLabels.ManaInlineLabels[Localization.CurrentLanguageIndex] + x + UiTextCatalog.ObtainedGoldenManaMessagesWithTotal[Localization.CurrentLanguageIndex] + DataMgr.Instance.mana + UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex]);
        }
    }

    /// <summary>
    /// Adds gold mana and then mana, then shows a two-line popup with the gold mana sprite, each
    /// line giving the amount gained and the new total. For languages other than 0 and 1, each line
    /// gets the short prefix and an extra "\n" follows the newline suffix.
    /// </summary>
    void GiveGoldManaReward(int goldMana, int x)
    {
        DataMgr.Instance.AddGoldmana(goldMana);
        DataMgr.Instance.AddMana(x);

        UIManager.Instance.popup.CloseSystemPopup();
        if (Localization.CurrentLanguageIndex == 0 || Localization.CurrentLanguageIndex == 1)
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.goldmanaSprite,
                ManaLabels.GoldenManaInlineLabels[Localization.CurrentLanguageIndex] + goldMana + UiTextCatalog.ObtainedGoldenManaMessages[Localization.CurrentLanguageIndex] + DataMgr.Instance.goldmana + UnitSuffixes.UnitCounterNewlineSuffixes[Localization.CurrentLanguageIndex] +
                ManaLabels.ManaInlineLabels[Localization.CurrentLanguageIndex] + x + UiTextCatalog.ObtainedManaMessages[Localization.CurrentLanguageIndex] + DataMgr.Instance.mana + UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex]);
        }
        else
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.goldmanaSprite,
                UiTextCatalog.ObtainedShortPrefixes[Localization.CurrentLanguageIndex] + ManaLabels.GoldenManaInlineLabels[Localization.CurrentLanguageIndex] + goldMana + UiTextCatalog.ObtainedGoldenManaMessages[Localization.CurrentLanguageIndex] + DataMgr.Instance.goldmana + UnitSuffixes.UnitCounterNewlineSuffixes[Localization.CurrentLanguageIndex] + "\n" +
                UiTextCatalog.ObtainedShortPrefixes[Localization.CurrentLanguageIndex] + ManaLabels.ManaInlineLabels[Localization.CurrentLanguageIndex] + x + UiTextCatalog.ObtainedManaMessages[Localization.CurrentLanguageIndex] + DataMgr.Instance.mana + UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex]);
        }
    }

    /// <summary>
    /// The flag is set and saved before the UI updates, so the restore checks skip this item next
    /// time. Menu entry 3 and the bottom-bar attendance record are both switched to the purchased
    /// state.
    /// </summary>
    void GiveAttendence()
    {
        DataMgr.Instance.main.Boosters.IsAttendance = true;
        DataMgr.Instance.main.Boosters.Save();

        UIManager.Instance.sceneMain.menuArr[3].GetComponent<SceneMain_Item>().PurchasedAttendance(true);
        UIManager.Instance.bottomBar.attendanceRecord.PurchasedAttendance(true);
        UIManager.Instance.popup.CloseSystemPopup();
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.TripleAttendanceItemMessages[Localization.CurrentLanguageIndex]);
    }

    /// <summary>
    /// Sets and saves the auto-touch flag that the restore checks test, then switches menu entry 3
    /// to the purchased state.
    /// </summary>
    void GiveAutotouch()
    {
        DataMgr.Instance.main.Boosters.IsAutoTouch = true;
        DataMgr.Instance.main.Boosters.Save();

        UIManager.Instance.sceneMain.menuArr[3].GetComponent<SceneMain_Item>().PurchasedAutotouch(true);
        UIManager.Instance.popup.CloseSystemPopup();
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.AutoClickItemMessages[Localization.CurrentLanguageIndex]);
    }

    /// <summary>
    /// Delegates the saving to Lottery.SaveBuyAllDance and shows the dance sprite instead of the
    /// mana sprite.
    /// </summary>
    void GivebuyAllDance()
    {
        DataMgr.Instance.main.Lottery.SaveBuyAllDance();

        UIManager.Instance.popup.CloseSystemPopup();
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.danceSprite, MainMessages.DanceSkinBulkPurchaseMessages[Localization.CurrentLanguageIndex]);
    }

    #endregion

    #region IOS

    /// <summary>
    /// Resumes the request that was pending when the connection was made, choosing between restore
    /// and purchase from the restore field and using myProduct for a purchase.
    /// </summary>
    private void OnConnectFinishedIOS(UM_BillingConnectionResult result)
    {
        UM_InAppPurchaseManager.Client.OnServiceConnected -= OnConnectFinishedIOS;

        if (result.isSuccess)
        {
            if (restore)
            {
                UM_InAppPurchaseManager.Client.OnRestoreFinished += OnRestoreFinished;
                UM_InAppPurchaseManager.Client.RestorePurchases();
            }
            else
            {
                UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction;
                UM_InAppPurchaseManager.Client.Purchase(myProduct);
            }
        }
        else
        {
            UIManager.Instance.popup.CloseSystemPopup();
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.PaymentLoginFailedMessages[Localization.CurrentLanguageIndex]);
        }
    }

    /// <summary>
    /// On success, grants myProduct rather than a SKU taken from the result, so the field must
    /// still hold the SKU that Purchase stored.
    /// </summary>
    private void OnPurchaseFlowFinishedAction(UM_PurchaseResult result)
    {
        UM_InAppPurchaseManager.Client.OnPurchaseFinished -= OnPurchaseFlowFinishedAction;

        if (result.isSuccess == true)
        {
            GiveReward(myProduct);
        }
        else
        {
            UIManager.Instance.popup.CloseSystemPopup();
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.PaymentFailedMessages[Localization.CurrentLanguageIndex]);
        }
    }

    /// <summary>
    /// Handles an iOS restore, checking only the three non-consumables in order: attendance,
    /// autotouch, buyalldance. Like the Android scan, it grants at most one per run. On failure,
    /// only a log line is written.
    /// </summary>
    void OnRestoreFinished(UM_BaseResult result)
    {
        UM_InAppPurchaseManager.Client.OnRestoreFinished -= OnRestoreFinished;

        if (result.IsSucceeded)
        {
            bool check = true;
            if (check && !DataMgr.Instance.main.Boosters.IsAttendance)
            {
                if (UM_InAppPurchaseManager.Client.IsProductPurchased("attendance"))
                {
                    GiveReward("attendance");
                    check = false;
                }
            }
            if (check && !DataMgr.Instance.main.Boosters.IsAutoTouch)
            {
                if (UM_InAppPurchaseManager.Client.IsProductPurchased("autotouch"))
                {
                    GiveReward("autotouch");
                    check = false;
                }
            }
            if (check && !DataMgr.Instance.main.Lottery.IsBuyAllDance)
            {
                if (UM_InAppPurchaseManager.Client.IsProductPurchased("buyalldance"))
                {
                    GiveReward("buyalldance");
                    check = false;
                }
            }

            if (check)
            {
                UIManager.Instance.popup.CloseSystemPopup();
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.RestorePurchaseEmptyMessages[Localization.CurrentLanguageIndex]);
            }

            Debug.Log("Restore Fnished Successfully");
        }
        else
        {
            Debug.Log("Restore Fnished with error");
        }
    }
    #endregion

}
