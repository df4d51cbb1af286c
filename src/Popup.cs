using UnityEngine;
using UnityEngine.UI;

public partial class Popup : MonoBehaviour
{

    /// <summary>
    /// Popup roots and private labels are wired in the Inspector. Many public Button, Text and
    /// Image fields below are reassigned by name in ApplyButtonClickListener, so any Inspector
    /// value for those is replaced.
    /// </summary>
    [SerializeField]
	private GameObject enterMenu;
	[SerializeField]
	private GameObject lockMenu;
	[SerializeField]
	private GameObject unLockMenu;
	[SerializeField]
	private GameObject defaultPopup;
	[SerializeField]
	private GameObject textPopup;
	[SerializeField]
	private GameObject systemPopup;
	[SerializeField]
	private GameObject remainTimePopup;
	[SerializeField]
	private GameObject usePopup;
	[SerializeField]
	private GameObject donatePopup;
	[SerializeField]
	private GameObject countryPopup;
	[SerializeField]
	private GameObject costumePopup;
	[SerializeField]
	private GameObject farmPopup;
	[SerializeField]
	private GameObject purchasePopup;
    [SerializeField]
    private GameObject saleEventPopup;
    [SerializeField]
    private GameObject saleEventByGoldPopup;
    [SerializeField]
    private GameObject dollPopup;
	[SerializeField]
	private GameObject dollAnimPopup;

	[SerializeField]
	private GameObject dancePreviewPopup;
	[SerializeField]
	private GameObject danceCheckBoughtPopup;
	[SerializeField]
	private GameObject boughtAllDanceAlreadyPopup;

	[SerializeField]
	private GameObject groupdancePreviewPopup;
	[SerializeField]
	private GameObject groupdanceCheckBoughtPopup;
	[SerializeField]
	private GameObject languagePopup;

	/// <summary>
	/// Replaced in ApplyButtonClickListener by the component found on a child of dancePreviewPopup.
	/// </summary>
	public Alba_dance_preview alba_dance_preview;
   

	public Button btn_enterMenuYes;
	public Button btn_enterMenuNo;
	public Button btn_lockMenuYes;
	public Button btn_unLockMenuYes;
	public Button btn_defaultPopupYes;
	public Button btn_textPopupYes;
	public Button btn_remainTimePopupYes;
	public Button btn_usePopupYes;
	public Button btn_usePopupNo;
	public Button btn_donatePopupYes;
	public Button btn_donatePopupNo;
	public Button btn_countryPopupYes0;
	public Button btn_countryPopupYes1;
	public Button btn_countryPopupYes2;
	public Button btn_countryPopupNo;

	public Button btn_costumePopupYes;
	public Button btn_costumePopupNo;
	public Button btn_farmPopupYes;
	public Button btn_purchasePopupYes;
	public Button btn_purchasePopupNo;
	public Button btn_purchaseYes;
	public Button btn_purchaseNo;
    public Button btn_eventPurchaseYes;
    public Button btn_eventPurchaseNo;
    public Button btn_dollPopupYes;
	public Button btn_DanceBuyWithMana;
	public Button btn_DanceBuyWithGoldMana;
	public Button btn_CloseDanceBuyWin;

	public Button btn_GroupDanceBuyWithMana;
	public Button btn_GroupDanceBuyWithGoldMana;
	public Button btn_CloseGroupDanceBuyWin;

	public Button btn_CheckBuyYes;
	public Button btn_CheckBuyNo;

	public Button btn_CheckBuyGroupDanceYes;
	public Button btn_CheckBuyGroupDanceNo;
	public Text txt_CheckBuyGroupDanceYes;
	public Text txt_CheckBuyGroupDanceNo;

	public Button btn_boughtAllDanceAlready;

	public Button btn_languageYes;
	public Button btn_languageNo;

