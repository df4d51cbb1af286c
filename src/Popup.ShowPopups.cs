/*
 * Opens, fills and closes the game's popup panels. Each show method first switches the UI
 * manager's menu state, then activates a panel and sets its text or sprite from localized tables
 * indexed by the current language. Confirming the text or country popup restores the manager's
 * previous menu state. The dance preview records the pending dance index and variant only when
 * buying is allowed. The static TouchYes event forwards subscriptions to OnTouchYes, and
 * confirming the text popup calls CallOnTouchYes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public partial class Popup : MonoBehaviour
{
    #region My Variable
    /// <summary>
    /// Being static, handlers added here are shared by every Popup instance and stay attached until
    /// removed explicitly.
    /// </summary>
    public static event TouchYesHandler TouchYes
    {
        add { OnTouchYes += value; }
        remove { OnTouchYes -= value; }
    }
    #endregion

    #region  Button Functions
    // Button_TextPopupYes()
    private void CloseTextPopup()
    {
        // The callback runs before the panel hides and before the menu state reverts, so handlers
        // still see the state ShowTextPopup set.
        CallOnTouchYes();
        textPopup.SetActive(false);
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
    }
    // Button_CountryPopupYes()
    private void CollectCountryCash()
    {
        countryPopup.SetActive(false);
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
        // PendingCash is read before GetCashFromCountry is called on the next line, so the message
        // shows the amount as it stood before collection.
        ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite, CountryTexts.GetCashMessages[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash((double)DataMgr.Instance.main.Donations.PendingCash));
        DataMgr.Instance.main.Donations.GetCashFromCountry();
    }

    // Button_GroupDanceBuyWithGoldMana()
    private void ShowGroupDanceBuyPopup()
    {
        groupdanceCheckBoughtPopup.SetActive(true);
        txt_GroupDanceBuyWithMana.text = DanceSkinShop.Confirm50GoldenManaPurchaseText[Localization.CurrentLanguageIndex];
        image_GroupDanceBuyWithMana.sprite = sprite_GoldMana;
        // The preview panel is hidden so that only the purchase confirmation stays visible.
        groupdancePreviewPopup.SetActive(false);
        isGroupDanceBuyPending = false;
    }
    #endregion

    #region Show Functions
    // ShowPopupEnterMenu()
    public void ShowPopupEnterMenu()
    {
        // The vector starts from the current scale, but both branches overwrite x and y, so only
        // the farm check decides the result: 1.2 for the farm, 1.0 for any other location.
        Vector2 image = new Vector2(image_enterMenu.transform.localScale.x, image_enterMenu.transform.localScale.y);

        if (UIManager.Instance.sceneTown.currentEnterMenu == TownLocation.farm)
        {
            image.x = image.y = 1.2f;
        }
        else
        {
            image.x = image.y = 1.0f;
        }

        image_enterMenu.transform.localScale = image;

        UIManager.Instance.ChangeMenuState(ScreenId2.popup);
        enterMenu.SetActive(true);
        // The enum value of currentEnterMenu indexes both spriteArr and the column of Titles, so
        // both arrays must follow the enum's order.
        image_enterMenu.sprite = UIManager.Instance.sceneTown.spriteArr[(int)UIManager.Instance.sceneTown.currentEnterMenu];

        // For language indices 0, 1 and 2 the menu title comes before the confirmation text; for
        // any other index, such as 3, the confirmation text comes first and the title follows.
        if (Localization.CurrentLanguageIndex == 0 || Localization.CurrentLanguageIndex == 1 || Localization.CurrentLanguageIndex == 2)
        {
            txt_enterMenu.text = MenuTitles.Titles[Localization.CurrentLanguageIndex, (int)UIManager.Instance.sceneTown.currentEnterMenu]+ MainMessages.EnterConfirmPrefixes[Localization.CurrentLanguageIndex];
        }
        else
        {
            txt_enterMenu.text = MainMessages.EnterConfirmPrefixes[Localization.CurrentLanguageIndex] + MenuTitles.Titles[Localization.CurrentLanguageIndex, (int)UIManager.Instance.sceneTown.currentEnterMenu];
        }
    }

    public void ShowTextPopup(string message)
    {
        UIManager.Instance.ChangeMenuState(ScreenId2.popup);
        textPopup.SetActive(true);
        txt_textPopup.text = message;
    }

    public void ShowSystemPopup(string message)
    {
        UIManager.Instance.ChangeMenuState(ScreenId2.system);
        systemPopup.SetActive(true);
        txt_systemPopup.text = message;
    }

    public void ShowDonatePopup()
    {
        UIManager.Instance.ChangeMenuState(ScreenId2.donatePopup);
        // Marks the first donate popup as already shown.
        isFirstDonatePopup = false;
        txt_donateCost.text = DonateTexts.CostLabels[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.town.Shop.GetTotalDonate());
        donatePopup.SetActive(true);
    }

    // CloseDonatePopup()
    public void CloseDonatePopup()
    {
        // Closing always returns to the town state rather than to prevMenuState, unlike the text
        // and country popups.
        UIManager.Instance.ChangeMenuState(ScreenId2.town);
        donatePopup.SetActive(false);
    }

    // ShowPurchasePopup()
    public void ShowPurchasePopup(Sprite sprite, string message)
    {
        UIManager.Instance.ChangeMenuState(ScreenId2.purchasePopup);
        purchasePopup.SetActive(true);
        image_purchasePopup.sprite = sprite;
        txt_purchasePopup.text = message;
    }

    // ShowPreviewDancePopup()
    public void ShowPreviewDancePopup(bool canBuy, int danceIndex, int variant = 0)
    {
        UIManager.Instance.ChangeMenuState(ScreenId2.popup);
        txt_NameOfBoughtDance.text = GetNameOfBoughtDance(danceIndex, variant);
        alba_dance_preview.ChangePreview(danceIndex, variant);
        if (canBuy)
        {
            dancePreviewPopup.SetActive(true);
            btn_DanceBuyWithMana.gameObject.SetActive(true);
            btn_DanceBuyWithGoldMana.gameObject.SetActive(true);
            txt_preview.gameObject.SetActive(false);
            // The pending indices are set only when buying is allowed; in preview-only mode the
            // values from an earlier preview remain.
            pendingDanceIndex = danceIndex;
            pendingGroupDanceIndex = variant;
        }
        else
        {
            dancePreviewPopup.SetActive(true);
            btn_DanceBuyWithMana.gameObject.SetActive(false);
            btn_DanceBuyWithGoldMana.gameObject.SetActive(false);
            txt_preview.gameObject.SetActive(true);
        }
    }
    // ShowPreviewGroupDancePopup()
    public void ShowPreviewGroupDancePopup(bool canBuy)
    {
        // Unlike the single dance preview, this sets no name, preview or pending index, only which
        // controls are visible.
        UIManager.Instance.ChangeMenuState(ScreenId2.popup);
        if (canBuy)
        {
            groupdancePreviewPopup.SetActive(true);
            btn_GroupDanceBuyWithMana.gameObject.SetActive(true);
            btn_GroupDanceBuyWithGoldMana.gameObject.SetActive(true);
            txt_groupDancepreview.gameObject.SetActive(false);

        }
        else
        {
            groupdancePreviewPopup.SetActive(true);
            btn_GroupDanceBuyWithMana.gameObject.SetActive(false);
            btn_GroupDanceBuyWithGoldMana.gameObject.SetActive(false);
            txt_groupDancepreview.gameObject.SetActive(true);
        }
    }
    #endregion
}
