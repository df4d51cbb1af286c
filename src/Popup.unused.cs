// Left out of the build: members moved here from Popup.cs and Popup.CloseAll.cs. Each repeats a member of another
// Popup piece (some with child names swapped for random text) or calls names declared nowhere; nothing calls them.
using UnityEngine;
using UnityEngine.UI;

public partial class Popup : MonoBehaviour
{
	/// <summary>
	/// Writes each fixed popup label in the current language. Every line indexes its table by
	/// Localization.CurrentLanguageIndex, so that index must be a valid row for each table read
	/// here. The labels change only when this runs again after a language switch. Yes/No pairs take
	/// DialogButtons.YesButtonLabels and NoButtonLabels; one-button popups take
	/// ConfirmButtonLabels.
	/// </summary>
	private void ApplyTextOut()
	{

		//팝업
		txt_textPopupYes.text = DialogButtons.ConfirmButtonLabels [Localization.CurrentLanguageIndex];
		// The three country choices and the close button read CountryTexts' Option and Close
		// tables here; InitText fills the same four fields from the CountryButton and CountryClose
		// tables instead.
		txt_CountryYes0.text = CountryTexts.Option0Labels [Localization.CurrentLanguageIndex];
		txt_CountryYes1.text = CountryTexts.Option1Labels [Localization.CurrentLanguageIndex];
		txt_CountryYes2.text = CountryTexts.Option2Labels [Localization.CurrentLanguageIndex];
		txt_CountryNo.text = CountryTexts.CloseLabels [Localization.CurrentLanguageIndex];
		// Single-dance and group-dance buy buttons have separate label tables, so the mana and
		// golden-mana label of each pair is set on its own.
		txt_buyDanceWithMana.text = DanceSkinShop.PurchaseWithManaLabel [Localization.CurrentLanguageIndex];
		txt_buyDanceWithGoldMana.text = DanceSkinShop.PurchaseWithGoldenManaLabel [Localization.CurrentLanguageIndex];
		txt_buyGroupDanceWithMana.text = DanceSkinShop.PurchaseWith500ManaLabel [Localization.CurrentLanguageIndex];
		txt_buyGroupDanceWithGoldMana.text = DanceSkinShop.PurchaseWith50GoldenManaLabel [Localization.CurrentLanguageIndex];
		txt_GroupDanceInfo.text = GroupDanceTexts.AllCharactersNotes [Localization.CurrentLanguageIndex];

		//enterMenu
		txt_enterMenuYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
		// enterMenu has a Yes/No pair; lockMenu, unLockMenu, defaultPopup and remainTimePopup
		// below each get only the confirm label.
		txt_enterMenuNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
		//lockMenu
		txt_lockMenuCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
		//unLockMenu
		txt_unlockMenuCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
		//defaultPopup
		txt_defaultPopupCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
		//remainTimePopup
		txt_remainTimePopupCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
		//usePopup
		txt_usePopupYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
		// usePopup, costumePopup and purchasePopup each ask a yes/no question and get the same
		// Yes/No pair as enterMenu.
		txt_usePopupNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
		//costumePopup
		txt_costumePopupYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
		txt_costumePopupNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
		//farmPopup
		txt_farmCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
		//purchasePopup
		txt_purchasePopupYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
		txt_purchasePopupNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
		// dollPopup has a single button, so it takes ConfirmButtonLabels like the other one-button
		// popups, even though it is set among the purchase labels.
		txt_dollPopupCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];

		//event
		txt_SaleEvent1_Title.text = SaleEventTexts.AnniversarySaleTitles [Localization.CurrentLanguageIndex];
		// Only the first sale event gets a title here. Each sale gets a discount line, a mana
		// count and a golden-mana count.
		txt_SaleEvent1_Info.text = SaleEventTexts.EightyPercentOffTexts [Localization.CurrentLanguageIndex];
		txt_SaleEvent1_ManaCount.text = SaleEventTexts.FiveHundredManaTexts [Localization.CurrentLanguageIndex];
		txt_SaleEvent1_GoldmanaCount.text = SaleEventTexts.TwentyGoldenManaTexts [Localization.CurrentLanguageIndex];
		// ManaPackPrices is a [language, pack] table, and column 0 is the first sale's price. The
		// second sale reads the one-dimensional MediumBundlePrices, so a price change must go into
		// the table that each sale reads.
		txt_SaleEvent1_Cost.text = ManaPackCatalog.ManaPackPrices [Localization.CurrentLanguageIndex, 0];
		txt_SaleEvent2_Info.text = SaleEventTexts.FiftyPercentOffTexts [Localization.CurrentLanguageIndex];
		txt_SaleEvent2_ManaCount.text = SaleEventTexts.FourHundredManaTexts [Localization.CurrentLanguageIndex];
		txt_SaleEvent2_GoldmanaCount.text = SaleEventTexts.ThirtyGoldenManaTexts [Localization.CurrentLanguageIndex];
		txt_SaleEvent2_Cost.text = ManaPackCatalog.MediumBundlePrices [Localization.CurrentLanguageIndex];