	public Text txt_enterMenu;
	public Text txt_lockMenu;
	public Text txt_unLockMenu;
	public Text txt_defaultPopup;
	public Text txt_textPopup;
	[SerializeField]
	private Text txt_textPopupYes;
	public Text txt_systemPopup;
	public Text txt_remainTimePopup;
	public Text txt_usePopup;
	public Text txt_donateCost;
	public Text txt_countryPopup;
	public Text txt_costumePopup;
	public Text txt_costumeName;
	[SerializeField]
	private Text txt_CountryYes0;
	[SerializeField]
	private Text txt_CountryYes1;
	[SerializeField]
	private Text txt_CountryYes2;
	[SerializeField]
	private Text txt_CountryNo;
	[SerializeField]
	private Text txt_enterMenuYes;
	[SerializeField]
	private Text txt_enterMenuNo;
	[SerializeField]
	private Text txt_lockMenuCheck;
	[SerializeField]
	private Text txt_unlockMenuCheck;
	[SerializeField]
	private Text txt_defaultPopupCheck;
	[SerializeField]
	private Text txt_remainTimePopupCheck;
	[SerializeField]
	private Text txt_usePopupYes;
	[SerializeField]
	private Text txt_usePopupNo;
	[SerializeField]
	private Text txt_costumePopupYes;
	[SerializeField]
	private Text txt_costumePopupNo;
	[SerializeField]
	private Text txt_farmCheck;
	[SerializeField]
	private Text txt_purchasePopupYes;
	[SerializeField]
	private Text txt_purchasePopupNo;
	[SerializeField]
	private Text txt_dollPopupCheck;

	[SerializeField]
	private Image img_GetMoneyWithCountry;

	[SerializeField]
	private Text txt_SaleEvent1_Title;
	[SerializeField]
	private Text txt_SaleEvent1_Info;
	[SerializeField]
	private Text txt_SaleEvent1_ManaCount;
	[SerializeField]
	private Text txt_SaleEvent1_GoldmanaCount;
	[SerializeField]
	private Text txt_SaleEvent1_Cost;

	[SerializeField]
	private Text txt_SaleEvent2_Info;
	[SerializeField]
	private Text txt_SaleEvent2_ManaCount;
	[SerializeField]
	private Text txt_SaleEvent2_GoldmanaCount;
	[SerializeField]
	private Text txt_SaleEvent2_Cost;

	[SerializeField]
	private Text txt_languagetitle;
	[SerializeField]
	private Text txt_languageinfo1;
	[SerializeField]
	private Text txt_languageinfo2;
	[SerializeField]
	private Text txt_languageYes;
	[SerializeField]
	private Text txt_languageNo;

	
	public Text txt_farmPopup;
	public Text txt_purchasePopup;
	public Text txt_timer;
	public Text txt_eventPurchasePopup;
	public Text txt_eventName;
	public Text txt_doll;

	public Text txt_NameOfBoughtDance;
	public Text txt_DanceBuyWithMana;
	public Text txt_GroupDanceBuyWithMana;
	public Text txt_preview;
	public Text txt_groupDancepreview;
	
	public Image image_enterMenu;
	public Image image_lockMenu;
	public Image image_unLockMenu;
	public Image image_defaultPopup;
	public Image image_remainTimePopup;
	public Image image_costumePopup;
	public Image image_farmPopup;
	public Image image_purchasePopup;
	public Image image_dollPopup;
	public Image image_DanceBuyWithMana;
	public Image image_GroupDanceBuyWithMana;

	public Sprite sprite_Mana;
	public Sprite sprite_GoldMana;

	[SerializeField]
	private Text txt_yes;
	[SerializeField]
	private Text txt_buyDanceWithMana;
	[SerializeField]
	private Text txt_buyDanceWithGoldMana;
	[SerializeField]
	private Text txt_buyGroupDanceWithMana;
	[SerializeField]
	private Text txt_buyGroupDanceWithGoldMana;
	[SerializeField]
	private Text txt_GroupDanceInfo;

	private bool isDanceBuyPending;
	private bool isGroupDanceBuyPending;
	private int pendingDanceIndex;
	private int pendingGroupDanceIndex;

