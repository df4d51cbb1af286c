/*
 * Runs one company slot in a UI list: buying, a market value that drifts, up to five investment
 * levels that grant click and per-second buffs, selling, and a 60-second cool-down before the
 * company can be bought again. The state field goes 0 (for sale) to 1 (owned) to 2 (cooling), and
 * DoCooling sets it back to 0. Init must run first, since it finds the child UI elements and
 * computes costs that InitUI, SetButton and the text setters use. Outside code drives AddCost and
 * ChangeIncreaseValue. Buy, invest and sell move cash and the income and bonus totals held in
 * DataMgr, keyed by companyIndex.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class WealthCompany : MonoBehaviour {
	public string wealthName;
	/// <summary>
	/// Index into the CompanyTextTables rows and into DataMgr's investLevels array.
	/// </summary>
	public int companyIndex;

	public readonly int MAX_INVEST_LEVEL = 5;

	/// <summary>
	/// Purchase price loaded in Init; it is the base for the percentage display, the half-price
	/// floor and every investment cost.
	/// </summary>
	public ObscuredDouble startCost;
	/// <summary>
	/// Market value: equals startCost while for sale, drifts while owned, and is the cash paid out
	/// on sale.
	/// </summary>
	public ObscuredDouble currentCost;
	/// <summary>
	/// Sum of the investCost payments made since the free level 1; SetInvestCost recomputes it from
	/// the level.
	/// </summary>
	public ObscuredDouble totalInvestCost;
	public ObscuredDouble investCost;

	private readonly float COOLTIME = 60f;

	/// <summary>
	/// 0 for sale, 1 owned, 2 cooling down after a sale.
	/// </summary>
	public ObscuredInt state;

	/// <summary>
	/// The values of state that callers name: 1 while the company is owned.
	/// </summary>
	public enum State {
		OPEN = 1,
	}

	public Image image_btn;
	public Image image_buy;

	public Text txt_name;
	public Text txt_startCost;
	public Text txt_currentCost;
	public Text txt_increasePercent;

	public Image image_cool;

	public Text txt_time;
	public Text txt_info;

	public string currentNotice;

	private Transform trans_panelInvest;

	/// <summary>
	/// Multipliers set by SetBuff from the invest level; both are 0 unless owned.
	/// </summary>
	public ObscuredDouble tabBuff;
	public ObscuredDouble secondsBuff;
	private readonly double EFFECT_COEFFICIENT = 4;

	private Text txt_invest_title;
	private Text txt_invest_totalInvestCost;
	private Text txt_invest_cost;
	private Text txt_invest_buff;
	private Image image_invest_lock;

	/// <summary>
	/// One instance is reused on every tick of DoCooling instead of a new one per second.
	/// </summary>
	private WaitForSeconds waitSec = new WaitForSeconds (1f);

	/// <summary>
	/// Drift added to every nonzero rand in AddCost, rerolled by ChangeIncreaseValue.
	/// </summary>
	public double increaseValue;

	/// <summary>
	/// Closed form is 0.1·startCost·L(L−1)/2 for level L; e.g. startCost 1000, L 3 gives 0+100+200
	/// = 300 already invested, and the next step costs 1000·3·0.1 = 300.
	/// </summary>
	public void SetInvestCost() {
		totalInvestCost = 0;

		for (int i = 0; i < DataMgr.Instance.main.Skills.investLevels [companyIndex]; i++) {
			totalInvestCost += (0.1 * i * startCost);
		}
		investCost = startCost * DataMgr.Instance.main.Skills.investLevels [companyIndex] * 0.1;
	}

	public void BuyWealth() {
		if (state == 0 && DataMgr.Instance.cash >= currentCost) {
			// The cartoon index is offset by the shop's row times column count.
			CartoonMgr.Instance.popupCartoon.ShowCartoon (TownEventType.wealth, DataMgr.Instance.main.Shop.rowCount * DataMgr.Instance.main.Shop.columnCount + companyIndex);
			UIManager.Instance.bottomBar.SetActiveQuestText ();

			state = 1;

			// Charges startCost; in state 0 currentCost was reset to startCost by InitUI or
			// SellWealth, so this matches the affordability check above.
			DataMgr.Instance.SubtractCash (startCost);

			currentCost = startCost;
			txt_startCost.text = CompanyTextTables.PurchasePriceLabel [Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash (startCost);
			txt_currentCost.text = CompanyTextTables.CurrentPriceLabel [Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash (currentCost);
			txt_increasePercent.text = "<color=#00C853FF>▲" + ((currentCost / startCost - 1) * 100).ToString ("f2") + "%</color>";
			image_btn.color = GameConstants.PaleYellow;
			txt_currentCost.gameObject.SetActive (true);
			txt_increasePercent.gameObject.SetActive (true);
			image_invest_lock.gameObject.SetActive (false);

			image_buy.sprite = UIManager.Instance.sceneMain.buttonSpriteArr [1];
			image_buy.GetComponentInChildren<Text> ().text = CompanyTextTables.SaleLabel [Localization.CurrentLanguageIndex];

			// Buying grants level 1 at no cost, so the first investment costs 0.1·startCost and
			// totalInvestCost starts at 0.
			DataMgr.Instance.main.Skills.investLevels [companyIndex] = 1;
			SetBuff ();
			SetInvestCost ();
			SetInvestText ();

			ChangeNotice (CompanyTextTables.BossWelcomeMessages [Localization.CurrentLanguageIndex, Random.Range (0, CompanyTextTables.WelcomeEventCount)]);

			// SellWealth takes currentCost back out of totalBonus and startCost out of baseIncome.
			DataMgr.Instance.main.Skills.totalBonus += currentCost;
			DataMgr.Instance.main.Skills.baseIncome += startCost;

			UIManager.Instance.sceneMain.SetText ();
		}
	}
		
	/// <summary>
	/// Scales the move by the whole stake: startCost 1000, totalInvestCost 300, rand 0.01 and
	/// increaseValue 0.000027 add 1300·0.010027 ≈ 13.04. A rand of 0 skips the drift, but the floor
	/// and text still update.
	/// </summary>
	public void AddCost(double rand) {
		if (state == 1) {
			if (rand != 0) {
				currentCost += (startCost + totalInvestCost) * (rand + increaseValue);
			}
			// The value never falls below half the purchase price; 1000 clamps at 500.
			if (currentCost < startCost * 0.5) {
				currentCost = startCost * 0.5;
			}
			txt_currentCost.text = CompanyTextTables.CurrentPriceLabel [Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash (currentCost);
			SetIncreasePercentText ();
		}
	}

	/// <summary>
	/// Random.Range with ints excludes the top, so each factor is −3..14 and the product is
	/// −588..2744, giving a drift between −0.000588 and 0.002744 that leans upward.
	/// </summary>
	public void ChangeIncreaseValue() {
		increaseValue = Random.Range (-3, 15) * Random.Range (-3, 15) * Random.Range (-3, 15) * 0.000001;
	}

	#region Invest

	/// <summary>
	/// The child objects must carry these exact names or Find returns null and GetComponent throws.
	/// state must already hold its loaded value, because SetBuff reads it.
	/// </summary>
	public void Init(int index) {
		wealthName = CompanyTextTables.BrandNames [Localization.CurrentLanguageIndex, index];
		startCost = CompanyTextTables.CompanyValueThresholds [index];
		companyIndex = index;

		image_btn = GetComponent<Image> ();
		image_buy = transform.Find ("image_buy").GetComponent<Image> ();
		image_cool = transform.Find ("image_cool").GetComponent<Image> ();
		image_cool.gameObject.SetActive (false);
		image_invest_lock = transform.Find ("image_lock").GetComponent<Image> ();

		txt_name = transform.Find ("txt_name").GetComponent<Text> ();
		txt_startCost = transform.Find ("txt_startCost").GetComponent<Text> ();
		txt_currentCost = transform.Find ("txt_currentCost").GetComponent<Text> ();
		txt_increasePercent = transform.Find ("txt_increasePercent").GetComponent<Text> ();
		txt_time = transform.Find ("image_cool").Find ("txt_time").GetComponent<Text> ();
		txt_info = transform.Find ("image_cool").Find ("txt_info").GetComponent<Text> ();

		trans_panelInvest = transform.Find ("invest");

		txt_invest_title = trans_panelInvest.Find ("txt_title").GetComponent<Text> ();
		txt_invest_totalInvestCost = trans_panelInvest.Find ("txt_totalInvestCost").GetComponent<Text> ();
		txt_invest_buff = trans_panelInvest.Find ("txt_buff").GetComponent<Text> ();
		txt_invest_cost = trans_panelInvest.Find ("txt_cost").GetComponent<Text> ();

		// Clamps a stored level above 5 back to 5.
		if (DataMgr.Instance.main.Skills.investLevels [companyIndex] >= MAX_INVEST_LEVEL) {
			DataMgr.Instance.main.Skills.investLevels [companyIndex] = MAX_INVEST_LEVEL;
		}

		SetBuff ();
		SetInvestCost ();
		SetInvestText ();
	}

	/// <summary>
	/// When not owned, the price is reset to startCost and the percent text reads ▲0.00%.
	/// </summary>
	public void InitUI() {
		txt_name.text = wealthName;
		txt_startCost.text = CompanyTextTables.PurchasePriceLabel [Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash (startCost);

		txt_currentCost.text = CompanyTextTables.CurrentPriceLabel [Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash (currentCost);
		if (state == 1) {
			image_buy.sprite = UIManager.Instance.sceneMain.buttonSpriteArr [1];
			image_buy.GetComponentInChildren<Text> ().text = CompanyTextTables.SaleLabel [Localization.CurrentLanguageIndex];
		} else {
			image_invest_lock.gameObject.SetActive (false);

			currentCost = startCost;
			txt_currentCost.gameObject.SetActive (false);
			txt_increasePercent.gameObject.SetActive (false);

			image_buy.sprite = UIManager.Instance.sceneMain.buttonSpriteArr [0];
			image_buy.GetComponentInChildren<Text> ().text = CompanyTextTables.PurchaseLabel [Localization.CurrentLanguageIndex];

			image_invest_lock.gameObject.SetActive (true);

			SetIncreasePercentText ();

			// A save taken during cool-down restarts a full 60-second wait from now, with the
			// preparing message.
			if (state == 2) {
				DataMgr.Instance.StartCoroutine (DoCooling (CompanyTextTables.PurchasePreparingMessage [Localization.CurrentLanguageIndex]));
			}
		}
	}

	/// <summary>
	/// Highlights the slot only when it is not owned and cash covers currentCost.
	/// </summary>
	public void CheckBuyButton() {
		if (state == 1) {
			image_btn.color = GameConstants.PureWhite;
		} else {
			if (DataMgr.Instance.cash >= currentCost) {
				image_btn.color = GameConstants.Parchment;
			} else {
				image_btn.color = GameConstants.PureWhite;
			}
		}
	}

	public void SetInvestText() {
		txt_invest_title.text = CompanyTextTables.InvestmentLevelLabel [Localization.CurrentLanguageIndex] + DataMgr.Instance.main.Skills.investLevels [companyIndex];
		txt_startCost.text = CompanyTextTables.PurchasePriceLabel [Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash (startCost);

		txt_invest_totalInvestCost.text = CompanyTextTables.InvestmentAmountLabel [Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash (totalInvestCost) + ")";
		// Shows each multiplier times 100, e.g. level 2 gives 120 and 60%.
		txt_invest_buff.text = CompanyTextTables.ClickBuffLabel [Localization.CurrentLanguageIndex] + (tabBuff * 100) + CompanyTextTables.BuffPerSecondLabel [Localization.CurrentLanguageIndex] + (secondsBuff * 100) + "%";
		if (DataMgr.Instance.main.Skills.investLevels [companyIndex] >= MAX_INVEST_LEVEL) {
			txt_invest_cost.text = "(MAX)";
		} else {
			txt_invest_cost.text = CompanyTextTables.CostLabel [Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash (investCost) + CompanyTextTables.InvestmentHeaderLabel [Localization.CurrentLanguageIndex];
		}
	}

	/// <summary>
	/// Each call adds another listener, so a second call would make one click run the handler
	/// twice.
	/// </summary>
	public void SetButton() {
		transform.Find ("image_buy").GetComponent<Button> ().onClick.AddListener (BuyOrSellWealth);
		trans_panelInvest.GetComponentInChildren<Button> ().onClick.AddListener (() => {
			Invest();
		});
	}

	/// <summary>
	/// In state 2 this routes to SellWealth, which does nothing, so clicks during cool-down only
	/// refresh the parent's buttons. The parent's parent must hold SceneMain_Company.
	/// </summary>
	private void BuyOrSellWealth() {
		if (state == 0) {
			BuyWealth ();
		} else {
			SellWealth ();
		}
		transform.parent.parent.GetComponent<SceneMain_Company> ().CheckButton ();
	}

	/// <summary>
	/// With startCost 1000 at level 1, this pays 100, adds it to the value and sideIncome, moves to
	/// level 2, and then SetInvestCost makes totalInvestCost 100 and the next cost 200.
	/// </summary>
	public void Invest() {
		if (state == 1 && DataMgr.Instance.main.Skills.investLevels [companyIndex] < MAX_INVEST_LEVEL && DataMgr.Instance.cash >= investCost) {
			currentCost += investCost;

			DataMgr.Instance.main.Skills.totalBonus += investCost;
			DataMgr.Instance.main.Skills.sideIncome += investCost;
			DataMgr.Instance.SubtractCash (investCost);

			DataMgr.Instance.main.Skills.investLevels [companyIndex]++;

			SetBuff ();
			SetInvestCost ();
			SetInvestText ();

			txt_currentCost.text = CompanyTextTables.CurrentPriceLabel [Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash (currentCost);
			txt_startCost.text = CompanyTextTables.PurchasePriceLabel [Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash (startCost);
			SetIncreasePercentText ();

			ChangeNotice (CompanyTextTables.InvestmentEvents [Localization.CurrentLanguageIndex, Random.Range (0, CompanyTextTables.InvestmentEventCount)]);
			UIManager.Instance.sceneMain.SetText ();
		}
	}
	#endregion

	public void ChangeNotice(string msg) {
		currentNotice = msg;
	}

	/// <summary>
	/// Order matters here: sideIncome is reduced by totalInvestCost before SetInvestCost zeros it,
	/// and cash is paid from currentCost before it is reset to startCost.
	/// </summary>
	public void SellWealth() {
		if (state == 1) {
			state = 2;
			txt_currentCost.gameObject.SetActive (false);
			txt_increasePercent.gameObject.SetActive (false);
			image_invest_lock.gameObject.SetActive (true);

			DataMgr.Instance.main.Skills.totalBonus -= currentCost;
			DataMgr.Instance.main.Skills.baseIncome -= startCost;
			DataMgr.Instance.main.Skills.sideIncome -= totalInvestCost;
			// SetBuff then yields 0 buffs, because state is already 2.
			DataMgr.Instance.main.Skills.investLevels [companyIndex] = 0;

			SetBuff ();
			SetInvestCost ();
			SetInvestText ();

			UIManager.Instance.sceneMain.SetText ();

			DataMgr.Instance.AddCash (currentCost);
			currentCost = startCost;

			image_btn.color = GameConstants.AmberColor;
			image_buy.sprite = UIManager.Instance.sceneMain.buttonSpriteArr [0];
			image_buy.GetComponentInChildren<Text> ().text = CompanyTextTables.PurchaseLabel [Localization.CurrentLanguageIndex];
			// Started on DataMgr, so the wait follows DataMgr's lifetime, not this slot's.
			DataMgr.Instance.StartCoroutine (DoCooling ());
		}
	}

	/// <summary>
	/// The buffs scale linearly: level 5 gives 3.0 per click and 1.5 per second.
	/// </summary>
	public void SetBuff() {
		if (state == 1) {
			tabBuff = DataMgr.Instance.main.Skills.investLevels [companyIndex] * 0.6;
			secondsBuff = DataMgr.Instance.main.Skills.investLevels [companyIndex] * 0.3;
		} else {
			tabBuff = 0;
			secondsBuff = 0;
		}
		DataMgr.Instance.SetTotalBuff ();
	}

	/// <summary>
	/// Up to 1.5× startCost picks a neutral notice, above it a positive one. Below startCost the
	/// formula is negative, so 800 against 1000 shows ▼-20.00%.
	/// </summary>
	private void SetIncreasePercentText() {
		if (currentCost >= startCost) {
			txt_increasePercent.text = "<color=#00C853FF>▲" + ((currentCost / startCost - 1) * 100).ToString ("f2") + "%</color>";
			if (currentCost <= startCost * 1.5) {
				ChangeNotice (CompanyTextTables.NeutralOfficeEvents [Localization.CurrentLanguageIndex, Random.Range (0, CompanyTextTables.NeutralOfficeEventCount)]);
			} else {
				ChangeNotice (CompanyTextTables.PositiveStaffEvents [Localization.CurrentLanguageIndex, Random.Range (0, CompanyTextTables.PositiveStaffMoodCount)]);
			}
		} else {
			txt_increasePercent.text = "<color=red>▼" + ((currentCost / startCost - 1) * 100).ToString ("f2") + "%</color>";
			ChangeNotice (CompanyTextTables.NegativeStaffMoodMessages [Localization.CurrentLanguageIndex, Random.Range (0, CompanyTextTables.StaffMoodMessageCount)]);
		}
	}

	/// <summary>
	/// The remaining time is measured against prevTime on each tick. Starting the coroutine again
	/// gives a fresh 60 seconds.
	/// </summary>
	private IEnumerator DoCooling(string _msg = null) {
		System.DateTime prevTime = UnbiasedTime.Instance.Now();
		System.TimeSpan diff = System.TimeSpan.FromSeconds (COOLTIME - (UnbiasedTime.Instance.Now () - prevTime).TotalSeconds);
		image_cool.gameObject.SetActive (true);
		if (_msg == null) {
			txt_info.text = CompanyTextTables.CompanySaleEvents [Localization.CurrentLanguageIndex, Random.Range (0, CompanyTextTables.SaleEventCount)];
		} else {
			txt_info.text = _msg;
		}

		while (diff.TotalSeconds > 0) {
			diff = System.TimeSpan.FromSeconds (COOLTIME - (UnbiasedTime.Instance.Now () - prevTime).TotalSeconds);
			// Minutes come from the TimeSpan component and seconds from the rounded total modulo
			// 60; 45.3 seconds left shows 00:45.
			txt_time.text = CompanyTextTables.PurchaseWaitTimeLabel [Localization.CurrentLanguageIndex] + (string.Format ("{0:D2}:{1:D2}", diff.Minutes, (int)System.Math.Round (diff.TotalSeconds % 60.0))) + ")";
			yield return waitSec;
		}
		// Only here does the company become buyable again.
		state = 0;
		image_cool.gameObject.SetActive (false);
	}
}
