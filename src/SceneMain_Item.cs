/*
 * Runs the shop tab of the main scene. It fills labels and button states from DataMgr and the
 * localization tables, wires each shop button to an ad, offer wall, boost or in-app purchase
 * action, and reacts when an ad finishes. Boost purchases pass an onSkill check and a mana or
 * golden-mana balance check, then run as coroutines hosted on UIManager. ActiveBoostBuff flips the
 * shared sceneMain flags, the fever label and the buff icons. One-time rewards are chained through
 * Popup.TouchYes, where each handler unsubscribes itself before attaching the next.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public partial class SceneMain_Item : BaseUI
{
    /// <summary>
    /// Shows the current mana count, refreshed by SetText; txt_goldmanaTop and txt_goldmana both
    /// receive the same golden-mana value.
    /// </summary>
    public Text txt_mana;
    public Text txt_goldmanaTop;
    public Text txt_goldmana;
    /// <summary>
    /// Order matters: SetButton and CheckItemState read index 0 as the per-tab boost, 1 as the
    /// per-second boost, 2 as the invite reward and 3 as the GoFacebook reward.
    /// </summary>
    public GameObject[] btn_manaItemArr;
    public GameObject btn_rateThisApp;
    /// <summary>
    /// GetRewardIAP maps positions 0–3 to "mana" products and 4 onward to "goldmana" products, so
    /// reordering these buttons changes which product each one buys.
    /// </summary>
    public GameObject[] btn_IAPItemArr;
    /// <summary>
    /// Index 0 buys the big per-tab boost and index 1 buys the big per-second boost.
    /// </summary>
    public GameObject[] btn_goldmanaItemArr;
    public Button btn_buyAllDance;
    public Button btn_attendance;
    public Button btn_autotouch;

    public Button btn_showAds;
    public Button btn_showAds2;
    public Button btn_showOfferWall;
    public Button btn_showOfferWall2;
    public Button btn_mail;
    public Button btn_restore;

    /// <summary>
    /// Filled in OnEnable from SystemInfo.deviceUniqueIdentifier and passed to the Nas plugin init.
    /// </summary>
    string deviceId;

    [SerializeField]
    Text txt_btnGetManaWithAds1;

    [SerializeField]
    Text txt_btnGetManaWithAds2;

    [SerializeField]
    Text txt_btnShowOfferWall;

    [SerializeField]
    Text txt_OfferWallInfo;

    [SerializeField]
    Text txt_RateThisAppName;

    [SerializeField]
    Text txt_RateThisAppInfo;

    [SerializeField]
    Text txt_RateThisAppClick;

    [SerializeField]
    Text txt_goldMana;

    [SerializeField]
    Text txt_IAP;

    [SerializeField]
    Text txt_AfterGoFacebook;

    [SerializeField]
    Text txt_AfterInviteFriend;

    [SerializeField]
    Text txt_attendanceName;

    [SerializeField]
    Text txt_attendanceInfo;

    [SerializeField]
    Text txt_attendancePurchased;

    [SerializeField]
    Text txt_autotouchName;

    [SerializeField]
    Text txt_autotouchInfo;

    [SerializeField]
    Text txt_autotouchPurchased;

    [SerializeField]
    Text txt_buyAllDanceName;

    [SerializeField]
    Text txt_buyAllDanceInfo;

    [SerializeField]
    Text txt_buyAllDancePurchased;

    [SerializeField]
    Text txt_btnMail;

    [SerializeField]
    Text txt_btnMailInfo;

    [SerializeField]
    Text txt_btnRestore;

    [SerializeField]
    Text txt_btnRestoreInfo;


    /// <summary>
    /// Checks that no item or skill is active and no ad is on screen, so a second ad cannot start
    /// while one is showing or a buff is running.
    /// </summary>
    public void ShowAdsForMana2()
    {
        if (UIManager.Instance.sceneMain.onItem == false &&
                       UIManager.Instance.sceneMain.onSkill == false && DataMgr.Instance.ads.IsShowing == false)
        {

            // DataMgr.adMobState is reset to 0 before ShowAd is called.
            DataMgr.adMobState = 0;
            DataMgr.Instance.admob.ShowAd();
        }
    }

    /// <summary>
    /// Subscribed to AdManager.Finished in OnEnable; each finished ad grants exactly one mana after
    /// the popup is shown.
    /// </summary>
    public void finishedAds()
    {
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.ManaObtainedOneMessages[Localization.CurrentLanguageIndex]);
        DataMgr.Instance.AddMana(1);
    }

    /// <summary>
    /// Opens the offer wall through the Android plugin; LocalizationText hides this button for any
    /// language index other than 0.
    /// </summary>
    public void ShowOfferWall2()
    {
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Offerwall.openOfferwall();
    }

    /// <summary>
    /// Paid in golden mana; the price is BigBoosterCatalog.BigBoosterFlags[1], and the balance is
    /// compared with &gt;= so an exact balance is enough.
    /// </summary>
    public void BuyItemBigBoostCashPerSeconds()
    {
        if (UIManager.Instance.sceneMain.onSkill == false)
        {
            if (DataMgr.Instance.goldmana >= BigBoosterCatalog.BigBoosterFlags[1])
            {
                // The coroutine is started on UIManager rather than on this component, so it
                // belongs to UIManager's lifetime.
                UIManager.Instance.StartCoroutine(BoostBigCashPerSeconds());
            }
            else
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.NotEnoughGoldenManaMessages[Localization.CurrentLanguageIndex]);
            }
        }
        else
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.SkillInUseMessages[Localization.CurrentLanguageIndex]);
        }
    }

    /// <summary>
    /// Paid in mana against BoosterCatalog.BoosterFlags[1]; an active skill blocks the purchase
    /// before the balance is checked.
    /// </summary>
    public void BuyItemBoostCashPerSeconds()
    {
        if (UIManager.Instance.sceneMain.onSkill == false)
        {
            if (DataMgr.Instance.mana >= BoosterCatalog.BoosterFlags[1])
            {
                UIManager.Instance.StartCoroutine(BoostCashPerSecodsCo());
            }
            else
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.NotEnoughManaMessages[Localization.CurrentLanguageIndex]);
            }
        }
        else
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.SkillInUseMessages[Localization.CurrentLanguageIndex]);
        }
    }

    /// <summary>
    /// Shared by the boost coroutines to turn a buff on or off; it updates the sceneMain flags, the
    /// fever label and the buff icon, then refreshes the texts that depend on those flags.
    /// </summary>
    void ActiveBoostBuff(BoostType boostType, bool isActive)
    {
        // onItem is written only when at least one of the two boost flags is off at the moment of
        // the call, which is before this call updates either flag.
        if (UIManager.Instance.sceneMain.onBoostCashPerTab == false || UIManager.Instance.sceneMain.onBoostCashPerSeconds == false)
        {
            UIManager.Instance.sceneMain.onItem = isActive;
        }

        switch (boostType)
        {
            case BoostType.boostCashPerTab:
                UIManager.Instance.sceneMain.onBoostCashPerTab = isActive;
                // Label choice: when turning off, it shows the base multiplier; when turning on,
                // the big-boost label is used if onBigBoostCashPerTab is set, otherwise the normal
                // boost label. Each branch has a higher variant when the group dance has been
                // bought.
                if (isActive == false)
                {
                    if (DataMgr.Instance.main.Lottery.IsBuyGroupDance)
                    {
                        UIManager.Instance.sceneMain.fever.txt_feverEffect.text = "X 2.0";
                    }
                    else
                    {
                        UIManager.Instance.sceneMain.fever.txt_feverEffect.text = "X 1.2";
                    }
                }
                else if (UIManager.Instance.sceneMain.onBigBoostCashPerTab)
                {
                    if (DataMgr.Instance.main.Lottery.IsBuyGroupDance)
                    {
                        UIManager.Instance.sceneMain.fever.txt_feverEffect.text = "<size=50>X 200</size>";
                    }
                    else
                    {
                        UIManager.Instance.sceneMain.fever.txt_feverEffect.text = "<size=50>X 120</size>";
                    }
                }
                else if (DataMgr.Instance.main.Lottery.IsBuyGroupDance)
                {
                    UIManager.Instance.sceneMain.fever.txt_feverEffect.text = "<size=50>X 20</size>";
                }
                else
                {
                    UIManager.Instance.sceneMain.fever.txt_feverEffect.text = "<size=50>X 12</size>";
                }

                // The big per-tab boost uses buff slot 2 in place of the enum's own slot, so the
                // icon matches whichever boost is running.
                if (UIManager.Instance.sceneMain.onBigBoostCashPerTab)
                {
                    UIManager.Instance.sceneMain.SetBuffActive(2, isActive);
                }
                else
                {
                    UIManager.Instance.sceneMain.SetBuffActive((int)boostType, isActive);
                }
                break;
            // No fever label is touched here; only the flag and the buff icon change.
            case BoostType.boostCashPerSeconds:
                UIManager.Instance.sceneMain.onBoostCashPerSeconds = isActive;
                // Buff slot 3 stands for the big per-second boost, chosen the same way as slot 2
                // in the per-tab case.
                if (UIManager.Instance.sceneMain.onBigBoostCashPerSeconds)
                {
                    UIManager.Instance.sceneMain.SetBuffActive(3, isActive);
                }
                else
                {
                    UIManager.Instance.sceneMain.SetBuffActive((int)boostType, isActive);
                }
                break;
        }

        // Refreshing both UIManager and the first menu (SceneMain_Beggar) makes values that depend
        // on the changed flags show at once.
        UIManager.Instance.SetText();
        UIManager.Instance.sceneMain.menuArr[0].GetComponent<SceneMain_Beggar>().SetText();
    }

    /// <summary>
    /// Returns a BoostBigCoroutine enumerator with Owner set so that the enumerator can call back
    /// into this instance; nothing runs until a caller starts it as a coroutine.
    /// </summary>
    public IEnumerator BoostBigCashPerSeconds()
    {
        BoostBigCoroutine routine = new BoostBigCoroutine();
        routine.Owner = this;
        return routine;
    }

    /// <summary>
    /// Runs as a TouchYes handler after the invite confirmation popup. It first unsubscribes itself
    /// so the same Yes press does not fire it again, then marks the reward as taken and shows its
    /// "buyAfter" marker.
    /// </summary>
    public void InviteFriends()
    {
        Popup.TouchYes -= new Popup.TouchYesHandler(InviteFriends);
        UIManager.Instance.popup.CloseAllPopup();
        DataMgr.Instance.main.Boosters.IsInviteFriends = true;
        btn_manaItemArr[2].transform.Find("buyAfter").gameObject.SetActive(true);

        // Word order depends on language: for indices 0 and 1 the amount comes before the prefix
        // text, and for the others it comes after it.
        if (Localization.CurrentLanguageIndex == 0 || Localization.CurrentLanguageIndex == 1)
        {
            // The amount shown is half of the current cash; for example, with 1000 cash the popup
            // shows the formatted value of 500.
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite, NumberTextFormatter.SetUnitForCash(DataMgr.Instance.cash * 0.5) + UiTextCatalog.ObtainedPrefixes[Localization.CurrentLanguageIndex]);
        }
        else
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite, UiTextCatalog.ObtainedPrefixes[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.cash * 0.5));
        }

        // The next Yes press is routed to GiveCashReward, which handles the result of this popup.
        Popup.TouchYes += new Popup.TouchYesHandler(GiveCashReward);
    }

    /// <summary>
    /// Rewrites the balance labels and the two mana boost descriptions from the current DataMgr
    /// values.
    /// </summary>
    public override void SetText()
    {
        txt_mana.text = "" + DataMgr.Instance.mana;
        txt_goldmanaTop.text = "" + DataMgr.Instance.goldmana;
        txt_goldmana.text = "" + DataMgr.Instance.goldmana;
        // The number shown is 10 plus a stored wealth value; if Wealth.Values[3] is 5, the per-tab
        // description starts with 15.
        btn_manaItemArr[0].transform.Find("txt_disc").GetComponent<Text>().text = (10 + DataMgr.Instance.main.Wealth.Values[3]) + BoosterCatalog.BoosterDescriptions[Localization.CurrentLanguageIndex, 0];
        btn_manaItemArr[1].transform.Find("txt_disc").GetComponent<Text>().text = (10 + DataMgr.Instance.main.Wealth.Values[4]) + BoosterCatalog.BoosterDescriptions[Localization.CurrentLanguageIndex, 1];
    }

    /// <summary>
    /// AddListener appends, so every call to this method adds one more set of handlers to each
    /// button.
    /// </summary>
    public override void SetButton()
    {
        btn_mail.onClick.AddListener(() => SendEmail());
        btn_showAds.onClick.AddListener(() => ShowAdsForMana());
        btn_showAds2.onClick.AddListener(() => ShowAdsForMana2());
        btn_showOfferWall.onClick.AddListener(() => ShowOfferWall());
        btn_showOfferWall2.onClick.AddListener(() => ShowOfferWall2());
        btn_rateThisApp.GetComponentInChildren<Button>().onClick.AddListener(() => Application.OpenURL(GameConstants.StoreDetailsUrl));
        btn_manaItemArr[0].GetComponentInChildren<Button>().onClick.AddListener(() => BuyItemBoostCashPerTab());
        btn_manaItemArr[1].GetComponentInChildren<Button>().onClick.AddListener(() => BuyItemBoostCashPerSeconds());
        btn_goldmanaItemArr[0].GetComponentInChildren<Button>().onClick.AddListener(() => BuyItemBigBoostCashPerTab());
        btn_goldmanaItemArr[1].GetComponentInChildren<Button>().onClick.AddListener(() => BuyItemBigBoostCashPerSeconds());
        // The confirmation and TouchYes subscription happen only while IsInviteFriends is false,
        // so once the reward is taken the button does nothing.
        btn_manaItemArr[2].GetComponentInChildren<Button>().onClick.AddListener(() =>
        {
            if (DataMgr.Instance.main.Boosters.IsInviteFriends == false)
            {
                UIManager.Instance.popup.ShowUsePopup(MainMessages.HypnosisConfirmMessages[Localization.CurrentLanguageIndex]);
                Popup.TouchYes += new Popup.TouchYesHandler(InviteFriends);
            }
        });
        btn_manaItemArr[3].GetComponentInChildren<Button>().onClick.AddListener(() => GoFacebook());

        // A separate handler object per button keeps its own index; a lambda capturing the
        // for-loop variable i would see only the value i has after the loop ends.
        for (int i = 0; i < btn_IAPItemArr.Length; i++)
        {
            IapClickHandler handler = new IapClickHandler();
            handler.owner = this;
            handler.rewardIndex = i;
            btn_IAPItemArr[handler.rewardIndex].GetComponentInChildren<Button>().onClick.AddListener(handler.ClaimRewardFinal);
        }

        // These one-off products are bought by fixed product ids through AccountMgr's IAP service;
        // Restore asks the store for earlier purchases.
        btn_attendance.onClick.AddListener(() => AccountMgr.Instance.Iap.Purchase("attendance"));
        btn_autotouch.onClick.AddListener(() => AccountMgr.Instance.Iap.Purchase("autotouch"));
        btn_buyAllDance.onClick.AddListener(() => AccountMgr.Instance.Iap.Purchase("buyalldance"));
        btn_restore.onClick.AddListener(() => AccountMgr.Instance.Iap.Restore());
    }

    /// <summary>
    /// Removes the ad handlers before adding them again, so enabling the object several times
    /// leaves one subscription each instead of stacking duplicates.
    /// </summary>
    void OnEnable()
    {
        AdManager.Finished -= finishedAds;
        AdManager.Failed -= failedAds;

        AdManager.Finished += finishedAds;
        AdManager.Failed += failedAds;

        bool testMode = false;

        // Reads the device identifier every time the object is enabled and passes it to the Nas
        // plugin init with testMode false.
        deviceId = SystemInfo.deviceUniqueIdentifier;

        Nas.Plugin.Instance.init(testMode, deviceId, "NasTest");


    }

    /// <summary>
    /// Holds one button's index so its click can forward to GetRewardIAP with the right value.
    /// </summary>
    private sealed class IapClickHandler
    {
        internal int rewardIndex;

        internal SceneMain_Item owner;

        internal void ClaimRewardFinal()
        {
            owner.GetRewardIAP(rewardIndex);
        }
    }

    /// <summary>
    /// Turns a button position into a product id: index 0 gives "mana1", index 3 gives "mana4",
    /// index 4 gives "goldmana1" and index 5 gives "goldmana2".
    /// </summary>
    public void GetRewardIAP(int index)
    {
        if (index < 4)
        {
            AccountMgr.Instance.Iap.Purchase("mana" + (index + 1).ToString());
        }
        else
        {
            AccountMgr.Instance.Iap.Purchase("goldmana" + (index - 3).ToString());
        }
    }

    /// <summary>
    /// Paid in mana against BoosterCatalog.BoosterFlags[0]; like the other boosts, it is refused
    /// while a skill is active.
    /// </summary>
    public void BuyItemBoostCashPerTab()
    {
        if (UIManager.Instance.sceneMain.onSkill == false)
        {
            if (DataMgr.Instance.mana >= BoosterCatalog.BoosterFlags[0])
            {
                UIManager.Instance.StartCoroutine(ChargePerTab());
            }
            else
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.NotEnoughManaMessages[Localization.CurrentLanguageIndex]);
            }
        }
        else
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.SkillInUseMessages[Localization.CurrentLanguageIndex]);
        }
    }

    /// <summary>
    /// Every label is taken from its table at Localization.CurrentLanguageIndex, so each table must
    /// have an entry for every language index in use.
    /// </summary>
    void LocalizationText()
    {
        txt_btnGetManaWithAds1.text = UiTextCatalog.WatchAdManaLabels[Localization.CurrentLanguageIndex];
        txt_btnGetManaWithAds2.text = UiTextCatalog.VideoTwoLabels[Localization.CurrentLanguageIndex];
        txt_btnShowOfferWall.text = UiTextCatalog.ChargingStationLabels[Localization.CurrentLanguageIndex];
        txt_OfferWallInfo.text = UiTextCatalog.ChargingStationNotices[Localization.CurrentLanguageIndex];
        txt_RateThisAppName.text = UiTextCatalog.RateGameTitles[Localization.CurrentLanguageIndex];
        txt_RateThisAppInfo.text = UiTextCatalog.RateGameMessages[Localization.CurrentLanguageIndex];
        txt_RateThisAppClick.text = UiTextCatalog.RateButtonLabels[Localization.CurrentLanguageIndex];
        // Wraps the golden-mana label in a rich-text size tag so it renders at size 35 whatever
        // the language.
        txt_goldMana.text = "<size=35>" + ManaLabels.GoldenManaInlineLabels[Localization.CurrentLanguageIndex] + "</size>";
        txt_IAP.text = UiTextCatalog.PurchaseDescriptions[Localization.CurrentLanguageIndex];
        txt_AfterGoFacebook.text = UiTextCatalog.TenManaPaidMessages[Localization.CurrentLanguageIndex];
        txt_AfterInviteFriend.text = UiTextCatalog.HalfPaidMessages[Localization.CurrentLanguageIndex];
        txt_attendanceName.text = UiTextCatalog.TripleAttendanceTitles[Localization.CurrentLanguageIndex];
        txt_attendanceInfo.text = UiTextCatalog.TripleAttendanceDescriptions[Localization.CurrentLanguageIndex];
        txt_attendancePurchased.text = UiTextCatalog.AppliedMarkers[Localization.CurrentLanguageIndex];
        txt_autotouchName.text = UiTextCatalog.AutoClickTitles[Localization.CurrentLanguageIndex];
        txt_autotouchInfo.text = UiTextCatalog.AutoClickDescriptions[Localization.CurrentLanguageIndex];
        txt_autotouchPurchased.text = UiTextCatalog.AppliedMarkers[Localization.CurrentLanguageIndex];
        txt_buyAllDanceName.text = UiTextCatalog.DanceSkinBulkLabels[Localization.CurrentLanguageIndex];
        txt_buyAllDanceInfo.text = DanceSkinShop.BulkPurchaseDescription[Localization.CurrentLanguageIndex];
        txt_buyAllDancePurchased.text = UiTextCatalog.AppliedMarkers[Localization.CurrentLanguageIndex];
        txt_btnMail.text = UiTextCatalog.InquiryLabels[Localization.CurrentLanguageIndex];
        txt_btnMailInfo.text = UiTextCatalog.InquiryMessages[Localization.CurrentLanguageIndex];
        txt_btnRestore.text = UiTextCatalog.RestorePurchaseLabels[Localization.CurrentLanguageIndex];
        txt_btnRestoreInfo.text = UiTextCatalog.RestorePurchaseHelpMessages[Localization.CurrentLanguageIndex];

        // The second offer wall button is shown only for language index 0.
        if (Localization.CurrentLanguageIndex != 0)
        {
            btn_showOfferWall2.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Brings back the "buyAfter" marker on the invite and GoFacebook entries once their flags are
    /// saved as taken, matching what InviteFriends shows right after the reward is claimed.
    /// </summary>
    void CheckItemState()
    {
        if (DataMgr.Instance.main.Boosters.IsGoFacebook)
        {
            btn_manaItemArr[3].transform.Find("buyAfter").gameObject.SetActive(true);
        }
        if (DataMgr.Instance.main.Boosters.IsInviteFriends)
        {
            btn_manaItemArr[2].transform.Find("buyAfter").gameObject.SetActive(true);
        }
    }
}
