/*
 * Keeps the game's single DataMgr, its cash, mana and goldmana totals, and the buff and income
 * sums that taps and idle income use. Load reads the three currencies from ObscuredPrefs with
 * first-run defaults and clamps negatives, then lets main, town, option, m_DataFish and Ssah load
 * their own data. Save writes in the same order, then flushes all pending keys. A tap goes from
 * OnTouch to GetTotalCashPerTab, which combines cashPerTab, the tabBuff sum and a fever or boost
 * multiplier. SetCompanyCostData updates each active company's cost and rebuilds the income totals
 * and a coloured ticker string.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;


public partial class DataMgr : MonoBehaviour
{
    /// <summary>
    /// Returns the DataMgr instance, looking it up in the scene when not yet set.
    /// </summary>
    public static DataMgr Instance
    {
        get
        {
            // The instance is found lazily on first access; if no DataMgr exists in the scene,
            // FindObjectOfType yields null and callers get null.
            if (instance == null)
            {
                instance = FindObjectOfType(typeof(DataMgr)) as DataMgr;
            }
            return instance;
        }
    }

    private static DataMgr instance = null;

    /// <summary>
    /// Holds an AdMobState value as an int; 0 corresponds to Mana, the first enum member.
    /// </summary>
    public static int adMobState = 0;

    /// <summary>
    /// The values of adMobState: which reward the AdMob video gives.
    /// </summary>
    public enum AdMobState
    {
        Mana,
        CanPower,
        Farm,
    }

    public delegate void CheckButtonHandler();

    /// <summary>
    /// The empty delegate means UICheckButton() can be invoked without a null check even when
    /// nothing has subscribed.
    /// </summary>
    public static event CheckButtonHandler UICheckButton = delegate { };

    // Sums all tab buffs.
    public void SetTotalTabBuff()
    {
        // Reset before summing so repeated calls don't accumulate; e.g. TabBuffPoint 5 adds 0.05
        // and Wealth.Values[0] of 2 adds 3.0.
        tabBuff = 0;
        for (int i = 0; i < main.Items.Albas.Length; i++)
            if ((int)main.Items.Albas[i].level > 0)
                tabBuff = tabBuff + main.Items.Albas[i].currentTabBuff;

        tabBuff = tabBuff + 0.01 * (int)town.Cafe.TabBuffPoint;
        for (int i = 0; i < main.Skills.companies.Length; i++)
            if (main.Skills.companies[i].state.Equals(1))
                tabBuff = tabBuff + main.Skills.companies[i].tabBuff;
        tabBuff = tabBuff + 0.01 * (double)main.Dolls.CurrentRate;
        tabBuff = tabBuff + 1.5 * (int)main.Wealth.Values[0];
    }

    public void SetTotalBuff()
    {
        // Tab buff is recomputed before the seconds buff.
        SetTotalTabBuff();
        SetTotalSecondsBuff();
    }

    // Sums the cash per second of all owned items.
    public void SetCashPerSeconds()
    {
        // Only Albas with level above zero contribute their currentCashPerSeconds.
        cashPerSeconds = 0d; 
        for (int i = 0; i < main.Items.Albas.Length; i++)
            if ((int)main.Items.Albas[i].level > 0)
                cashPerSeconds = cashPerSeconds + main.Items.Albas[i].currentCashPerSeconds;
    }

    public double LoadDouble(string key, double defaultValue = 0)
    {
        return ObscuredPrefs.GetDouble(key, defaultValue);
    }

    // Assign each object & component.
    private void Assign()
    {
        main.Assign();
        town.Assign();
        option.Assign();
        ads = GetComponent<AdManager>();
        // Needs an object named "admob" in the scene; otherwise GameObject.Find returns null and
        // GetComponent throws.
        admob = GameObject.Find("admob").GetComponent<AdmobAds>();
    }

    public void Load()
    {
        // Defaults 0, 5 and 2 apply only when the key has never been saved.
        this.cash = LoadDouble("cash", 0);
        this.mana = LoadInt("mana", 5);
        this.goldmana = LoadInt("goldmana", 2);

        if (this.cash < 0) this.cash = 0;
        if (this.mana < 0) this.mana = 0;
        if (this.goldmana < 0) this.goldmana = 0;

        main.Load();
        town.Load();
        option.Load();
        m_DataFish.Load();
        Ssah.Load();
    }

    public void Save()
    {
        SaveDouble("cash", this.cash);
        SaveInt("mana", this.mana);
        SaveInt("goldmana", this.goldmana);
        main.Save();
        town.Save();
        option.Save();
        m_DataFish.Save();
        Ssah.Save();
        Localization.Instance.Save();
        // Runs last so keys written by every sub-save above are included in the flush.
        ObscuredPrefs.Save();
    }

    #region InvestCalc
    /// <summary>
    /// Set Company Cost Data.
    /// </summary>
    /// <param name="revision">revision</param>
    private void SetCompanyCostData(bool revision)
    {
        // Totals are rebuilt from scratch each pass, counting only companies whose state is 1.
        main.Skills.baseIncome = 0;
        main.Skills.totalBonus = 0;
        main.Skills.sideIncome = 0;
        cachedLabel = null;

        // The count comes from CompanyCount, so it must not exceed the companies length or the
        // brand name table width.
        for (int i = 0; i < main.Skills.CompanyCount; i++)
        {
            if (main.Skills.companies[i].state.Equals(1))
            {
                // With revision true, costs are recalculated with zero growth; otherwise the
                // current growthRate is applied and a new one drawn for the next active company.
                if (revision)
                    main.Skills.companies[i].AddCost(0);
                else
                {
                    main.Skills.companies[i].AddCost(main.Skills.growthRate);
                    // Integer Random.Range(-3, 10) gives -3..9, so the rate spans -243*0.000002 =
                    // -0.000486 up to 729*0.000002 = 0.001458.
                    main.Skills.growthRate = UnityEngine.Random.Range(-3, 10) * UnityEngine.Random.Range(-3, 10) * UnityEngine.Random.Range(-3, 10) * 0.000002;
                }

                if (costThreshold < 0)
                {
                    main.Skills.companies[i].ChangeIncreaseValue();
                }

                main.Skills.totalBonus += (double)main.Skills.companies[i].currentCost;
                main.Skills.sideIncome += (double)main.Skills.companies[i].totalInvestCost;
                main.Skills.baseIncome += (double)main.Skills.companies[i].startCost;

                // cachedLabel starts null; C# concatenation treats null as empty, so the first
                // company begins the string. BrandNames is indexed by language, then company.
                cachedLabel = cachedLabel + "  <color=yellow>" + CompanyTextTables.BrandNames[Localization.CurrentLanguageIndex, i].ToString() + "</color>" +
                     " " + main.Skills.companies[i].txt_increasePercent.text +
                     " " + main.Skills.companies[i].currentNotice;

                UIManager.Instance.sceneMain.SetText();
            }
        }
    }
    #endregion

    [System.Diagnostics.DebuggerHidden]
    private IEnumerator IncreaseNormalWealthCost()
    {
        // Returns the routine object without running it; the routine reaches this DataMgr through
        // Owner.
        CostUpdateRoutine routine = new CostUpdateRoutine();
        routine.Owner = this;
        return routine;
    }

    public void AddCashByCashPerTab()
    {
        AddCash(GetTotalCashPerTab());
        SoundMgr.Instance.PlayEffect(AchievementKind.cash);
        UIManager.Instance.SetClickPerTabText();
    }

    public void OnTouch(Vector2 pos)
    {
        // The touch position is not used; every touch counts as one tap.
        AddCashByCashPerTab();
        UICheckButton();
        UIManager.Instance.sceneMain.fever.AddFeverNumber();
    }

    public void SaveCashAndBeggar()
    {
        // Writes only cash and main.Progress.
        SaveDouble("cash", this.cash);
        main.Progress.Save();
    }

    /// <summary>
    /// Cash earned by one tap, including buffs and fever / boost multipliers.
    /// </summary>
    public double GetTotalCashPerTab()
    {
        // Example: cashPerTab 10, tabBuff 0.5, fever with small boost and group dance gives (10 +
        // 5) * 20 = 300. If fever is null the multiplier stays 1.
        cashPerTabMultiplier = 1d;
        if (UIManager.Instance.sceneMain.fever != null)
        {
            if (UIManager.Instance.sceneMain.fever.isFever)
            {
                if (UIManager.Instance.sceneMain.onBoostCashPerTab)
                {
                    if (UIManager.Instance.sceneMain.onBigBoostCashPerTab)
                        cashPerTabMultiplier = main.Lottery.IsBuyGroupDance ? 200d : 120d;
                    else
                        cashPerTabMultiplier = main.Lottery.IsBuyGroupDance ? 20d : 12d;
                }
                else
                    cashPerTabMultiplier = main.Lottery.IsBuyGroupDance ? 2d : 1.2d;
            }
            else if (UIManager.Instance.sceneMain.onBoostCashPerTab)
            {
                // Outside fever, a boost gives 10x, or 100x when the big boost is on.
                cashPerTabMultiplier = UIManager.Instance.sceneMain.onBigBoostCashPerTab ? 100d : 10d;
            }
        }
        return ((double)cashPerTab + (double)cashPerTab * (double)tabBuff) * cashPerTabMultiplier;
    }

    /// <summary>
    /// Change Company Invest Data.
    /// </summary>
    [System.Diagnostics.DebuggerHidden]
    private IEnumerator ChangeCompanyWealthCost()
    {
        CompanyCostRoutine routine = new CompanyCostRoutine();
        routine.Owner = this;
        return routine;
    }
}
