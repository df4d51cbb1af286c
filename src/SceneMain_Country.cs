/*
 * Runs the country screen. Init fills a 100-slot country array from the scroll's children and
 * gives each slot the sprite at its own index. SetButton and CheckButton then walk that array. The
 * collect button only acts when pending cash is positive: it opens a popup and refreshes the tax
 * and owned-country texts. While enabled, the screen answers DataMgr.CheckButtonPressed by
 * re-checking every country's buy button.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SceneMain_Country : BaseUI
{
	public Transform scroll;

	public Country[] countryArr;

	public Sprite[] countrySpriteArr;

	public Text txt_totalTax;

	public Text txt_happyCountry;

	public Button btn_getTax;

	public Button btn_goMain;

	public Transform happyMapPoint;

	[SerializeField]
	private Text txt_title;

	[SerializeField]
	private Text txt_info;

	[SerializeField]
	private Text txt_getMoney;

	public override void SetButton()
	{
		btn_goMain.onClick.AddListener(delegate
		{
			UIManager.Instance.sceneMain.ChangeMenu(UnlockCategory.main);
		});
		btn_getTax.onClick.AddListener(delegate
		{
			// With pending cash at zero or below, pressing the button does nothing: no popup and
			// no refresh.
			if ((double)DataMgr.Instance.main.Donations.PendingCash > 0.0)
			{
				UIManager.Instance.popup.ShowCountryPopup();
				SetText();
				CheckCountryList();
			}
		});
		for (int i = 0; i < countryArr.Length; i++)
		{
			countryArr[i].SetButton();
		}
	}

	private void CheckCountryList()
	{
	}

	public override void SetText()
	{
		// The label shows the pending cash in yellow at size 35, then the per-second tax in
		// parentheses. Both values are formatted through SetUnitForCash.
		txt_totalTax.text = CountryTexts.TotalTax[Localization.CurrentLanguageIndex] + "\n         <size=35><color=yellow>" + NumberTextFormatter.SetUnitForCash((double)DataMgr.Instance.main.Donations.PendingCash) + "</color></size>\n         (+" + NumberTextFormatter.SetUnitForCash((double)DataMgr.Instance.main.Donations.TotalTax) + UnitLabels.PerSecondUnitsWrapped[Localization.CurrentLanguageIndex];
		txt_happyCountry.text = CountryTexts.HappyCountryPrefix[Localization.CurrentLanguageIndex] + DataMgr.Instance.main.Donations.ownedCountryCount + CountryTexts.HappyCountrySuffix[Localization.CurrentLanguageIndex];
		UIManager.Instance.popup.SetCountryPopupText();
	}

	private void Start()
	{
		LocalizationText();
	}

	private void LocalizationText()
	{
		txt_title.text = CountryTexts.Title[Localization.CurrentLanguageIndex];
		txt_info.text = CountryTexts.Info[Localization.CurrentLanguageIndex];
		txt_getMoney.text = CountryTexts.GetMoney[Localization.CurrentLanguageIndex];
		// Swaps sprites between slot 99 and one of slots 96 to 98. For example, at language 1,
		// slot 96 shows sprite 99 and slot 99 shows sprite 96. Index 0 keeps the by-index sprites,
		// and any index above 3 gets the same swap as 3.
		switch (Localization.CurrentLanguageIndex)
		{
		case 0:
			break;
		case 1:
			countryArr[96].transform.GetChild(0).GetComponent<Image>().sprite = countrySpriteArr[99];
			countryArr[99].transform.GetChild(0).GetComponent<Image>().sprite = countrySpriteArr[96];
			break;
		case 2:
			countryArr[97].transform.GetChild(0).GetComponent<Image>().sprite = countrySpriteArr[99];
			countryArr[99].transform.GetChild(0).GetComponent<Image>().sprite = countrySpriteArr[97];
			break;
		case 3:
			countryArr[98].transform.GetChild(0).GetComponent<Image>().sprite = countrySpriteArr[99];
			countryArr[99].transform.GetChild(0).GetComponent<Image>().sprite = countrySpriteArr[98];
			break;
		default:
			countryArr[98].transform.GetChild(0).GetComponent<Image>().sprite = countrySpriteArr[99];
			countryArr[99].transform.GetChild(0).GetComponent<Image>().sprite = countrySpriteArr[98];
			break;
		}
	}

	public void ShowSelectPoint(int index)
	{
		happyMapPoint.gameObject.SetActive(true);
		// The marker moves to the index-th child of the child named "worldmap", so the map
		// children must follow the same order as the countries.
		happyMapPoint.transform.position = base.transform.Find("worldmap").GetChild(index).position;
	}

	public void CheckButton()
	{
		for (int i = 0; i < countryArr.Length; i++)
		{
			countryArr[i].CheckBuyButton();
		}
	}

	private void OnEnable()
	{
		// Subscribing here and unsubscribing in OnDisable stops CheckButton from running while the
		// screen is inactive. Removing with a new delegate still works because delegate equality
		// compares target and method.
		DataMgr.CheckButtonPressed += new DataMgr.CheckButtonHandler(CheckButton);
	}

	private void OnDisable()
	{
		DataMgr.CheckButtonPressed -= new DataMgr.CheckButtonHandler(CheckButton);
	}

	public override void Init()
	{
		countryArr = new Country[100];
		happyMapPoint.gameObject.SetActive(false);
		for (int i = 0; i < countryArr.Length; i++)
		{
			// Child 0 of scroll is skipped, so scroll needs at least 101 children and
			// countrySpriteArr at least 100 sprites.
			countryArr[i] = scroll.GetChild(i + 1).GetComponent<Country>();
			countryArr[i].Init(i);
			countryArr[i].transform.GetChild(0).GetComponent<Image>().sprite = countrySpriteArr[i];
		}
		// Total tax is recomputed only after every country has been initialized.
		DataMgr.Instance.main.Donations.SetTotalTax();
	}
}
