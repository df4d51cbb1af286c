/*
 * Drives the dance-skin shop screen: localized labels, the player's mana totals and a one-time
 * purchase button that unlocks all dances. Init copies the dance list from the shared lottery
 * data, prices the bulk-purchase button for the current language and hides that button if the bulk
 * purchase is already owned. SetButton wires the return to the main menu and the in-app purchase
 * request, and PurchasedBuyAllDance toggles the button's visibility from an ownership flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneMain_DanceSkin : BaseUI {


    [SerializeField] private Alba_dance[] m_Alba_dance;
    [SerializeField] private Alba_GroupDance m_AlbaGroupDance;

    [SerializeField] private Text m_MyMana;
    [SerializeField] private Text m_MyGoldMana;
    [SerializeField] private Button btn_buyAllDance;

    [SerializeField] private Text txt_info;
    [SerializeField] private Text txt_buyAllDanceName;
    [SerializeField] private Text txt_buyAllDanceInfo;
    [SerializeField] private Text txt_buyAllDancePurchased;
    [SerializeField] private Text[] txt_btnPreview;
    [SerializeField] private Text[] txt_btnBuy;
    [SerializeField] private Text[] txt_btnApply;
    [SerializeField] private Text[] txt_Occupied;
    [SerializeField] private Text[] txt_AlbaName;
    [SerializeField] private Text txt_title;

    public Transform scroll;
    public Button btn_goMain;

	public override void Init()
    {
		// Replaces whatever array was assigned in the inspector with the shared lottery data, so
		// only the shared data counts after Init.
		m_Alba_dance = DataMgr.Instance.main.Lottery.AlbaDances;
		// GetComponentInChildren also checks the button's own object, so the first Text found gets
		// the price string for the current language.
		btn_buyAllDance.transform.GetComponentInChildren<Text>().text = ManaPackCatalog.LargeBundlePrices[Localization.CurrentLanguageIndex];
		PurchasedBuyAllDance(DataMgr.Instance.main.Lottery.IsBuyAllDance);
	}	
	


    private void LocalizationText()
    {
        txt_info.text = DanceSkinShop.DanceSkinDescription[Localization.CurrentLanguageIndex];
        txt_buyAllDanceName.text = DanceSkinShop.BulkPurchaseLabel[Localization.CurrentLanguageIndex];
        txt_buyAllDanceInfo.text = DanceSkinShop.BulkPurchaseDescription[Localization.CurrentLanguageIndex];
        txt_buyAllDancePurchased.text = UiTextCatalog.AppliedMarkers[Localization.CurrentLanguageIndex];
        txt_title.text = DanceSkinShop.DanceSkinTitle[Localization.CurrentLanguageIndex];
        for (int k = 0; k < txt_btnPreview.Length; k++)
        {
            txt_btnPreview[k].text = DanceSkinShop.PreviewLabel[Localization.CurrentLanguageIndex];
        }
        for (int i = 0; i < txt_btnBuy.Length; i++)
        {
            txt_btnBuy[i].text = DanceSkinShop.PurchaseLabel[Localization.CurrentLanguageIndex];
        }
        for (int l = 0; l < txt_btnApply.Length; l++)
        {
            txt_btnApply[l].text = DanceSkinShop.ApplyLabel[Localization.CurrentLanguageIndex];
        }
        for (int j = 0; j < txt_Occupied.Length; j++)
        {
            txt_Occupied[j].text = DanceSkinShop.AppliedLabel[Localization.CurrentLanguageIndex];
        }
        // Stops one short because the last name slot holds the hungry-children name. With five
        // slots, slots 0–3 read CharacterJobs[language, 0..3] and slot 4 is filled below. This
        // array needs at least one element, or the next line throws.
        for (int m = 0; m < txt_AlbaName.Length - 1; m++)
        {
            txt_AlbaName[m].text = "[ " + DanceCharacters.CharacterJobs[Localization.CurrentLanguageIndex, m] + " ]";
        }
        txt_AlbaName[txt_AlbaName.Length - 1].text = "[ " + DanceCharacters.HungryChildrenNames[Localization.CurrentLanguageIndex] + " ]";
    }

    public override void SetButton()
    {
        btn_goMain.onClick.AddListener(delegate
        {
            UIManager.Instance.sceneMain.ChangeMenu(UnlockCategory.main);
        });
        btn_buyAllDance.onClick.AddListener(delegate
        {
            // Only requests the purchase. Hiding the button afterwards goes through
            // PurchasedBuyAllDance.
            AccountMgr.Instance.Iap.Purchase("buyalldance");
        });
    }

    public override void SetText()
    {
        // The totals are fixed when this runs, so SetText must be called again after mana changes.
        m_MyMana.text = ManaLabels.ManaPrefixLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.mana.ToString();
        m_MyGoldMana.text = ManaLabels.GoldenManaPrefixLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.goldmana.ToString();
    }

    private void Start()
    {
        // Labels are localized only once, so a later language switch leaves them unchanged unless
        // this runs again.
        LocalizationText();
    }

    public void BuyDance()
    {
    }

    public void PurchasedBuyAllDance(bool b)
    {
        // An owned bulk purchase (true) hides the button, and false shows it.
        btn_buyAllDance.gameObject.SetActive(b == false ? true : false);
    }


    

   


}