	/// <summary>
	/// Fills every fixed label in the current language. Each table is indexed by
	/// Localization.CurrentLanguageIndex, so every table must have an entry at that index, or the
	/// lookup throws IndexOutOfRangeException. Run it again after the language changes.
	/// </summary>
	private void ApplyTextOut()
	{

		//팝업
		txt_textPopupYes.text = DialogButtons.ConfirmButtonLabels [Localization.CurrentLanguageIndex];
		txt_CountryYes0.text = CountryTexts.Option0Labels [Localization.CurrentLanguageIndex];
		txt_CountryYes1.text = CountryTexts.Option1Labels [Localization.CurrentLanguageIndex];
		txt_CountryYes2.text = CountryTexts.Option2Labels [Localization.CurrentLanguageIndex];
		txt_CountryNo.text = CountryTexts.CloseLabels [Localization.CurrentLanguageIndex];
		txt_buyDanceWithMana.text = DanceSkinShop.PurchaseWithManaLabel [Localization.CurrentLanguageIndex];
		txt_buyDanceWithGoldMana.text = DanceSkinShop.PurchaseWithGoldenManaLabel [Localization.CurrentLanguageIndex];
		txt_buyGroupDanceWithMana.text = DanceSkinShop.PurchaseWith500ManaLabel [Localization.CurrentLanguageIndex];
		txt_buyGroupDanceWithGoldMana.text = DanceSkinShop.PurchaseWith50GoldenManaLabel [Localization.CurrentLanguageIndex];
		txt_GroupDanceInfo.text = GroupDanceTexts.AllCharactersNotes [Localization.CurrentLanguageIndex];

		//enterMenu
		txt_enterMenuYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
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
		txt_usePopupNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
		//costumePopup
		txt_costumePopupYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
		txt_costumePopupNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
		//farmPopup
		txt_farmCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
		//purchasePopup
		txt_purchasePopupYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
		txt_purchasePopupNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
		txt_dollPopupCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];

		//event
		txt_SaleEvent1_Title.text = SaleEventTexts.AnniversarySaleTitles [Localization.CurrentLanguageIndex];
		txt_SaleEvent1_Info.text = SaleEventTexts.EightyPercentOffTexts [Localization.CurrentLanguageIndex];
		txt_SaleEvent1_ManaCount.text = SaleEventTexts.FiveHundredManaTexts [Localization.CurrentLanguageIndex];
		txt_SaleEvent1_GoldmanaCount.text = SaleEventTexts.TwentyGoldenManaTexts [Localization.CurrentLanguageIndex];
		// This price table is two-dimensional: the row is the language and column 0 is the pack
		// shown in the first sale event.
		txt_SaleEvent1_Cost.text = ManaPackCatalog.ManaPackPrices [Localization.CurrentLanguageIndex, 0];
		txt_SaleEvent2_Info.text = SaleEventTexts.FiftyPercentOffTexts [Localization.CurrentLanguageIndex];
		txt_SaleEvent2_ManaCount.text = SaleEventTexts.FourHundredManaTexts [Localization.CurrentLanguageIndex];
		txt_SaleEvent2_GoldmanaCount.text = SaleEventTexts.ThirtyGoldenManaTexts [Localization.CurrentLanguageIndex];
		txt_SaleEvent2_Cost.text = ManaPackCatalog.MediumBundlePrices [Localization.CurrentLanguageIndex];

