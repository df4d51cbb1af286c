/*
 * Binds ten company components from the company scroll list and persists each one's state, current
 * cost and invest level. Assign must run before Load, Save or the cost totals, because it creates
 * both arrays and fills the company slots. Load reads the stored values into each company and the
 * investLevels array, then initialises each company with its index.
 */
using UnityEngine;

public class WealthCompanyManager : ObscuredPrefsStorage
{
	private Transform companyListParent;

	public WealthCompany[] companies;

	public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[] investLevels;

	public double baseIncome;

	public double totalBonus;

	public double sideIncome;

	public CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble growthRate = 0.0001;

	public readonly int CompanyCount = 10;

	public override void Assign()
	{
		companyListParent = UIManager.Instance.transform.Find("sceneMain").Find("menuParent").Find("company").Find("scroll");
		companies = new WealthCompany[CompanyCount];
		investLevels = new CodeStage.AntiCheat.ObscuredTypes.ObscuredInt[CompanyCount];
		for (int i = 0; i < companies.Length; i++) {
			// Child i + 1 is used, so the scroll's first child is skipped and at least eleven
			// children are needed.
			companies[i] = companyListParent.GetChild(i + 1).GetComponent<WealthCompany>();
		}
	}

	public override void Init()
	{

	}

	public double GetTotalCompanyStartCost()
	{
		double ret = 0;
		for (int i = 0; i < companies.Length; i++) {
			// Only companies whose state is 1 count toward the sum; a company with no saved data
			// loads with state 0.
			if (companies[i].state == 1) {
				ret += companies[i].startCost;
			}
		}
		return ret;
	}

	public double GetTotalComanyCurrnetCost()
	{
		double ret = 0;
		for (int i = 0; i < companies.Length; i++) {
			if (companies[i].state == 1) {
				ret += companies[i].currentCost;
			}
		}
		return ret;
	}

	public override void Load()
	{
		for (int i = 0; i < CompanyCount; i++) {
			companies[i].state = LoadInt("wealthCompanyState" + i, 0);
			companies[i].currentCost = LoadDouble("wealthCompanyCurrentCost" + i, 0);
			investLevels[i] = LoadInt("investLevel" + i, 0);

			// Init runs only after that company's state and cost have been loaded.
			companies[i].Init(i);
		}
	}

	public override void Save()
	{
		for (int i = 0; i < CompanyCount; i++) {
			// The keys must match Load's names exactly, with the index as the suffix, such as
			// "investLevel3".
			SaveInt("wealthCompanyState" + i, companies[i].state);
			SaveDouble("wealthCompanyCurrentCost" + i, companies[i].currentCost);
			SaveInt("investLevel" + i, investLevels[i]);
		}
	}
}
