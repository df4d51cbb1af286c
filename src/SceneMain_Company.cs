/*
 * Drives the company screen, which lists company rows, shows money totals and runs a ticker naming
 * each open company in turn. Init finds the child objects under "scroll" and binds one
 * WealthCompany row per company, so it has to run before SetButton and SetText use those fields.
 * While the object is enabled, it rechecks every row's buy button on each
 * DataMgr.CheckButtonPressed event and runs the ticker coroutine; disabling it unsubscribes and
 * stops every coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class SceneMain_Company : BaseUI {

	public Transform scroll;
	public WealthCompany[] companyArr;
	public Sprite[] companySpriteArr;

	public Text txt_totalStartCostCompany;
	public Text txt_totalCurrentCostCompany;
	public Text txt_totalInvsetCostCompany;

	public Text txt_companyName;
	public Text txt_companyInfo;
	public Transform companyInfo;

	public Button btn_sellAllWealth;
	public Button btn_goMain;

	[SerializeField] private Text
		txt_title,
		txt_info,
		txt_explainlock1,
		txt_explainlock2,
		txt_explainlock3,
		txt_explainlock4,
		txt_explainlock5,
		txt_explainlock6,
		txt_explainlock7,
		txt_explainlock8,
		txt_explainlock9,
		txt_explainlock10,
		txt_news;

	/// <summary>
	/// Holds the ticker's position across coroutine runs. OnDisable does not reset it, so after
	/// re-enabling, the ticker resumes at the company it had reached.
	/// </summary>
	private int showIndex;

	/// <summary>
	/// Runs once from Start. All ten lock labels get the same unlock hint for the current language.
	/// </summary>
	private void LocalizationText()
	{
		txt_title.text = CompanyTextTables.CompanyLabel[Localization.CurrentLanguageIndex];
		txt_info.text = CompanyTextTables.AssetVolatilityNote[Localization.CurrentLanguageIndex];
		txt_explainlock1.text = CompanyTextTables.CompanyUnlockHint[Localization.CurrentLanguageIndex];
		txt_explainlock2.text = CompanyTextTables.CompanyUnlockHint[Localization.CurrentLanguageIndex];
		txt_explainlock3.text = CompanyTextTables.CompanyUnlockHint[Localization.CurrentLanguageIndex];
		txt_explainlock4.text = CompanyTextTables.CompanyUnlockHint[Localization.CurrentLanguageIndex];
		txt_explainlock5.text = CompanyTextTables.CompanyUnlockHint[Localization.CurrentLanguageIndex];
		txt_explainlock6.text = CompanyTextTables.CompanyUnlockHint[Localization.CurrentLanguageIndex];
		txt_explainlock7.text = CompanyTextTables.CompanyUnlockHint[Localization.CurrentLanguageIndex];
		txt_explainlock8.text = CompanyTextTables.CompanyUnlockHint[Localization.CurrentLanguageIndex];
		txt_explainlock9.text = CompanyTextTables.CompanyUnlockHint[Localization.CurrentLanguageIndex];
		txt_explainlock10.text = CompanyTextTables.CompanyUnlockHint[Localization.CurrentLanguageIndex];
		txt_news.text = CompanyTextTables.NewsTitle[Localization.CurrentLanguageIndex];
	}

	/// <summary>
	/// Passing two empty strings blanks the ticker.
	/// </summary>
	public void ShowCompanyInfo(string companyName, string companyInfo)
	{
		txt_companyName.text = companyName;
		txt_companyInfo.text = companyInfo;
	}

	/// <summary>
	/// Shows each OPEN company for 5 seconds and skips closed ones without waiting. If no company
	/// is open, the loop finishes in one frame and the 10 second blank pause stops it from
	/// spinning.
	/// </summary>
	private IEnumerator StartShowCompanyInfo()
	{
		while (showIndex < companyArr.Length) {
			if (companyArr[showIndex].state == (int)WealthCompany.State.OPEN) {
				StartCoroutine(ChangeCompanyInfo(showIndex));
				showIndex++;
				yield return new WaitForSeconds(5);
			} else {
				showIndex++;
			}
		}
		showIndex = 0;

		// A blank slide follows the last company, and after 10 seconds a fresh copy of this
		// coroutine begins the next cycle while the current one ends.
		StartCoroutine (ChangeCompanyInfo (-1));
		yield return new WaitForSeconds (10);
		StartCoroutine (StartShowCompanyInfo ());
	}

	/// <summary>
	/// Slides the panel upward 10 units per frame until local y reaches 60, so the old text leaves
	/// the top. It then jumps to -60, swaps in the new text and slides up again until y reaches
	/// -10. The caller's 5 second wait gives this slide time to finish.
	/// </summary>
	private IEnumerator ChangeCompanyInfo(int index)
	{
		while (companyInfo.localPosition.y < 60) {
			companyInfo.Translate(Vector2.up * 10);
			yield return null;
		}

		// Moving to -60 puts the panel below the view, so the new text enters from the bottom.
		companyInfo.localPosition = new Vector2(companyInfo.localPosition.x, -60);
		if (index == -1) {
			ShowCompanyInfo (string.Empty, string.Empty);
		} else {
			// The name line is the company name followed by the text of the row's current percent
			// label.
			ShowCompanyInfo (companyArr[index].wealthName + companyArr[index].txt_increasePercent.text, companyArr[index].currentNotice);
		}

		while (companyInfo.localPosition.y < -10) {
			companyInfo.Translate(Vector2.up * 10);
			yield return null;
		}

		// Snapping to 0 removes any overshoot left by the 10 unit steps.
		companyInfo.localPosition = new Vector2(companyInfo.localPosition.x, 0);
	}

	/// <summary>
	/// Subscribed only while enabled, so rows refresh their buy buttons only when this screen is
	/// active.
	/// </summary>
	public void CheckButton()
	{
		for (int i = 0; i < companyArr.Length; i++) {
			companyArr[i].CheckBuyButton();
		}
	}

	private void CheckWealthList()
	{
	}

	/// <summary>
	/// Sets totalBonus to zero and redraws the totals, so the holding line shows zero in green with
	/// no percentage.
	/// </summary>
	private void ResetButton()
	{
		DataMgr.Instance.main.Skills.totalBonus = 0;
		
		SetText ();
		CheckWealthList ();
	}

	public override void Init ()
	{
		scroll = transform.Find ("scroll");
		// Child 0 of scroll holds the totals and the ticker, so company row i is child i+1.
		// companySpriteArr needs at least CompanyCount entries.
		companyArr = new WealthCompany[DataMgr.Instance.main.Skills.CompanyCount];

		txt_totalStartCostCompany = scroll.GetChild (0).Find ("txt_totalStartCostCompany").GetComponent<Text> ();
		txt_totalCurrentCostCompany = scroll.GetChild (0).Find ("txt_totalCurrentCostCompany").GetComponent<Text>();
		txt_totalInvsetCostCompany = scroll.GetChild (0).Find ("txt_totalInvsetCostCompany").GetComponent<Text>();
		
		// This reassigns the companyInfo field to the moving text panel, replacing any value set
		// in the Inspector. Its children txt_name and txt_info are looked up next.
		companyInfo = scroll.GetChild (0).Find ("companyInfo").Find("txt_companyInfo");
		
		txt_companyName = companyInfo.Find ("txt_name").GetComponent<Text> ();
		txt_companyInfo = companyInfo.Find ("txt_info").GetComponent<Text> ();
		txt_companyName.text = string.Empty;
		txt_companyInfo.text = string.Empty;

		for (int i = 0; i < companyArr.Length; i++) 
		{
			companyArr [i] = scroll.GetChild (i+1).GetComponent<WealthCompany> ();
			companyArr [i].InitUI ();
			companyArr[i].transform.Find("image_profile").GetComponent<Image>().sprite = companySpriteArr[i];
		}
		
		btn_goMain = transform.Find ("topBar").Find ("btn_goMain").GetComponent<Button> ();
		btn_sellAllWealth = transform.Find ("btn_sellAllWealth").GetComponent<Button> ();
	}

	/// <summary>
	/// AddListener adds a new listener on each call, so running this twice would fire each handler
	/// twice.
	/// </summary>
	public override void SetButton ()
	{
		btn_goMain.onClick.AddListener (() => {
			UIManager.Instance.sceneMain.ChangeMenu(UnlockCategory.main);});

		btn_sellAllWealth.onClick.AddListener(ResetButton);

		for (int i = 0; i < companyArr.Length; i++) 
		{
			companyArr[i].SetButton();
		}
	}

	/// <summary>
	/// The label tables come first, and the appended "&lt;/color&gt;" needs a color tag opened by
	/// the label.
	/// </summary>
	public override void SetText()
	{
		txt_totalStartCostCompany.text = CompanyTextTables.CompanyPurchaseTotalLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.Skills.baseIncome);
		txt_totalInvsetCostCompany.text = CompanyTextTables.CompanyInvestmentTotalLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.Skills.sideIncome);
		
		// Zero gets its own branch and shows no percentage.
		if (DataMgr.Instance.main.Skills.totalBonus == 0) {
			txt_totalCurrentCostCompany.text = CompanyTextTables.HoldingValueGreenLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.Skills.totalBonus) + "\n  </color>";
		} else if(DataMgr.Instance.main.Skills.totalBonus >= DataMgr.Instance.main.Skills.baseIncome){
			// The change equals totalBonus divided by baseIncome, minus one, times 100. For
			// example, 200 and 100 give (2-1)*100 = 100.00, shown with ▲.
			txt_totalCurrentCostCompany.text = CompanyTextTables.HoldingValueGreenLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.Skills.totalBonus) + "\n                                (▲" 
				+((DataMgr.Instance.main.Skills.totalBonus/DataMgr.Instance.main.Skills.baseIncome-1)*100).ToString("f2") + "%)" + "</color>";
		}else{
			// A total below baseIncome gives a negative percentage, shown with the red label and
			// ▼.
			txt_totalCurrentCostCompany.text = CompanyTextTables.HoldingValueRedLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.Skills.totalBonus) + "\n                                (▼" 
				+((DataMgr.Instance.main.Skills.totalBonus/DataMgr.Instance.main.Skills.baseIncome-1)*100).ToString("f2") + "%)" + "</color>";
		}
	}
	
	void Start () {
		LocalizationText ();
	}

	void OnEnable()
	{
		DataMgr.CheckButtonPressed += CheckButton;
		// The ticker starts again on each enable, continuing from showIndex.
		StartCoroutine (StartShowCompanyInfo ());
	}

	void OnDisable()
	{
		DataMgr.CheckButtonPressed -= CheckButton;
		// This also cuts off any slide that is in progress, so the panel may stay partly moved
		// until the next slide.
		StopAllCoroutines ();
	}
}