		txt_languagetitle.text = OptionMenuTexts.LanguageLabels[Localization.CurrentLanguageIndex];
		txt_languageinfo1.text = LanguageSettingTexts.LanguageChangeWarnings[Localization.CurrentLanguageIndex];
		txt_languageinfo2.text = LanguageSettingTexts.AvailableLanguagesNotes[Localization.CurrentLanguageIndex];
		txt_languageYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
		txt_languageNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];

		txt_CheckBuyGroupDanceYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
		txt_CheckBuyGroupDanceNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
	}

	/// <summary>
	/// Reapplies the texts without finding the popup parts again.
	/// </summary>
	private void ReloadTexts()
	{
		InitPopupTexts();
	}

	/// <summary>
	/// Fills the texts, then finds each part by its exact child name. Transform.Find matches names
	/// exactly, including spaces and line breaks. If a name is missing, Find returns null and the
	/// GetComponent call after it throws.
	/// </summary>
	public void ApplyButtonClickListener()
	{
		// Runs before the lookups, so the labels below are filled even though the fields they use
		// are not looked up here.
		InitPopupTexts();

		btn_enterMenuYes = enterMenu.transform.Find("最新バージョンでアップデートしてください。").GetComponent<Button>();
		btn_enterMenuNo = enterMenu.transform.Find("달콤한 떡볶이").GetComponent<Button>();

		btn_lockMenuYes = lockMenu.transform.Find("albaLevel").GetComponent<Button>();

		btn_unLockMenuYes = unLockMenu.transform.Find("まぐれ当たりを望んではいけないけど、たまには...!").GetComponent<Button>();

		btn_defaultPopupYes = defaultPopup.transform.Find("One penny PC room").GetComponent<Button>();
		btn_textPopupYes = textPopup.transform.Find("热情洋溢的新职员来了").GetComponent<Button>();
		btn_remainTimePopupYes = remainTimePopup.transform.Find("个").GetComponent<Button>();

		btn_usePopupYes = usePopup.transform.Find("탭탭탭").GetComponent<Button>();
		btn_usePopupNo = usePopup.transform.Find("<size=35>「ベガーそだち」２周年記念セール</size>").GetComponent<Button>();

		btn_donatePopupYes = donatePopup.transform.Find("igaworks:purchase >> Filtered list is empty").GetComponent<Button>();
		btn_donatePopupNo = donatePopup.transform.Find("attendance").GetComponent<Button>();

		btn_countryPopupYes0 = countryPopup.transform.Find("scroll_house").GetComponent<Button>();
		btn_countryPopupYes1 = countryPopup.transform.Find("购物中心").GetComponent<Button>();
		btn_countryPopupYes2 = countryPopup.transform.Find("跳这种舞的\n我很不像话").GetComponent<Button>();
		btn_countryPopupNo = countryPopup.transform.Find("game").GetComponent<Button>();

		btn_costumePopupYes = costumePopup.transform.Find("情報を\n見る").GetComponent<Button>();
		btn_costumePopupNo = costumePopup.transform.Find(" Lose ").GetComponent<Button>();

		btn_farmPopupYes = farmPopup.transform.Find("‐ A penny Internet Cafe").GetComponent<Button>();

		btn_purchasePopupYes = purchasePopup.transform.Find("\n- Device Model:").GetComponent<Button>();
		btn_purchasePopupNo = purchasePopup.transform.Find("찢어진 도복").GetComponent<Button>();

		btn_purchaseYes = saleEventPopup.transform.Find("いちもん大橋").GetComponent<Button>();
		// Transform.Find without a path only searches direct children, so this button is reached
		// through an intermediate child.
		btn_purchaseNo = saleEventPopup.transform.Find("Some staffs are angry without reason.").Find("试试何川钓鱼啊？")
            .GetComponent<Button>();
        btn_eventPurchaseYes = saleEventByGoldPopup.transform.Find("獲得").GetComponent<Button>();
		// Two-step lookup for the same reason: the button sits one level deeper.
		btn_eventPurchaseNo = saleEventByGoldPopup.transform.Find("Now Showing").Find("자정 ").GetComponent<Button>();

		btn_dollPopupYes = dollPopup.transform.Find("리그 오버워치 레전드").GetComponent<Button>();


		btn_DanceBuyWithMana = dancePreviewPopup.transform.Find("골드\n뻥튀기").GetComponent<Button>();
		btn_DanceBuyWithGoldMana = dancePreviewPopup.transform.Find("개를 얻었습니다. \n\n현재 마나 : ").GetComponent<Button>();
		btn_CloseDanceBuyWin = dancePreviewPopup.transform.Find("txt_name").GetComponent<Button>();

		btn_CheckBuyYes = danceCheckBoughtPopup.transform.Find("[").GetComponent<Button>();
		// Set here rather than in ApplyTextOut, so this label keeps the language active at lookup
		// time. GetComponentInChildren takes the first Text on the button or under it.
		btn_CheckBuyYes.GetComponentInChildren<Text>().text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
		btn_CheckBuyNo = danceCheckBoughtPopup.transform.Find("塾は行きたくない").GetComponent<Button>();
		btn_CheckBuyNo.GetComponentInChildren<Text>().text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];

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
		txt_costumeName = costumePopup.transform.Find("기업 총 투자금 : ").GetComponent<Text>();
		//farmPopup
		txt_farmPopup = farmPopup.transform.Find("万里の長城").GetComponent<Text>();
		//purchasePopup
		txt_purchasePopup = purchasePopup.transform.Find("凄まじいですね！").GetComponent<Text>();
		//eventsPop
		txt_timer = saleEventPopup.transform.Find("?").GetComponent<Text>();
		txt_eventPurchasePopup = saleEventByGoldPopup.transform.Find("サメ X ").GetComponent<Text>();
		// The event name text is a grandchild of saleEventByGoldPopup, found in two steps.
		txt_eventName = saleEventByGoldPopup.transform.Find("看视频\n从新挑战").Find("♪(´ε｀ )").GetComponent<Text>();
		//dollPopup
		txt_doll = dollPopup.transform.Find("Lucky can purchase completed\n<color=red>(Check on Sunday)</color>").GetComponent<Text>();
		//dancePreview
		txt_NameOfBoughtDance = dancePreviewPopup.transform.Find("インド").GetComponent<Text>();
		txt_DanceBuyWithMana = danceCheckBoughtPopup.transform.Find("</size></color>\nポイントを上げれる\nアイテムを獲得しました。\n（社長ベガーの家で確認可能）").GetComponent<Text>();
		txt_preview = dancePreviewPopup.transform.Find("<size=50>X 20</size>").GetComponent<Text>();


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

		// The Alba_dance_preview component must sit on this direct child of dancePreviewPopup, or
		// the GetComponent result is null.
		alba_dance_preview = dancePreviewPopup.transform.Find("Libya").GetComponent<Alba_dance_preview>();
	}

	/// <summary>
	/// Hides the listed popups. Hiding one that is already inactive has no effect. Runs the pending
	/// yes-callback only when the default popup was open, and always clears it.
	/// </summary>
	public void CloseAllPopup(){
		// Read before the popups are hidden. After defaultPopup.SetActive(false), activeSelf would
		// be false and the callback below would never run.
		bool isDefaultPop = defaultPopup.activeSelf;

		enterMenu.SetActive(false);
		lockMenu.SetActive(false);
		unLockMenu.SetActive(false);
		defaultPopup.SetActive(false);
		textPopup.SetActive(false);
		remainTimePopup.SetActive(false);
		systemPopup.SetActive(false);
		usePopup.SetActive(false);
		countryPopup.SetActive(false);
		costumePopup.SetActive(false);
		farmPopup.SetActive(false);
		purchasePopup.SetActive(false);
        saleEventPopup.SetActive(false);
        saleEventByGoldPopup.SetActive(false);
		dollAnimPopup.SetActive(false);

		dollPopup.SetActive(false);
		dancePreviewPopup.SetActive(false);
		danceCheckBoughtPopup.SetActive(false);
		boughtAllDanceAlreadyPopup.SetActive(false);
		languagePopup.SetActive(false);
		groupdancePreviewPopup.SetActive(false);
		groupdanceCheckBoughtPopup.SetActive(false);

		// Closing any other popup does not fire the callback. It fires only for a default popup
		// that was visible when this method was called.
		if(isDefaultPop && OnTouchYes != null){
			OnTouchYes.Invoke();
		}

		// Cleared even when it did not run, so a callback set for one popup never fires on a later
		// close.
		OnTouchYes = null;
	}

    /// <summary>
    /// Starts the open animation for the first sale screen, then shows its root object.
    /// </summary>
    public void ApplySaleEventPopup(){
		UIManager.Instance.OpenPopupAnim(ScreenId2.SaleEventPopup1);
        saleEventPopup.SetActive(true);
    }

	/// <summary>
	/// Shows the gold-priced sale popup and puts the given event name in its title. A null name
	/// leaves the Text empty.
	/// </summary>
	public void ApplyEventPopupMenu(string EventName) {
		UIManager.Instance.OpenPopupAnim (ScreenId2.SaleEventPopup3);
        saleEventByGoldPopup.SetActive(true);
		txt_eventName.text = EventName;
		Debug.Log(EventName);
	}

	/// <summary>
	/// Restores the previous menu state before showing the system popup, so the popup appears over
	/// that menu.
	/// </summary>
	public void ApplySystemPopup()
	{
		UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
		systemPopup.SetActive (true);
	}

	/// <summary>
	/// Runs the yes-callback while the costume popup is still active. The popup is hidden
	/// afterwards, and the previous menu state is restored last.
	/// </summary>
	private void ConfirmCostumePopup()
	{
		CallOnTouchYes ();

		costumePopup.SetActive(false);
		UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
	}

	/// <summary>
	/// The closing hook runs first, while the popup is still active. The popup is then hidden and
	/// the previous menu state restored.
	/// </summary>
	private void OnClickRemainTimePopupYes()
	{
		OnRemainTimePopupClosing();
		remainTimePopup.SetActive(false);
		UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
		DataMgr.Instance.option.lastSchoolAttendTime = 1392d;
	}

	/// <summary>
	/// Closes first so that a pending default-popup callback runs before the menu state changes.
	/// </summary>
	private void CloseAllPopupAndReturn(){
		CloseAllPopup ();
		UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
	}
}