		// The language popup's title reuses OptionMenuTexts' label, and its two info lines come
		// from LanguageSettingTexts; all five texts use the language in effect when this runs.
		txt_languagetitle.text = OptionMenuTexts.LanguageLabels[Localization.CurrentLanguageIndex];
		txt_languageinfo1.text = LanguageSettingTexts.LanguageChangeWarnings[Localization.CurrentLanguageIndex];
		txt_languageinfo2.text = LanguageSettingTexts.AvailableLanguagesNotes[Localization.CurrentLanguageIndex];
		txt_languageYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
		txt_languageNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];

		// These two labels belong to the group-dance check; the single-dance check buttons get
		// their labels right after they are found in ApplyButtonClickListener and
		// InitPopupObjects.
		txt_CheckBuyGroupDanceYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
		txt_CheckBuyGroupDanceNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
	}

	/// <summary>
	/// Hands off to InitPopupTexts, so the labels refresh in whatever language is current at the
	/// call.
	/// </summary>
	private void ReloadTexts()
	{
		InitPopupTexts();
	}

	/// <summary>
	/// Finds the popups' buttons, texts, images and dance preview by child name and stores them in
	/// fields; no onClick handler is added here. Transform.Find searches only direct children
	/// unless the name holds '/', which it reads as a path. It returns null when nothing matches,
	/// and the chained GetComponent then throws a NullReferenceException, so the later assignments
	/// in this method do not run.
	/// </summary>
	public void ApplyButtonClickListener()
	{
		// Runs before any lookup, so the labels are refreshed even when a lookup below throws.
		InitPopupTexts();

		// Each yes/no popup needs two lookups on its own transform; a child matches only when its
		// name is exactly the same, including case and whitespace.
		btn_enterMenuYes = enterMenu.transform.Find("最新バージョンでアップデートしてください。").GetComponent<Button>();
		btn_enterMenuNo = enterMenu.transform.Find("달콤한 떡볶이").GetComponent<Button>();

		// lockMenu, unLockMenu, defaultPopup, textPopup and remainTimePopup each store a single
		// Yes button field.
		btn_lockMenuYes = lockMenu.transform.Find("albaLevel").GetComponent<Button>();

		btn_unLockMenuYes = unLockMenu.transform.Find("まぐれ当たりを望んではいけないけど、たまには...!").GetComponent<Button>();

		btn_defaultPopupYes = defaultPopup.transform.Find("One penny PC room").GetComponent<Button>();
		btn_textPopupYes = textPopup.transform.Find("热情洋溢的新职员来了").GetComponent<Button>();
		btn_remainTimePopupYes = remainTimePopup.transform.Find("个").GetComponent<Button>();

		btn_usePopupYes = usePopup.transform.Find("탭탭탭").GetComponent<Button>();
		btn_usePopupNo = usePopup.transform.Find("<size=35>「ベガーそだち」２周年記念セール</size>").GetComponent<Button>();

		// donatePopup's Yes and No fields are filled here and again in InitPopupObjects; whichever
		// method runs last decides them.
		btn_donatePopupYes = donatePopup.transform.Find("igaworks:purchase >> Filtered list is empty").GetComponent<Button>();
		btn_donatePopupNo = donatePopup.transform.Find("attendance").GetComponent<Button>();

		// countryPopup has three choice buttons, Yes0 to Yes2, plus No; the digit in each field
		// name matches the txt_CountryYes label that ApplyTextOut writes.
		btn_countryPopupYes0 = countryPopup.transform.Find("scroll_house").GetComponent<Button>();
		btn_countryPopupYes1 = countryPopup.transform.Find("购物中心").GetComponent<Button>();
		btn_countryPopupYes2 = countryPopup.transform.Find("跳这种舞的\n我很不像话").GetComponent<Button>();
		btn_countryPopupNo = countryPopup.transform.Find("game").GetComponent<Button>();

		// costumePopup gets a Yes/No pair, as usePopup and purchasePopup do.
		btn_costumePopupYes = costumePopup.transform.Find("情報を\n見る").GetComponent<Button>();
		btn_costumePopupNo = costumePopup.transform.Find(" Lose ").GetComponent<Button>();

		btn_farmPopupYes = farmPopup.transform.Find("‐ A penny Internet Cafe").GetComponent<Button>();

		btn_purchasePopupYes = purchasePopup.transform.Find("\n- Device Model:").GetComponent<Button>();
		btn_purchasePopupNo = purchasePopup.transform.Find("찢어진 도복").GetComponent<Button>();

		btn_purchaseYes = saleEventPopup.transform.Find("いちもん大橋").GetComponent<Button>();
		// A two-level lookup: the second Find searches the children of the first result, so both
		// levels must exist, and a null from the first Find throws on the second call.
		btn_purchaseNo = saleEventPopup.transform.Find("Some staffs are angry without reason.").Find("试试何川钓鱼啊？")
            .GetComponent<Button>();
        btn_eventPurchaseYes = saleEventByGoldPopup.transform.Find("獲得").GetComponent<Button>();
		// The gold sale popup's No button also sits one level deeper than its Yes button, so it
		// takes the same chained lookup.
		btn_eventPurchaseNo = saleEventByGoldPopup.transform.Find("Now Showing").Find("자정 ").GetComponent<Button>();

		btn_dollPopupYes = dollPopup.transform.Find("리그 오버워치 레전드").GetComponent<Button>();


		// Both dance buy buttons and the close button come from dancePreviewPopup.
		btn_DanceBuyWithMana = dancePreviewPopup.transform.Find("골드\n뻥튀기").GetComponent<Button>();
		btn_DanceBuyWithGoldMana = dancePreviewPopup.transform.Find("개를 얻었습니다. \n\n현재 마나 : ").GetComponent<Button>();
		btn_CloseDanceBuyWin = dancePreviewPopup.transform.Find("txt_name").GetComponent<Button>();

		btn_CheckBuyYes = danceCheckBoughtPopup.transform.Find("[").GetComponent<Button>();
		// The label is written as soon as the button is found. GetComponentInChildren checks the
		// button itself first and then its children, and by default it skips inactive objects, so
		// the Text must be on an active object; otherwise the call returns null and the assignment
		// throws.
		btn_CheckBuyYes.GetComponentInChildren<Text>().text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
		btn_CheckBuyNo = danceCheckBoughtPopup.transform.Find("塾は行きたくない").GetComponent<Button>();
		// The No button gets its label the same way, right after it is found.
		btn_CheckBuyNo.GetComponentInChildren<Text>().text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];

		// boughtAllDanceAlreadyPopup has one button, stored in its own field.
		btn_boughtAllDanceAlready = boughtAllDanceAlreadyPopup.transform.Find("<size=50>ゴールドポーション1個を獲得</size>").GetComponent<Button>();

		//enterMenu
		txt_enterMenu = enterMenu.transform.Find("黄金\n大助推器").GetComponent<Text>();
		//lockMenu
		txt_lockMenu = lockMenu.transform.Find("황금 마나 ").GetComponent<Text>();
		//unLockMenu
		txt_unLockMenu = unLockMenu.transform.Find("btn_close").GetComponent<Text>();
		//defaultPopup
		txt_defaultPopup = defaultPopup.transform.Find("大型マート").GetComponent<Text>();
		//textPopup
		txt_textPopup = textPopup.transform.Find("btn_freeAdd").GetComponent<Text>();
		//systemPopup
		txt_systemPopup = systemPopup.transform.Find("(Duration time 30sec / Cooltime 10min / Max Lv 20)").GetComponent<Text>();
		//remainTimePopup
		txt_remainTimePopup = remainTimePopup.transform.Find("基本舞蹈").GetComponent<Text>();
		//usePopup
		txt_usePopup = usePopup.transform.Find("费用").GetComponent<Text>();
		//donatePopup
		txt_donateCost = donatePopup.transform.Find("貧乏と戦争で苦しむ国の子供たちのための病院を設立しました。").GetComponent<Text>();
		//countryPopup
		txt_countryPopup = countryPopup.transform.Find("1万亿").GetComponent<Text>();
		//costumePopup
		txt_costumePopup = costumePopup.transform.Find("isGameStart : ").GetComponent<Text>();
		// costumePopup supplies two Text fields, the message and the name, from separate children.
		txt_costumeName = costumePopup.transform.Find("기업 총 투자금 : ").GetComponent<Text>();
		//farmPopup
		txt_farmPopup = farmPopup.transform.Find("万里の長城").GetComponent<Text>();
		//purchasePopup
		txt_purchasePopup = purchasePopup.transform.Find("凄まじいですね！").GetComponent<Text>();
		//eventsPop
		txt_timer = saleEventPopup.transform.Find("?").GetComponent<Text>();
		// Both sale-by-gold texts come from saleEventByGoldPopup.
		txt_eventPurchasePopup = saleEventByGoldPopup.transform.Find("サメ X ").GetComponent<Text>();
		// txt_eventName is the field that ApplyEventPopupMenu writes; it is found two levels down,
		// under a child of saleEventByGoldPopup.
		txt_eventName = saleEventByGoldPopup.transform.Find("看视频\n从新挑战").Find("♪(´ε｀ )").GetComponent<Text>();
		//dollPopup
		txt_doll = dollPopup.transform.Find("Lucky can purchase completed\n<color=red>(Check on Sunday)</color>").GetComponent<Text>();
		//dancePreview
		txt_NameOfBoughtDance = dancePreviewPopup.transform.Find("インド").GetComponent<Text>();
		// txt_DanceBuyWithMana is read from danceCheckBoughtPopup, the popup whose Yes/No buttons
		// are found above.
		txt_DanceBuyWithMana = danceCheckBoughtPopup.transform.Find("</size></color>\nポイントを上げれる\nアイテムを獲得しました。\n（社長ベガーの家で確認可能）").GetComponent<Text>();
		// txt_preview comes from dancePreviewPopup, like txt_NameOfBoughtDance.
		txt_preview = dancePreviewPopup.transform.Find("<size=50>X 20</size>").GetComponent<Text>();


		// On an object that exists, GetComponent<Image> returns null instead of throwing when the
		// object has no Image, so such a gap only shows up later, when the field is used.
		image_enterMenu = enterMenu.transform.Find("All the staffs welcome the boss beggar.").GetComponent<Image>();
		image_lockMenu = lockMenu.transform.Find("I sent a donation to a volunteer organization that helps people in need.").GetComponent<Image>();
		image_unLockMenu = unLockMenu.transform.Find("答对卡数").GetComponent<Image>();
		image_defaultPopup = defaultPopup.transform.Find("kids").GetComponent<Image>();
		image_remainTimePopup = remainTimePopup.transform.Find("킨샤사").GetComponent<Image>();
		image_costumePopup = costumePopup.transform.Find("null").GetComponent<Image>();
		image_farmPopup = farmPopup.transform.Find("[ウサギ]: アリス先生、こんにちは。ご無沙汰しております。\n[アリス]: 今日はなんでこんなに礼儀正しい態度してるの？\nまた何かの遊び？\n[ウサギ]: いいえ、遊びではありません。\nむしろ不思議な姿は演技でした。\n[アリス]: そんな...！不思議なウサギが正常的って...！\nこっちの方が不思議！！").GetComponent<Image>();
		image_purchasePopup = purchasePopup.transform.Find("top").GetComponent<Image>();
		image_dollPopup = dollPopup.transform.Find("‐ ラッキーなカン").GetComponent<Image>();
		image_DanceBuyWithMana = danceCheckBoughtPopup.transform.Find("呼噜噜..哈啊...烫...呼噜噜噜...").GetComponent<Image>();

		// Alba_dance_preview is looked up with the same GetComponent rule as the images above.
		alba_dance_preview = dancePreviewPopup.transform.Find("Libya").GetComponent<Alba_dance_preview>();
	}

    /// <summary>
    /// The SaleEventPopup1 animation is requested first, then saleEventPopup is switched on, both
    /// in the same frame.
    /// </summary>
    public void ApplySaleEventPopup(){
		UIManager.Instance.OpenPopupAnim(ScreenId2.SaleEventPopup1);
        saleEventPopup.SetActive(true);
    }

	/// <summary>
	/// EventName is shown as given in txt_eventName, which must already be assigned by
	/// ApplyButtonClickListener or InitPopupObjects; it is also written to the Unity console.
	/// </summary>
	public void ApplyEventPopupMenu(string EventName) {
		UIManager.Instance.OpenPopupAnim (ScreenId2.SaleEventPopup3);
        saleEventByGoldPopup.SetActive(true);
		txt_eventName.text = EventName;
		Debug.Log(EventName);
	}

	/// <summary>
	/// The menu state goes back to prevMenuState before systemPopup is shown; prevMenuState is read
	/// when the call runs, so whatever set it last decides the state.
	/// </summary>
	public void ApplySystemPopup()
	{
		UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
		systemPopup.SetActive (true);
	}

	/// <summary>
	/// OnRemainTimePopupClosing runs while the popup is still active; only then is the popup hidden
	/// and the menu state returned to prevMenuState.
	/// </summary>
	private void OnClickRemainTimePopupYes()
	{
		OnRemainTimePopupClosing();
		remainTimePopup.SetActive(false);
		UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
		DataMgr.Instance.option.lastSchoolAttendTime = 1392d;
	}

    /// <summary>
    /// StartCoroutine runs DollAnim on this Popup component. Unity refuses to start it while this
    /// GameObject is inactive, and it stops if the GameObject is deactivated or destroyed.
    /// </summary>
    public void ShowFarm()
    {
        UIManager.Instance.ChangeMenu(ScreenId2.main_menu_wealth); //MainMenu Enter

        // Started after the menu change, in the same call.
        StartCoroutine(DollAnim());
    }

    /// <summary>
    /// isBought decides which of two views is visible. With true, groupdancePreviewPopup is hidden
    /// and txt_groupDancepreview is shown; with false, it is the other way round. Either way the
    /// mana buy button is hidden and the golden-mana one is shown, so after this call only the
    /// golden-mana purchase is offered.
    /// </summary>
    public void ShowGroupDance(bool isBought)
    {
        UIManager.Instance.ChangeMenu(ScreenId2.town_menu); //TownMenu Enter

        this.groupdancePreviewPopup.SetActive(isBought == true ? false : true);
        this.btn_GroupDanceBuyWithMana.gameObject.SetActive(false);
        this.btn_GroupDanceBuyWithGoldMana.gameObject.SetActive(true);
        this.txt_groupDancepreview.gameObject.SetActive(isBought == true ? true : false);
    }

    /// <summary>
    /// Opens donatePopup and sets the popup state, then shows a default popup with the cash sprite;
    /// town.donateStruct.isBougtLine decides which message that popup carries.
    /// </summary>
    void ShowDonatePopup()
    {
        this.donatePopup.SetActive(true);
        UIManager.Instance.ChangeMenuState(ScreenId2.popup); //Popup Enter

        // When isBougtLine is set, a fixed message is shown and the total donation is left alone;
        // only the else branch reads and resets it.
        if (DataMgr.Instance.town.donateStruct.isBougtLine)
        {
            Popup_ShowDefault(UIManager.Instance.sceneMain.cashSprite, "룩셈부르크");
        }
        else
        {
            // GetTotalDonate is read into the message before ResetTotalDonate runs on the next
            // line, so the popup shows the amount held before the reset; swapping the two lines
            // would show the value after it.
            Popup_ShowDefault(UIManager.Instance.sceneMain.cashSprite, "保有金額の５０％をもらって友達にこのゲームを紹介したくなります。" + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.town.donateStruct.GetTotalDonate()));
            DataMgr.Instance.town.donateStruct.ResetTotalDonate();
        }
    }

    /// <summary>
    /// Builds the country rank line from a prefix, a fixed middle text, maxScore formatted by
    /// NumberTextFormatter.SetUnit and a suffix, then shows countryPopup. Only language indexes 0
    /// and 1 take their prefix from CountryRankPrefixes; any other index gets a fixed prefix. The
    /// suffix always comes from CountryRankSuffixes.
    /// </summary>
    public void ShowCountryPopup()
    {
        UIManager.Instance.ChangeMenu(ScreenId2.main_menu);

        if (Localization.CurrentLanguageIndex == 0 || Localization.CurrentLanguageIndex == 1 || Localization.CurrentLanguageIndex == 0)
        {
            this.txt_countryPopup.text = CountryTexts.CountryRankPrefixes[Localization.CurrentLanguageIndex]
                                         + "捐款王"
                                         + NumberTextFormatter.SetUnit((double)DataMgr.Instance.main.woredmoveStruct.maxScore)
                                         + CountryTexts.CountryRankSuffixes[Localization.CurrentLanguageIndex];
        }
        else
        {
            this.txt_countryPopup.text = "<color=blue><size=45>加1胜！</size></color>"
                                         + "Scientist doll"
                                         + NumberTextFormatter.SetUnit((double)DataMgr.Instance.main.woredmoveStruct.maxScore)
                                         + CountryTexts.CountryRankSuffixes[Localization.CurrentLanguageIndex];
        }

        // The text is written before the popup is activated, so the popup opens with the new line
        // already in place.
        this.countryPopup.SetActive(true);
    }

    /// <summary>
    /// The menu changes to town_menu first, then the popup is activated.
    /// </summary>
    public void ShowBoughtAllDancePopup()
    {
        UIManager.Instance.ChangeMenu(ScreenId2.town_menu); //TownMenu Enter
        this.boughtAllDanceAlreadyPopup.SetActive(true);
    }

    /// <summary>
    /// Shows unLockMenu and then calls CloseMenu with UIManager's prevMenuState, which must already
    /// hold the state to return to.
    /// </summary>
    void ShowCostumePopup()
    {
        this.unLockMenu.SetActive(true);
        UIManager.Instance.CloseMenu(UIManager.Instance.prevMenuState); // 전 상태로 돌아감()
    }

    /// <summary>
    /// isGroupDanceBuyPending picks the currency: true checks mana against 95, false checks golden
    /// mana against 64, each after an (int) cast. On success both paths reset bullstickStruct's
    /// count, set isFever (false for mana, true for golden mana), save, send an analytics event
    /// whose last argument is 0 or 1, change the balance and close all popups. On failure they
    /// close all popups and show the matching not-enough message.
    /// </summary>
    void ShowAgainPopupUse()
    {
        if (this.isGroupDanceBuyPending == true)
        {
            // The check is inclusive: mana 95 passes and 94 fails.
            if ((int)DataMgr.Instance.mana >= 95)
            {
                DataMgr.Instance.main.bulloffStruct.bullstickStruct.CountReset();
                DataMgr.Instance.main.bulloffStruct.isFever = false;
                // Save comes after CountReset and the isFever change, so both are in the saved
                // data; the balance change below comes after the save.
                DataMgr.Instance.Save();
                UnityAnalyticsIntegration.Instance.CustomEventKnockout("今日は構内食堂でおいしいおかずが出ました。",
                                                                                "txt_info",
                                                                                0);
                DataMgr.Instance.SubtractMana(-116);
                this.CloseAllPopup();
            }
            else
            {
                // The popups are closed before the message is shown, and prevMenuState is set
                // after it; this branch stores main_menu, while the golden-mana branch stores
                // main.
                CloseAllPopup();
                UIManager.Instance.popup.Popup_ShowDefault(UIManager.Instance.sceneMain.manaSprite, MainMessages.NotEnoughManaMessages[Localization.CurrentLanguageIndex]);
                UIManager.Instance.popup.prevMenuState = ScreenId2.main_menu;
            }
        }
        else
        {
            // Also inclusive: golden mana 64 passes and 63 fails.
            if ((int)DataMgr.Instance.goldmana >= 64)
            {
                DataMgr.Instance.main.bulloffStruct.bullstickStruct.CountReset();
                DataMgr.Instance.main.bulloffStruct.isFever = true;
                DataMgr.Instance.Save();

                UnityAnalyticsIntegration.Instance.CustomEventKnockout("직원들이 사장거지를 저주하고 있습니다.",
                                                                                " / 3",
                                                                                1);
                DataMgr.Instance.SubtractGoldmana(-38);
                CloseAllPopup();
            }
            else
            {
                CloseAllPopup();
                UIManager.Instance.popup.Popup_ShowDefault(UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.NotEnoughGoldenManaMessages[Localization.CurrentLanguageIndex]);  // "골드마나가\n부족합니다"
                UIManager.Instance.popup.prevMenuState = ScreenId2.main;
            }
        }
    }

    /// <summary>
    /// The menu state is set to usePopup before donatePopup is hidden; it does not go back to
    /// prevMenuState here.
    /// </summary>
    public void CloseDonatePopup()
    {
        UIManager.Instance.ChangeMenuState(ScreenId2.usePopup);
        this.donatePopup.SetActive(false);
    }

    /// <summary>
    /// Hides the popups through CloseAllPopup, then fills the same button, text, image and preview
    /// fields as ApplyButtonClickListener, using the child names written here. Unlike that method,
    /// it does not call InitPopupTexts.
    /// </summary>
    public void InitPopupObjects()
    {
        // Transform.Find also finds inactive children, so closing the popups first hides nothing
        // from the lookups below.
        this.CloseAllPopup();

        //버튼 연결
        this.btn_enterMenuYes = this.enterMenu.transform.Find("社長ベガーの投資でもっと素敵な未来があるはずです。").GetComponent<Button>();
        this.btn_enterMenuNo = this.enterMenu.transform.Find("sceneMain").GetComponent<Button>();

        this.btn_lockMenuYes = this.lockMenu.transform.Find("txt_goalScore").GetComponent<Button>();
        this.btn_unLockMenuYes = this.unLockMenu.transform.Find("这么兴奋还是第一次").GetComponent<Button>();
        this.btn_defaultPopupYes = this.defaultPopup.transform.Find("为受冻小朋友提供了温暖的毯子和毛炉").GetComponent<Button>();
        this.btn_textPopupYes = this.textPopup.transform.Find("碗面加三角饭团♬").GetComponent<Button>();
        this.btn_remainTimePopupYes = this.remainTimePopup.transform.Find("Pyramid").GetComponent<Button>();
        this.btn_usePopupYes = this.usePopup.transform.Find("UsedDance").GetComponent<Button>();
        this.btn_usePopupNo = this.usePopup.transform.Find("한숨을 쉬는 직원들이 늘어나고 있습니다.").GetComponent<Button>();
        // donatePopup's two buttons come from its own transform, the same fields
        // ApplyButtonClickListener fills.
        this.btn_donatePopupYes = this.donatePopup.transform.Find("3,300원").GetComponent<Button>();
        this.btn_donatePopupNo = this.donatePopup.transform.Find("A possessed doll").GetComponent<Button>();
        this.btn_countryPopupYes0 = this.countryPopup.transform.Find("The laughters flowed among the staffs.").GetComponent<Button>();
        this.btn_countryPopupYes1 = this.countryPopup.transform.Find("나도 한땐\n날렸었지").GetComponent<Button>();
        this.btn_countryPopupYes2 = this.countryPopup.transform.Find("$0.99").GetComponent<Button>();
        this.btn_countryPopupNo = this.countryPopup.transform.Find("안돼!!!").GetComponent<Button>();
        this.btn_costumePopupYes = this.costumePopup.transform.Find("Basic dance").GetComponent<Button>();
        this.btn_costumePopupNo = this.costumePopup.transform.Find("溝").GetComponent<Button>();
        this.btn_farmPopupYes = this.farmPopup.transform.Find("제가 졌습니다.").GetComponent<Button>();
        this.btn_purchasePopupYes = this.purchasePopup.transform.Find("GoldMana").GetComponent<Button>();
        this.btn_purchasePopupNo = this.purchasePopup.transform.Find("[Group dance]").GetComponent<Button>();
        this.btn_purchaseYes = this.saleEventPopup.transform.Find("翩起翩起 舞").GetComponent<Button>();
        // As in ApplyButtonClickListener, the No buttons of both sale popups sit one level deeper
        // than their Yes buttons, so each takes a chained Find.
        this.btn_purchaseNo = this.saleEventPopup.transform.Find("feverBar").Find("[아빠]: (뿌우우웅~) ............아...미안....\n[엄마]: 아유 냄새~!  애야 창문좀 열어라~\n[자식]: 네 엄마 (드르르륵~)\n- 바람 휘이이이이잉 -\n[엄마]: 휴.... 다행히 냄새가 바람과 함께 사라졌구나.").GetComponent<Button>();
        this.btn_eventPurchaseYes = this.saleEventByGoldPopup.transform.Find("buyAfter").GetComponent<Button>();
        this.btn_eventPurchaseNo = this.saleEventByGoldPopup.transform.Find("万年产葡萄酒").Find("Bangladesh").GetComponent<Button>();
        this.btn_dollPopupYes = this.dollPopup.transform.Find("オナペコ子供たち").GetComponent<Button>();
        this.btn_DanceBuyWithMana = this.dancePreviewPopup.transform.Find("跆拳道长出勤").GetComponent<Button>();
        this.btn_DanceBuyWithGoldMana = this.dancePreviewPopup.transform.Find("몇몇 직원이 인터넷 쇼핑 중입니다.").GetComponent<Button>();
        this.btn_CloseDanceBuyWin = this.dancePreviewPopup.transform.Find("‐ 수집품").GetComponent<Button>();

        this.btn_CheckBuyYes = this.danceCheckBoughtPopup.transform.Find("高くなるのは\n理由がある").GetComponent<Button>();
        // The two check labels are written right after each lookup, so this method sets them even
        // though it does not call InitPopupTexts.
        this.btn_CheckBuyYes.GetComponentInChildren<Text>().text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        this.btn_CheckBuyNo = this.danceCheckBoughtPopup.transform.Find("아 잘잤다!").GetComponent<Button>();
        this.btn_CheckBuyNo.GetComponentInChildren<Text>().text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];

        this.btn_boughtAllDanceAlready = this.boughtAllDanceAlreadyPopup.transform.Find("직원들이 행복한 표정으로 일을 하고 있습니다.").GetComponent<Button>();



        //노티
        this.txt_enterMenu = this.enterMenu.transform.Find("적용중").GetComponent<Text>();
        this.txt_lockMenu = this.lockMenu.transform.Find("비접속보상 추가버프 : +").GetComponent<Text>();
        this.txt_unLockMenu = this.unLockMenu.transform.Find("Illustrated fish book").GetComponent<Text>();
        this.txt_defaultPopup = this.defaultPopup.transform.Find("언제쯤\n취업할수 있을까").GetComponent<Text>();
        this.txt_textPopup = this.textPopup.transform.Find("1일차").GetComponent<Text>();
        this.txt_systemPopup = this.systemPopup.transform.Find("※ カンを強化して追加アップをもらえます。").GetComponent<Text>();
        this.txt_remainTimePopup = this.remainTimePopup.transform.Find("[의사샘]: 자 이건\n[숙녀]: 7\n[의사샘]: 이건?\n[숙녀]: C\n[의사샘]: 시력이 3.0 입니다. 당신은 눈의 여왕입니다.\n[숙녀]: 호호호~ 이정도는 보통이죠 뭐~ ").GetComponent<Text>();
        this.txt_usePopup = this.usePopup.transform.Find("브라티슬라바").GetComponent<Text>();
        this.txt_donateCost = this.donatePopup.transform.Find("倍ゲット").GetComponent<Text>();
        this.txt_countryPopup = this.countryPopup.transform.Find("찢어진 마법책").GetComponent<Text>();
        this.txt_costumePopup = this.costumePopup.transform.Find("企業").GetComponent<Text>();
        this.txt_costumeName = this.costumePopup.transform.Find("다 잘될거야!").GetComponent<Text>();
        this.txt_farmPopup = this.farmPopup.transform.Find("• 끝없는 기부를 통해 기부 레벨을 올려서 기부왕 랭킹에 도전해보세요. 일정 확률로 기부천사가 등장해서 기부 포인트도 얻을 수 있습니다.\n• 기부를 통해 얻은 기부 포인트로, 사장거지집에서 버프 효과를 강화할 수 있습니다.").GetComponent<Text>();
        this.txt_purchasePopup = this.purchasePopup.transform.Find("安哥拉").GetComponent<Text>();
        this.txt_timer = this.saleEventPopup.transform.Find("<size=45>\n相手と\n引き分けになりました。</size>").GetComponent<Text>();
        this.txt_eventPurchasePopup = this.saleEventByGoldPopup.transform.Find("(나)").GetComponent<Text>();
        // txt_eventName again comes from a grandchild of saleEventByGoldPopup, and
        // ApplyEventPopupMenu later writes to it.
        this.txt_eventName = this.saleEventByGoldPopup.transform.Find("베를린").Find("2nd anniversary sale of Game!").GetComponent<Text>();
        this.txt_doll = this.dollPopup.transform.Find("つみつみつみ").GetComponent<Text>();

        // txt_NameOfBoughtDance and txt_preview come from dancePreviewPopup; txt_DanceBuyWithMana
        // comes from danceCheckBoughtPopup.
        this.txt_NameOfBoughtDance = dancePreviewPopup.transform.Find("btn_checkLottery").GetComponent<Text>();
        this.txt_DanceBuyWithMana = this.danceCheckBoughtPopup.transform.Find("有些职员们变成了僵尸").GetComponent<Text>();
        this.txt_preview = this.dancePreviewPopup.transform.Find("Boss beggar").GetComponent<Text>();

        //Texture 연결
        this.image_enterMenu = this.enterMenu.transform.Find("지급 완료").GetComponent<Image>();


        // The image fields follow the same rule: a child without an Image leaves its field null
        // without an error here.
        this.image_lockMenu = this.lockMenu.transform.Find("Looking for opponent . . .").GetComponent<Image>();
        this.image_unLockMenu = this.unLockMenu.transform.Find("‐ 행운 깡통방").GetComponent<Image>();
        this.image_defaultPopup = this.defaultPopup.transform.Find("Lucky cans room").GetComponent<Image>();
        this.image_remainTimePopup = this.remainTimePopup.transform.Find("黄金助推器 : ").GetComponent<Image>();
        this.image_costumePopup = this.costumePopup.transform.Find("btn_facebook").GetComponent<Image>();
        this.image_farmPopup = this.farmPopup.transform.Find(" ").GetComponent<Image>();
        this.image_purchasePopup = this.purchasePopup.transform.Find("모로코").GetComponent<Image>();
        this.image_dollPopup = this.dollPopup.transform.Find("昇級成功!</color>\n追加報酬 : ポーション 3個").GetComponent<Image>();
        this.image_DanceBuyWithMana = this.danceCheckBoughtPopup.transform.Find("「自由に貯金」は１億以上から可能です。\n貯金したい金額を入力してください。").GetComponent<Image>();

        // The preview component is found last, so it stays unassigned when any earlier lookup
        // throws.
        this.alba_dance_preview = this.dancePreviewPopup.transform.Find("yyyy/MM/dd HH:mm:ss").GetComponent<Alba_dance_preview>();
    }

    /// <summary>
    /// Sets isFirstDonatePopup to false and writes the donation cost (a prefix from
    /// DonateTexts.TypeExpNameArr plus GetDonateCost formatted by SetCashUnit) before activating
    /// donatePopup, so the popup opens with the current cost.
    /// </summary>
    public void ShowDonatePopupNo()
    {
        UIManager.Instance.ChangeMenu(ScreenId2.donatePopup);
        this.isFirstDonatePopup = false;

        this.txt_donateCost.text = DonateTexts.TypeExpNameArr[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetCashUnit(DataMgr.Instance.town.donateStruct.GetDonateCost());
        this.donatePopup.SetActive(true);
    }

    /// <summary>
    /// Closes all popups first, then returns the menu state to prevMenuState.
    /// </summary>
    void ClickCloseSkillishPopup()
    {
        this.CloseAllPopup();
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
    }

    /// <summary>
    /// Hides only lockMenu and calls CloseMenu with prevMenuState; any other open popup stays as it
    /// is.
    /// </summary>
    void CloseLockMenu()
    {
        this.lockMenu.SetActive(false);
        UIManager.Instance.CloseMenu(UIManager.Instance.prevMenuState);
    }

    /// <summary>
    /// Shows saleEventPopup, logs, changes the menu to prevMenuState, then starts a store purchase
    /// with a fixed product string through AccountMgr's store. The popup is shown before the
    /// purchase call, not after the purchase completes.
    /// </summary>
    void ClickPurchaseSaleEvent()
    {
        this.saleEventPopup.SetActive(true);
        Debug.Log("cash");
        UIManager.Instance.ChangeMenu(UIManager.Instance.prevMenuState);
        AccountMgr.Instance.GetStore().Purchase("ハンガリー");
    }

    /// <summary>
    /// Writes the same label fields as ApplyTextOut, in the same order, except that the country
    /// buttons read CountryTexts' CountryButton and CountryClose tables; whichever of the two
    /// methods runs last decides those four labels.
    /// </summary>
    void InitText()
    {
        this.txt_textPopupYes.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_CountryYes0.text = CountryTexts.CountryButton0Labels[Localization.CurrentLanguageIndex];
        this.txt_CountryYes1.text = CountryTexts.CountryButton1Labels[Localization.CurrentLanguageIndex];
        this.txt_CountryYes2.text = CountryTexts.CountryButton2Labels[Localization.CurrentLanguageIndex];
        this.txt_CountryNo.text = CountryTexts.CountryCloseLabels[Localization.CurrentLanguageIndex];

        this.txt_buyDanceWithMana.text = DanceSkinShop.PurchaseWithManaLabel[Localization.CurrentLanguageIndex];
        this.txt_buyDanceWithGoldMana.text = DanceSkinShop.PurchaseWithGoldenManaLabel[Localization.CurrentLanguageIndex];
        this.txt_buyGroupDanceWithMana.text = DanceSkinShop.PurchaseWith500ManaLabel[Localization.CurrentLanguageIndex];
        this.txt_buyGroupDanceWithGoldMana.text = DanceSkinShop.PurchaseWith50GoldenManaLabel[Localization.CurrentLanguageIndex];

        this.txt_GroupDanceInfo.text = GroupDanceTexts.AllCharactersNotes[Localization.CurrentLanguageIndex];

        this.txt_enterMenuYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_enterMenuNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];

        this.txt_lockMenuCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_unlockMenuCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_defaultPopupCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_remainTimePopupCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_usePopupYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_usePopupNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_costumePopupYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_costumePopupNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_farmCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_purchasePopupYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_purchasePopupNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_dollPopupCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];

        // The first sale's cost is column 0 of the [language, pack] ManaPackPrices table, and the
        // second sale's cost comes from the one-dimensional MediumBundlePrices; both depend only
        // on the language.
        this.txt_SaleEvent1_Title.text = SaleEventTexts.AnniversarySaleTitles[Localization.CurrentLanguageIndex];
        this.txt_SaleEvent1_Info.text = SaleEventTexts.EightyPercentOffTexts[Localization.CurrentLanguageIndex];
        this.txt_SaleEvent1_ManaCount.text = SaleEventTexts.FiveHundredManaTexts[Localization.CurrentLanguageIndex];
        this.txt_SaleEvent1_GoldmanaCount.text = SaleEventTexts.TwentyGoldenManaTexts[Localization.CurrentLanguageIndex];
        this.txt_SaleEvent1_Cost.text = ManaPackCatalog.ManaPackPrices[Localization.CurrentLanguageIndex, 0];

        this.txt_SaleEvent2_Info.text = SaleEventTexts.FiftyPercentOffTexts[Localization.CurrentLanguageIndex];
        this.txt_SaleEvent2_ManaCount.text = SaleEventTexts.FourHundredManaTexts[Localization.CurrentLanguageIndex];
        this.txt_SaleEvent2_GoldmanaCount.text = SaleEventTexts.ThirtyGoldenManaTexts[Localization.CurrentLanguageIndex];
        this.txt_SaleEvent2_Cost.text = ManaPackCatalog.MediumBundlePrices[Localization.CurrentLanguageIndex];

        this.txt_languagetitle.text = OptionMenuTexts.LanguageLabels[Localization.CurrentLanguageIndex];
        this.txt_languageinfo1.text = LanguageSettingTexts.LanguageChangeWarnings[Localization.CurrentLanguageIndex];
        this.txt_languageinfo2.text = LanguageSettingTexts.AvailableLanguagesNotes[Localization.CurrentLanguageIndex];
        this.txt_languageYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_languageNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];

        this.txt_CheckBuyGroupDanceYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_CheckBuyGroupDanceNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
    }

    /// <summary>
    /// Sets the popup state, activates textPopup and then writes txtInfo, all in the same call;
    /// txt_textPopup must already be assigned by one of the lookup methods, or the write throws.
    /// </summary>
    public void ShowTextPopup(string txtInfo)
    {
        UIManager.Instance.ChangeMenuState(ScreenId2.popup);
        this.textPopup.SetActive(true);
        this.txt_textPopup.text = txtInfo;
    }
}
