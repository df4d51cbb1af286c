/*
 * Holds the Inspector references for every popup in the game UI, including their root objects,
 * buttons, labels, icons and the state of pending dance purchases. CloseAllPopup hides every popup
 * root and decides whether the stored OnTouchYes handler runs, based on whether the default popup
 * was open at the time. The two private helpers pair popup closing with a return of UIManager to
 * its prevMenuState. ConfirmCostumePopup closes only the costume popup. CloseAllPopupAndReturn
 * closes everything.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Popup : MonoBehaviour
{

    /// <summary>
    /// Popup roots and private labels are wired in the Inspector. Many public Button, Text and
    /// Image fields below are reassigned by name in Init, so any Inspector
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
	/// Replaced in Init by the component found on a child of dancePreviewPopup.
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
	/// <summary>
	/// There are three country confirm buttons, each paired with the label of the same suffix among
	/// txt_CountryYes0 to txt_CountryYes2.
	/// </summary>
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
	/// <summary>
	/// These button labels are private and serialized, so only the Inspector sets them. The public
	/// text fields above can also be set from other classes.
	/// </summary>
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

	/// <summary>
	/// This is a separate image from the popup images listed further down. It belongs to the
	/// country popup set of fields.
	/// </summary>
	[SerializeField]
	private Image img_GetMoneyWithCountry;

	/// <summary>
	/// Sale event 1 has a title label but sale event 2 has none. Sale event 2's fields start at its
	/// info text.
	/// </summary>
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

	/// <summary>
	/// These are the two currency icons. They can be assigned to the dance and group dance purchase
	/// images to show which currency a price is in.
	/// </summary>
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

	/// <summary>
	/// There is one pending flag plus index pair for single dances and another for group dances.
	/// Keep each flag and its index in step when you change either.
	/// </summary>
	private bool isDanceBuyPending;
	private bool isGroupDanceBuyPending;
	private int pendingDanceIndex;
	private int pendingGroupDanceIndex;

	/// <summary>
	/// Hides all 23 popup roots in the fields above. Whether OnTouchYes runs depends on the default
	/// popup being visible at entry. If any root is unassigned, the call throws at that root,
	/// leaving later roots shown and the handler neither run nor cleared.
	/// </summary>
	public void CloseAllPopup(){
		bool isDefaultPop = defaultPopup.activeSelf;

		enterMenu.SetActive(false);
		lockMenu.SetActive(false);
		unLockMenu.SetActive(false);
		defaultPopup.SetActive(false);
		textPopup.SetActive(false);
		remainTimePopup.SetActive(false);
		systemPopup.SetActive(false);
		usePopup.SetActive(false);
		donatePopup.SetActive(false);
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

		// Example: the default popup is shown and a handler is set, so the handler runs once after
		// every popup is hidden. If the default popup was already hidden, the handler is dropped
		// without running.
		if(isDefaultPop && OnTouchYes != null){
			OnTouchYes.Invoke();
		}

		// The handler is cleared whether or not it ran, so one popup's handler cannot fire when a
		// later popup closes.
		OnTouchYes = null;
	}

	/// <summary>
	/// Only the costume popup is hidden, and other open popups stay as they are. CallOnTouchYes
	/// runs first, while the costume popup is still active. The menu state change comes last.
	/// </summary>
	private void ConfirmCostumePopup()
	{
		CallOnTouchYes ();

		costumePopup.SetActive(false);
		// This returns to whatever state UIManager recorded as previous. It does not go to a fixed
		// menu.
		UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
	}

	/// <summary>
	/// Any default popup handler runs inside CloseAllPopup, before the menu state changes. Code
	/// that depends on that order sees the old menu state.
	/// </summary>
	private void CloseAllPopupAndReturn(){
		CloseAllPopup ();
		UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
	}
}
