/*
 * Caches and drives a set of popup panels for the Popup component. Init starts with CloseAllPopup,
 * then finds each panel's buttons, texts and images by child name and stores them in fields, so
 * Init must run before any method here that reads those cached fields. LocalizationText fills the
 * panel labels from per-language tables indexed by Localization.CurrentLanguageIndex. Show methods
 * switch UIManager to a popup state and activate a panel. Close methods deactivate a panel and
 * usually return UIManager to prevMenuState. CollectCountryCash2 closes the country panel and
 * opens the default panel to report the collected cash.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Popup : MonoBehaviour
{
    /// <summary>
    /// Uses index as the item column in both clothing text tables and as the slot in
    /// beggarSpriteArr, so it must be in range for all three. For example, with language 1 and
    /// index 3 it reads ClothingDescriptions[1, 3], ClothingNames[1, 3] and beggarSpriteArr[3]. The
    /// menu state changes before the panel is shown.
    /// </summary>
    public void ShowCostumePopup(int index)
    {
        UIManager.Instance.ChangeMenuState(ScreenId2.costumePopup);
        // The tables are two-dimensional, with the language in the first dimension and the item in
        // the second.
        txt_costumePopup.text = ClothingItems.ClothingDescriptions[Localization.CurrentLanguageIndex, index];
        txt_costumeName.text = ClothingItems.ClothingNames[Localization.CurrentLanguageIndex, index];
        SetImageSize(index);
        // The sprite comes from the SceneTown_Mall component at a fixed slot of sceneTown.menuArr.
        // If that object lacks the component, GetComponent returns null and reading
        // beggarSpriteArr throws.
        image_costumePopup.sprite = UIManager.Instance.sceneTown.menuArr[15].GetComponent<SceneTown_Mall>().beggarSpriteArr[index];
        costumePopup.SetActive(true);
    }

    /// <summary>
    /// Goes back to whatever UIManager holds in prevMenuState rather than to a fixed screen, so the
    /// menu that opened this panel is restored.
    /// </summary>
    void CloseEnterMenu()
    {
        enterMenu.SetActive(false);
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
    }

    /// <summary>
    /// Runs the same close steps as CloseCountryPopup, then opens the default popup with the cash
    /// message. Because ShowDefaultPopup sets the state to ScreenId2.popup after prevMenuState is
    /// restored, the popup state is the one left in place.
    /// </summary>
    void CollectCountryCash2()
    {
        countryPopup.SetActive(false);

        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);

        // The message formats PendingCash as it stands before GetCashFromCountry runs. If that
        // call moves above this line, the popup shows whatever the call leaves in cash instead.
        ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite, CountryTexts.CashCollectedMessages[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.Donations.PendingCash));

        // The cash moves only after the message has been built, so the popup reports the amount
        // that was just collected.
        DataMgr.Instance.main.Donations.GetCashFromCountry();
    }

    /// <summary>
    /// Closes the country panel without collecting cash and returns to the previous menu state.
    /// </summary>
    void CloseCountryPopup()
    {
        countryPopup.SetActive(false);
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
    }

    /// <summary>
    /// Writes each label from a one-dimensional table indexed by the current language, so calling
    /// it again after the language changes refreshes every label listed. Init does not assign any
    /// of the fields written here.
    /// </summary>
    void LocalizationText()
    {
        txt_textPopupYes.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        txt_CountryYes0.text = CountryTexts.YesOptionLabels0[Localization.CurrentLanguageIndex];
        txt_CountryYes1.text = CountryTexts.YesOptionLabels1[Localization.CurrentLanguageIndex];
        txt_CountryYes2.text = CountryTexts.YesOptionLabels2[Localization.CurrentLanguageIndex];
        txt_CountryNo.text = CountryTexts.NoOptionLabels[Localization.CurrentLanguageIndex];
        txt_buyDanceWithMana.text = DanceSkinShop.PurchaseWithManaLabel[Localization.CurrentLanguageIndex];
        txt_buyDanceWithGoldMana.text = DanceSkinShop.PurchaseWithGoldenManaLabel[Localization.CurrentLanguageIndex];
        txt_buyGroupDanceWithMana.text = DanceSkinShop.PurchaseWith500ManaLabel[Localization.CurrentLanguageIndex];
        txt_buyGroupDanceWithGoldMana.text = DanceSkinShop.PurchaseWith50GoldenManaLabel[Localization.CurrentLanguageIndex];
        txt_GroupDanceInfo.text = GroupDanceTexts.AllCharactersNotes[Localization.CurrentLanguageIndex];
        txt_enterMenuYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        txt_enterMenuNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
        txt_lockMenuCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        txt_unlockMenuCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        txt_defaultPopupCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        txt_remainTimePopupCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        txt_usePopupYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        txt_usePopupNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
        txt_costumePopupYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        txt_costumePopupNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
        txt_farmCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        txt_purchasePopupYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        txt_purchasePopupNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
        txt_dollPopupCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        txt_SaleEvent1_Title.text = SaleEventTexts.AnniversarySaleTitles[Localization.CurrentLanguageIndex];
        txt_SaleEvent1_Info.text = SaleEventTexts.EightyPercentOffTexts[Localization.CurrentLanguageIndex];
        txt_SaleEvent1_ManaCount.text = SaleEventTexts.FiveHundredManaTexts[Localization.CurrentLanguageIndex];
        txt_SaleEvent1_GoldmanaCount.text = SaleEventTexts.TwentyGoldenManaTexts[Localization.CurrentLanguageIndex];
        // ManaPackPrices is two-dimensional. Column 0 selects one pack's price for the current
        // language, while the second sale event reads a one-dimensional table.
        txt_SaleEvent1_Cost.text = ManaPackCatalog.ManaPackPrices[Localization.CurrentLanguageIndex, 0];

        txt_SaleEvent2_Info.text = SaleEventTexts.FiftyPercentOffTexts[Localization.CurrentLanguageIndex];
        txt_SaleEvent2_ManaCount.text = SaleEventTexts.FourHundredManaTexts[Localization.CurrentLanguageIndex];
        txt_SaleEvent2_GoldmanaCount.text = SaleEventTexts.ThirtyGoldenManaTexts[Localization.CurrentLanguageIndex];
        txt_SaleEvent2_Cost.text = ManaPackCatalog.MediumBundlePrices[Localization.CurrentLanguageIndex];

        txt_languagetitle.text = OptionMenuTexts.LanguageLabels[Localization.CurrentLanguageIndex];
        txt_languageinfo1.text = LanguageSettingTexts.LanguageChangeWarnings[Localization.CurrentLanguageIndex];
        txt_languageinfo2.text = LanguageSettingTexts.AvailableLanguagesNotes[Localization.CurrentLanguageIndex];
        txt_languageYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        txt_languageNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
        txt_CheckBuyGroupDanceYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        txt_CheckBuyGroupDanceNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];

    }

    /// <summary>
    /// Only hides the panel. Unlike the other close methods it leaves the menu state unchanged.
    /// </summary>
    void CloseBoughtAllDancePopup()
    {
        boughtAllDanceAlreadyPopup.SetActive(false);
    }

    /// <summary>
    /// Each lookup uses Transform.Find with an exact child name. A missing or renamed child makes
    /// Find return null, and the GetComponent call after it then throws. Renaming a child in the
    /// hierarchy means changing the matching string here.
    /// </summary>
    public void Init()
    {
        // CloseAllPopup runs before any field is cached, so it cannot rely on the references
        // assigned below.
        CloseAllPopup();

        btn_enterMenuYes = enterMenu.transform.Find("btn_yes").GetComponent<Button>();
        btn_enterMenuNo = enterMenu.transform.Find("btn_no").GetComponent<Button>();
        btn_lockMenuYes = lockMenu.transform.Find("btn_yes").GetComponent<Button>();
        btn_unLockMenuYes = unLockMenu.transform.Find("btn_yes").GetComponent<Button>();
        btn_defaultPopupYes = defaultPopup.transform.Find("btn_yes").GetComponent<Button>();
        btn_textPopupYes = textPopup.transform.Find("btn_yes").GetComponent<Button>();
        btn_remainTimePopupYes = remainTimePopup.transform.Find("btn_yes").GetComponent<Button>();
        btn_usePopupYes = usePopup.transform.Find("btn_yes").GetComponent<Button>();
        btn_usePopupNo = usePopup.transform.Find("btn_no").GetComponent<Button>();
        btn_donatePopupYes = donatePopup.transform.Find("btn_yes").GetComponent<Button>();
        btn_donatePopupNo = donatePopup.transform.Find("btn_no").GetComponent<Button>();
        btn_countryPopupYes0 = countryPopup.transform.Find("btn_yes0").GetComponent<Button>();
        btn_countryPopupYes1 = countryPopup.transform.Find("btn_yes1").GetComponent<Button>();
        btn_countryPopupYes2 = countryPopup.transform.Find("btn_yes2").GetComponent<Button>();
        btn_countryPopupNo = countryPopup.transform.Find("btn_no").GetComponent<Button>();
        btn_costumePopupYes = costumePopup.transform.Find("btn_yes").GetComponent<Button>();
        btn_costumePopupNo = costumePopup.transform.Find("btn_no").GetComponent<Button>();
        btn_farmPopupYes = farmPopup.transform.Find("btn_yes").GetComponent<Button>();
        btn_purchasePopupYes = purchasePopup.transform.Find("btn_yes").GetComponent<Button>();
        btn_purchasePopupNo = purchasePopup.transform.Find("btn_no").GetComponent<Button>();
        btn_purchaseYes = saleEventPopup.transform.Find("button").GetComponent<Button>();
        // Find searches direct children only, so the close button is reached in two steps: first
        // topBar, then btn_goMain under it.
        btn_purchaseNo = saleEventPopup.transform.Find("topBar").Find("btn_goMain").GetComponent<Button>();
        btn_eventPurchaseYes = saleEventByGoldPopup.transform.Find("button").GetComponent<Button>();
        btn_eventPurchaseNo = saleEventByGoldPopup.transform.Find("topBar").Find("btn_goMain").GetComponent<Button>();
        btn_dollPopupYes = dollPopup.transform.Find("btn_yes").GetComponent<Button>();
        btn_DanceBuyWithMana = dancePreviewPopup.transform.Find("btn_Buywithmana").GetComponent<Button>();
        btn_DanceBuyWithGoldMana = dancePreviewPopup.transform.Find("btn_Buywithgoldmana").GetComponent<Button>();
        btn_CloseDanceBuyWin = dancePreviewPopup.transform.Find("btn_close").GetComponent<Button>();
        
        // These two button labels are set once, from the language current when Init runs.
        // LocalizationText does not write them, so changing the language later leaves them as they
        // were.
        btn_CheckBuyYes = danceCheckBoughtPopup.transform.Find("btn_CheckBuyYes").GetComponent<Button>();
        btn_CheckBuyYes.GetComponentInChildren<Text>().text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        btn_CheckBuyNo = danceCheckBoughtPopup.transform.Find("btn_CheckBuyNo").GetComponent<Button>();
        btn_CheckBuyNo.GetComponentInChildren<Text>().text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];

        btn_boughtAllDanceAlready = boughtAllDanceAlreadyPopup.transform.Find("btn_boughtAllDanceAlready").GetComponent<Button>();


        txt_enterMenu = enterMenu.transform.Find("txt").GetComponent<Text>();
        txt_lockMenu = lockMenu.transform.Find("txt").GetComponent<Text>();
        txt_unLockMenu = unLockMenu.transform.Find("txt").GetComponent<Text>();
        txt_defaultPopup = defaultPopup.transform.Find("txt").GetComponent<Text>();
        txt_textPopup = textPopup.transform.Find("txt").GetComponent<Text>();
        txt_systemPopup = systemPopup.transform.Find("txt").GetComponent<Text>();
        txt_remainTimePopup = remainTimePopup.transform.Find("txt").GetComponent<Text>();
        txt_usePopup = usePopup.transform.Find("txt").GetComponent<Text>();
        txt_donateCost = donatePopup.transform.Find("txt_donateCost").GetComponent<Text>();
        txt_countryPopup = countryPopup.transform.Find("txt").GetComponent<Text>();
        txt_costumePopup = costumePopup.transform.Find("txt_costumePopup").GetComponent<Text>();
        txt_costumeName = costumePopup.transform.Find("txt_costumeName").GetComponent<Text>();
        txt_farmPopup = farmPopup.transform.Find("txt_farmPopup").GetComponent<Text>();
        txt_purchasePopup = purchasePopup.transform.Find("txt_purchasePopup").GetComponent<Text>();
        txt_timer = saleEventPopup.transform.Find("txt_timer").GetComponent<Text>();
        // This reads the child named txt_timer, the same name used for txt_timer on
        // saleEventPopup, but it comes from the gold sale panel.
        txt_eventPurchasePopup = saleEventByGoldPopup.transform.Find("txt_timer").GetComponent<Text>();
        txt_eventName = saleEventByGoldPopup.transform.Find("topBar").Find("txt_eventName").GetComponent<Text>();
        txt_doll = dollPopup.transform.Find("txt").GetComponent<Text>();
        txt_NameOfBoughtDance = dancePreviewPopup.transform.Find("txt_dance_name").GetComponent<Text>();
        // The mana info text and mana image come from danceCheckBoughtPopup, while
        // btn_DanceBuyWithMana comes from dancePreviewPopup. Despite the similar names, these
        // fields belong to two different panels.
        txt_DanceBuyWithMana = danceCheckBoughtPopup.transform.Find("txt_InfoOfBuywithMana").GetComponent<Text>();
        txt_preview = dancePreviewPopup.transform.Find("txt_preview").GetComponent<Text>();

        image_enterMenu = enterMenu.transform.Find("image").GetComponent<Image>();
        image_lockMenu = lockMenu.transform.Find("image").GetComponent<Image>();
        image_unLockMenu = unLockMenu.transform.Find("image").GetComponent<Image>();
        image_defaultPopup = defaultPopup.transform.Find("image").GetComponent<Image>();
        image_remainTimePopup = remainTimePopup.transform.Find("image").GetComponent<Image>();
        image_costumePopup = costumePopup.transform.Find("image_costumePopup").GetComponent<Image>();
        image_farmPopup = farmPopup.transform.Find("image_farmPopup").GetComponent<Image>();
        image_purchasePopup = purchasePopup.transform.Find("image_purchasePopup").GetComponent<Image>();
        image_dollPopup = dollPopup.transform.Find("image").GetComponent<Image>();
        image_DanceBuyWithMana = danceCheckBoughtPopup.transform.Find("image_mana").GetComponent<Image>();

        // This caches the custom Alba_dance_preview component from the preview image child, not a
        // UI Image.
        alba_dance_preview = dancePreviewPopup.transform.Find("image_ShowPreview").GetComponent<Alba_dance_preview>();
    }

	/// <summary>
	/// Sets the menu state before activating the panel, then fills in the sprite and text. All of
	/// this happens in the same call, so the panel first draws with the new content. It depends on
	/// Init having cached image_defaultPopup and txt_defaultPopup.
	/// </summary>
	public void ShowDefaultPopup(Sprite img, string txt)
    {
        UIManager.Instance.ChangeMenuState(ScreenId2.popup);
        defaultPopup.SetActive(true);
        image_defaultPopup.sprite = img;
        txt_defaultPopup.text = txt;
    }
}
