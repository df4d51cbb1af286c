/*
 * Builds and drives the shop panel. Init fills each item's name, description and price texts from
 * localized catalog arrays, indexed by the current language and the item's position. It caches the
 * buttons, hides one-off purchases already owned, and then calls CheckItemState. Purchase handlers
 * check scene-wide flags on UIManager.Instance.sceneMain before spending gold mana, and the big
 * tap-cash boost runs as a ten-second coroutine. Other handlers open the offer wall, show ads,
 * compose a support email and grant a one-time mana reward for visiting a social page. Init must
 * run before the Purchased methods and GoFacebook, because they use the button fields it assigns.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public partial class SceneMain_Item : BaseUI
{
    public override void Init()
    {
        // Each array is sized from its catalog count, so the loops below pair child i of the
        // matching container with catalog entry i.
        btn_manaItemArr = new GameObject[BoosterCatalog.BoosterCount];
        btn_IAPItemArr = new GameObject[ManaPackCatalog.ManaPackCount];
        btn_goldmanaItemArr = new GameObject[BigBoosterCatalog.BigBoosterCount];

        #region Shop판
        for (int i = 0; i < BoosterCatalog.BoosterCount; i++)
        {
            btn_manaItemArr[i] = transform.Find("manaItems").GetChild(i).gameObject;
            btn_manaItemArr[i].transform.Find("txt_name").GetComponent<Text>().text = BoosterCatalog.BoosterNames[Localization.CurrentLanguageIndex, i];
            // The first two boosters show a computed number in front of their description. For
            // example, if Wealth.Values[3] is 5, item 0 reads "15" followed by its text; the (int)
            // cast drops any fraction.
            if (i == 0)
                btn_manaItemArr[i].transform.Find("txt_disc").GetComponent<Text>().text = (10 + (int)DataMgr.Instance.main.Wealth.Values[3]) + BoosterCatalog.BoosterDescriptions[Localization.CurrentLanguageIndex, i];
            else if (i == 1)
                btn_manaItemArr[i].transform.Find("txt_disc").GetComponent<Text>().text = (10 + (int)DataMgr.Instance.main.Wealth.Values[4]) + BoosterCatalog.BoosterDescriptions[Localization.CurrentLanguageIndex, i];
            else
                btn_manaItemArr[i].transform.Find("txt_disc").GetComponent<Text>().text = BoosterCatalog.BoosterDescriptions[Localization.CurrentLanguageIndex, i];


            btn_manaItemArr[i].transform.Find("image_buy").GetComponentInChildren<Text>().text = BoosterCatalog.BoosterAmountLabels[Localization.CurrentLanguageIndex, i];  // $ Text
        }

        for (int i = 0; i < ManaPackCatalog.ManaPackCount; i++)
        {
            btn_IAPItemArr[i] = transform.Find("IAPItems").GetChild(i).gameObject;
            btn_IAPItemArr[i].transform.Find("txt_name").GetComponent<Text>().text = ManaPackCatalog.ManaPackNames[Localization.CurrentLanguageIndex, i];
            btn_IAPItemArr[i].transform.Find("txt_disc").GetComponent<Text>().text = ManaPackCatalog.ManaPackDescriptions[Localization.CurrentLanguageIndex, i];
            btn_IAPItemArr[i].transform.Find("image_buy").GetComponentInChildren<Text>().text = ManaPackCatalog.ManaPackPrices[Localization.CurrentLanguageIndex, i];  // $ Text
        }
        #endregion
        #region 마나판
        // Uses the array length, which equals BigBoosterCount from the allocation above.
        for (int i = 0; i < btn_goldmanaItemArr.Length; i++)
        {
            btn_goldmanaItemArr[i] = transform.Find("goldmanaItems").GetChild(i).gameObject;
            btn_goldmanaItemArr[i].transform.Find("txt_name").GetComponent<Text>().text = BigBoosterCatalog.BigBoosterNames[Localization.CurrentLanguageIndex, i];
            btn_goldmanaItemArr[i].transform.Find("txt_disc").GetComponent<Text>().text = BigBoosterCatalog.BigBoosterDescriptions[Localization.CurrentLanguageIndex, i];
            btn_goldmanaItemArr[i].transform.Find("image_buy").GetComponentInChildren<Text>().text = BigBoosterCatalog.BigBoosterAmountLabels[Localization.CurrentLanguageIndex, i];  // $ Text
        }
        #endregion
        // Each one-off button is cached before its Purchased call, because those calls dereference
        // the field to hide the button when the saved flag is true.
        btn_attendance = transform.Find("btn_attendance").GetComponentInChildren<Button>();
        btn_attendance.transform.GetComponentInChildren<Text>().text = ManaPackCatalog.SmallBundlePrices[Localization.CurrentLanguageIndex];
        PurchasedAttendance(DataMgr.Instance.main.Boosters.IsAttendance);
        btn_autotouch = transform.Find("btn_autotouch").GetComponentInChildren<Button>();
        btn_autotouch.transform.GetComponentInChildren<Text>().text = ManaPackCatalog.SmallBundlePrices[Localization.CurrentLanguageIndex];
        PurchasedAutotouch(DataMgr.Instance.main.Boosters.IsAutoTouch);
        btn_buyAllDance = transform.Find("btn_buyAllDance").GetComponentInChildren<Button>();
        btn_buyAllDance.transform.GetComponentInChildren<Text>().text = ManaPackCatalog.LargeBundlePrices[Localization.CurrentLanguageIndex];
        PurchasedBuyAllDance(DataMgr.Instance.main.Lottery.IsBuyAllDance);
        // rateThisApp is looked up under manaItems by name, separately from the index-based loop
        // over that container.
        btn_rateThisApp = transform.Find("manaItems").Find("rateThisApp").gameObject;

        btn_showAds = transform.Find("btn_showAds").GetComponent<Button>();
        btn_showAds2 = transform.Find("btn_showAds2").GetComponent<Button>();
        btn_showOfferWall = transform.Find("btn_showOfferWall").GetComponent<Button>();
        btn_showOfferWall2 = transform.Find("btn_showOfferWall2").GetComponent<Button>();
        btn_mail = transform.Find("btn_mail").GetComponent<Button>();
        btn_restore = transform.Find("btn_restore").GetComponent<Button>();

        txt_goldmanaTop = transform.Find("goldmana").Find("txt_goldMana").GetComponent<Text>();

        // Called last so that it can rely on every reference assigned above.
        CheckItemState();
    }

    public void ShowOfferWall()
    {
        Nas.Plugin.Instance.open(deviceId);
    }
    public void BuyItemBigBoostCashPerTab()
    {
        // An active skill blocks the purchase outright, before the gold mana balance is checked.
        if (!UIManager.Instance.sceneMain.onSkill)
        {
            // BigBoosterFlags[0] serves as both the required balance here and the amount
            // BoostBigCashPerTab subtracts. The balance is truncated to int before the comparison.
            if ((int)DataMgr.Instance.goldmana >= BigBoosterCatalog.BigBoosterFlags[0])
            {
                // Started on UIManager rather than on this panel, so the coroutine's lifetime
                // follows UIManager.
                UIManager.Instance.StartCoroutine(BoostBigCashPerTab());
            }
            else
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.NotEnoughGoldenManaMessages[Localization.CurrentLanguageIndex]);
            }
        }
        else
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.SkillInUseMessages[Localization.CurrentLanguageIndex]);
    }

    #region 구매 체크

    // 구매 여부 함수
    public void PurchasedAttendance(bool result)
    {
        // Shows the buy button only while the item is not owned; passing true hides it.
        btn_attendance.gameObject.SetActive(!result);
    }

    public void PurchasedAutotouch(bool result)
    {
        btn_autotouch.gameObject.SetActive(!result);
    }

    public void PurchasedBuyAllDance(bool result)
    {
        btn_buyAllDance.gameObject.SetActive(!result);
    }
    #endregion

    #region 마나 아이템

    public IEnumerator BoostBigCashPerTab()
    {
        // This method shares the onBoostCashPerTab guard with ChargePerTab, so only one of the
        // two boosts can start at a time.
        if (!UIManager.Instance.sceneMain.onBoostCashPerTab)
        {
            // The big-boost flag is raised before the wait. A second call then falls into the else
            // branch and shows the gold-mana "in use" popup instead of the regular one.
            UIManager.Instance.sceneMain.onBigBoostCashPerTab = true;
            UIManager.Instance.sceneMain.transform.Find("gameScreenParent").Find("beggar").GetComponent<Beggar>().StartBoostCashPerTab();
            DataMgr.Instance.SubtractGoldmana(BigBoosterCatalog.BigBoosterFlags[0]);
            // The buff is switched on, held for ten seconds of scaled game time, and switched off
            // again. The gold mana was already paid at this point.
            ActiveBoostBuff(BoostType.boostCashPerTab, true);
            SoundMgr.Instance.PlayBg(ScreenId.goldmanaItem);
            yield return new WaitForSeconds(10f);
            ActiveBoostBuff(BoostType.boostCashPerTab, false);
            UIManager.Instance.sceneMain.onBigBoostCashPerTab = false;
            // Background music is restored only when no other item effect is running. It returns
            // to the fever track if fever is active, otherwise to the main track.
            if (!UIManager.Instance.sceneMain.onItem)
            {
                if (UIManager.Instance.sceneMain.fever.isFever)
                    SoundMgr.Instance.PlayBg(ScreenId.fever);
                else
                    SoundMgr.Instance.PlayBg(ScreenId.main);
            }
            UIManager.Instance.sceneMain.transform.Find("gameScreenParent").Find("beggar").GetComponent<Beggar>().EndBoostCashPerTab();
        }
        else
        {
            if (UIManager.Instance.sceneMain.onBigBoostCashPerTab)
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.GoldBigTabBoosterInUseMessages[Localization.CurrentLanguageIndex]);
            }
            else
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.GoldTabBoosterInUseMessages[Localization.CurrentLanguageIndex]);
        }
    }
    #endregion
    #region goldmana item
    #region IAP 이벤트
    void GiveCashReward()
    {
        // Unsubscribes first, so one confirmation pays the reward only once even if the popup
        // raises TouchYes again.
        Popup.TouchYes -= GiveCashReward;
        // Adds half of the current cash. For example, a balance of 200 adds 100.
        DataMgr.Instance.AddCash(DataMgr.Instance.cash * 0.5);
    }
    #endregion
    #endregion
    #region 광고 이벤트
    public void failedAds()
    {
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.AdViewFailedMessages[Localization.CurrentLanguageIndex]);
    }

    public void ShowAdsForMana()
    {
        // When any of these conditions blocks the ad, the method returns without feedback.
        if (!UIManager.Instance.sceneMain.onItem && !UIManager.Instance.sceneMain.onSkill && !DataMgr.Instance.admob.playing)
            DataMgr.Instance.ads.ShowAd();
    }
    #endregion
    string MyEscapeURL(string url)
    {
        // EscapeURL form-encodes spaces as "+", which mail clients show literally in a mailto
        // link, so they become %20. For example, "Game Title" becomes "Game+Title" and then
        // "Game%20Title".
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

    void SendEmail()
    {
        string mailTo = "support@game.example";
        string subject = MyEscapeURL(PaymentNotices.GameTitles[Localization.CurrentLanguageIndex]);
        // The body lists the app version, device model and OS. The localized notice is escaped on
        // its own and appended after them.
        string body = MyEscapeURL("- Version:" + Application.version + "\n- Device Model:" + SystemInfo.deviceModel + "\n- OS:" + SystemInfo.operatingSystem + "\n");
        body += MyEscapeURL(PaymentNotices.PaymentInquiryNotices[Localization.CurrentLanguageIndex]);
        Application.OpenURL("mailto:" + mailTo + "?subject=" + subject + "&body=" + body);
    }

    public void GoFacebook()
    {
        Application.OpenURL(GameConstants.FacebookPageUrl);
        // The page always opens, but the reward is guarded by a saved flag, so the 10 mana is
        // granted only on the first visit.
        if (!DataMgr.Instance.main.Boosters.IsGoFacebook)
        {
            DataMgr.Instance.main.Boosters.IsGoFacebook = true;
            DataMgr.Instance.AddMana(10);
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.ManaObtainedTenMessages[Localization.CurrentLanguageIndex]);
            // Marks the fourth mana item as claimed by enabling its buyAfter child.
            btn_manaItemArr[3].transform.Find("buyAfter").gameObject.SetActive(true);
        }
    }

    private void Start()
    {
        // Refreshes the localized texts when Unity first starts this component.
        LocalizationText();
    }

    private void OnDisable()
    {
        // Detaches the ad callbacks while the panel is disabled. Removing a handler that is not
        // attached has no effect on a C# event.
        AdManager.Finished -= finishedAds;
        AdManager.Failed -= failedAds;
    }
}
