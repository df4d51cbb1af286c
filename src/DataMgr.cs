/*
 * Holds the player's currencies (cash, mana, goldmana), income rates and buffs, plus the save-data
 * objects, and turns them into per-tap, per-second and offline income. Init must run first: it
 * sets the static instance and then calls Assign, Load and InitData in that order. OnEnable
 * subscribes to screen touches and starts the periodic coroutines. Each coroutine is a small
 * OwnedRoutine subclass that runs the manager's own loop method, such as WhatIsNow or IESave. Cash
 * changes only refresh the UI, while mana and goldmana changes also call Save at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine.SceneManagement;

public partial class DataMgr : MonoBehaviour
{
    public ObscuredDouble cashPerTab = 1;
    public ObscuredDouble cashPerSeconds = 1;

    public ObscuredDouble cash;
    public ObscuredInt mana;
    public ObscuredInt goldmana;

    public ObscuredDouble tabBuff = 0;
    public ObscuredDouble secondsBuff = 0;

    public GameSaveData main = new GameSaveData();
    public TownSaveData town = new TownSaveData();
    public SaveData2 option = new SaveData2();
    public SaveData3 Ssah = new SaveData3();

    double cachedCashByRemainTime;
    double pendingAmount;
    double costThreshold;
    /// <summary>
    /// Reset to 1 on every GetTotalCashPerSeconds call and then raised by the boosts; it scales
    /// per-second income, not tap income.
    /// </summary>
    double cashPerTabMultiplier = 1;

    WaitForSeconds twoSecondDelay = new WaitForSeconds(2f);
    WaitForSeconds oneMinuteDelay = new WaitForSeconds(60f);
    WaitForSeconds fifthSecondDelay = new WaitForSeconds(0.2f);
    WaitForSeconds oneSecondDelay = new WaitForSeconds(1f);
    WaitForSeconds tickDelay = new WaitForSeconds(1f);

    public FishInventory m_DataFish = new FishInventory();

    public AdManager ads;
    public AdmobAds admob;

    string cachedLabel;

    public void Init()
    {
        instance = this;

        // The order matters: data must be loaded before InitData copies saved values such as the
        // character's cash per tap into the rates.
        Assign();
        Load();
        InitData();
    }

    private void OnEnable()
    {
        InputMgr.TouchScreen += OnTouch;
        // This runs before the coroutines start, so their loops see the company cost data already
        // set.
        SetCompanyCostData(true);
        StartCoroutine(IncreaseNormalWealthCost());
        StartCoroutine(ChangeCompanyWealthCost());
        StartCoroutine(IncreaseCashPerSeconds());
        StartCoroutine(AutoSave());
        StartCoroutine(AddInterestRate());
        StartCoroutine(IncreaseTax());
        StartCoroutine(CashCheck());
    }

    private void OnDisable()
    {
        InputMgr.TouchScreen -= OnTouch;
    }

    public void Execute()
    {
    }

    public void ResetAll()
    {
        // This wipes every stored key, and reloading scene 0 makes the game start again from empty
        // saves.
        ObscuredPrefs.DeleteAll();
        SceneManager.LoadScene(0);
    }

    public double GetTabBuff()
    {
        // This returns the buff as a whole percentage; for example, a tabBuff of 0.347 gives 35.
        return Math.Round(tabBuff * 100);
    }

    public int LoadInt(string key, int defValue = 0)
    {
        return ObscuredPrefs.GetInt(key, defValue);
    }

    public void SaveInt(string key, int val)
    {
        ObscuredPrefs.SetInt(key, val);
    }

    public bool LoadBool(string key, bool defValue = false)
    {
        return ObscuredPrefs.GetBool(key, defValue);
    }

    public void SaveBool(string key, bool val)
    {
        ObscuredPrefs.SetBool(key, val);
    }

    public void InitData()
    {
        main.Init();
        town.Init();
        option.Init();

        SetCashPerTab((double)main.Progress.Character.currentCashPerTab);
        SetCashPerSeconds();

        SetTotalBuff();
        town.Cafe.CheckBug();
    }

    private IEnumerator IncreaseCashPerSeconds()
    {
        CashPerSecondsState routine = new CashPerSecondsState();
        routine.Owner = this;
        return routine;
    }

    public void SetCashPerTab(double val)
    {
        cashPerTab = val;
    }

    public void SaveCashAndAlba()
    {
        SaveDouble("cash", cash);
        main.Items.Save();
    }

    public double GetCashPerTabNotItem()
    {
        // This is cashPerTab × (1 + tabBuff); for example, 4 with a tabBuff of 0.25 gives 5.
        double rtn = (cashPerTab + (cashPerTab * tabBuff));
        return rtn;
    }

    public void AddCashByAutoTab()
    {
        AddCash(GetTotalCashPerTab());
        UIManager.Instance.SetClickPerTabText();
    }

    public void AddCash(double val)
    {
        cash += val;
        UIManager.Instance.SetText();
    }

    public void SubtractCash(double val)
    {
        cash -= val;
        UIManager.Instance.SetText();
    }

    public void AddMana(int val)
    {
        mana += val;
        UIManager.Instance.sceneMain.SetText();
        // The shown count is followed by a unit suffix chosen by the current language index.
        UIManager.Instance.sceneTown.txt_mana.text = mana + UnitSuffixes.SpacedUnitCounterSuffixes[Localization.CurrentLanguageIndex];
        Save();
    }

    public void SubtractMana(int val)
    {
        mana -= val;
        UIManager.Instance.sceneMain.SetText();
        UIManager.Instance.sceneTown.txt_mana.text = mana + UnitSuffixes.SpacedUnitCounterSuffixes[Localization.CurrentLanguageIndex];
        Save();
    }

    public void AddGoldmana(int val)
    {
        goldmana = goldmana + val;
        UIManager.Instance.sceneMain.SetText();
        Save();
    }

    public void SubtractGoldmana(int val)
    {
        goldmana = goldmana - val;
        UIManager.Instance.sceneMain.SetText();
        Save();
    }

    public double GetSecondsBuff()
    {
        return Math.Round(secondsBuff * 100);
    }

    public double GetTotalCashPerSeconds()
    {
        cashPerTabMultiplier = 1;
        // The big boost is checked only while the normal boost is on, and it replaces ×10 with
        // ×100 rather than stacking.
        if (UIManager.Instance.sceneMain.onBoostCashPerSeconds)
        {
            if (UIManager.Instance.sceneMain.onBigBoostCashPerSeconds)
                cashPerTabMultiplier = 100;
            else
                cashPerTabMultiplier = 10;
        }

        // For example, a cashPerSeconds of 10 with a secondsBuff of 0.5 gives 15, or 1500 under
        // the big boost.
        double rtn = (cashPerSeconds + (cashPerSeconds * secondsBuff)) * cashPerTabMultiplier;
        return rtn;
    }

    public double GetCashPerSecondsNotItem()
    {
        double rtn = cashPerSeconds + (cashPerSeconds * secondsBuff);
        return rtn;
    }

    public double GetRewardBuff()
    {
        // This adds RewardBuffPoint to ((v − 1) × 25 + 50) × v, where v is Wealth.Values[1]; v = 0
        // adds 0, v = 1 adds 50 and v = 2 adds 150.
        double rtn = town.Cafe.RewardBuffPoint + (((main.Wealth.Values[1] - 1) * 25d) + 50d) * main.Wealth.Values[1];
        return rtn;
    }

    public void AddCashByCashPerSeconds()
    {
        // Each call adds a fifth of the boosted per-second income, so five calls add one second's
        // worth.
        AddCash(GetTotalCashPerSeconds() * 0.2);
    }

    public double CashByRemainTime()
    {
        // The remaining time is measured in seconds and is capped below at one day (86400).
        double rtn = option.GetRemainValue();

        if (rtn <= 86400)
        {
            // With no boost, the income is cashPerSeconds × seconds × 5%, scaled by (100 +
            // RewardBuffPoint + 50 × Wealth.Values[1]) / 100. For example, 10/s over 3600 s with
            // no buffs gives 1800. The result is also kept in cachedCashByRemainTime.
            cachedCashByRemainTime = (cashPerSeconds * rtn) * 0.05 * (((Instance.town.Cafe.RewardBuffPoint + 100 + (instance.main.Wealth.Values[1] * 50)) * 0.01));
            return cachedCashByRemainTime;
        }
        else
        {
            // This applies the same formula with the seconds clamped to 86400, so offline income
            // stops growing after one day.
            cachedCashByRemainTime = (cashPerSeconds * 86400) * 0.05 * (((Instance.town.Cafe.RewardBuffPoint + 100 + (instance.main.Wealth.Values[1] * 50)) * 0.01));
            return cachedCashByRemainTime;
        }
    }

    IEnumerator AddInterestRate()
    {
        TimedRoutineState routine = new TimedRoutineState();
        routine.Owner = this;
        return routine;
    }

    IEnumerator IncreaseTax()
    {
        CashWatchIterator routine = new CashWatchIterator();
        routine.Owner = this;
        return routine;
    }

    public bool CheckHaveFish()
    {
        // The loop returns true at the first fish whose saved count is above zero; an empty name
        // list gives false.
        for (int i = 0; i < m_DataFish.FishNames.Length; i++)
        {
            if (LoadInt(m_DataFish.FishNames[i]) > 0)
                return true;
        }

        return false;
    }

    private System.Collections.IEnumerator AutoSave()
    {
        AutoSaveState routine = new AutoSaveState();
        routine.Owner = this;
        return routine;
    }

    IEnumerator CashCheck()
    {
        CashCheckState routine = new CashCheckState();
        routine.Owner = this;
        return routine;
    }

    public void SaveDouble(string key, double val)
    {
        ObscuredPrefs.SetDouble(key, val);
    }

    public static event CheckButtonHandler CheckButtonPressed
    {
        add
        {
            // The add is lock-free: it builds the combined delegate from the value it read, then
            // swaps it in only if the field still holds that value, and retries otherwise.
            CheckButtonHandler current = UICheckButton;
            CheckButtonHandler previous;
            do
            {
                previous = current;
                current = System.Threading.Interlocked.CompareExchange(ref UICheckButton, (CheckButtonHandler)Delegate.Combine(previous, value), previous);
            }
            while (current != previous);
        }
        remove
        {
            CheckButtonHandler current = UICheckButton;
            CheckButtonHandler previous;
            do
            {
                previous = current;
                // The remove uses the same retry loop, so a concurrent add or remove cannot be
                // lost.
                current = System.Threading.Interlocked.CompareExchange(ref UICheckButton, (CheckButtonHandler)Delegate.Remove(previous, value), previous);
            }
            while (current != previous);
        }
    }

    /// <summary>
    /// The iterator that each start-up wrapper hands to StartCoroutine. It reaches this manager
    /// through Owner and runs, step by step, the routine body that Body returns.
    /// </summary>
    abstract class OwnedRoutine : IEnumerator
    {
        /// <summary>
        /// This must be assigned before the first MoveNext, because Body reads Owner when it builds
        /// the loop.
        /// </summary>
        public DataMgr Owner;
        IEnumerator body;

        protected abstract IEnumerator Body();

        public object Current
        {
            // Current is null until the first MoveNext has created the body.
            get { return body == null ? null : body.Current; }
        }

        public bool MoveNext()
        {
            // The body is created lazily on the first step, so creating the wrapper runs none of
            // the loop's code.
            if (body == null)
                body = Body();
            return body.MoveNext();
        }

        public void Reset()
        {
            // Dropping the body makes the next MoveNext start a fresh run of Body from its
            // beginning.
            body = null;
        }
    }

    class CashPerSecondsState : OwnedRoutine
    {
        protected override IEnumerator Body() { return Owner.WhatIsNow(); }
    }

    class TimedRoutineState : OwnedRoutine
    {
        protected override IEnumerator Body() { return Owner.TimeTickClearPass(); }
    }

    class CashWatchIterator : OwnedRoutine
    {
        protected override IEnumerator Body() { return Owner.TimeTickDonut(); }
    }

    class AutoSaveState : OwnedRoutine
    {
        protected override IEnumerator Body() { return Owner.IESave(); }
    }

    class CashCheckState : OwnedRoutine
    {
        protected override IEnumerator Body() { return Owner.CheckPurchaseCoroutine(); }
    }

    class CostUpdateRoutine : OwnedRoutine
    {
        protected override IEnumerator Body() { return Owner.WealthCostLoop(); }
    }

    class CompanyCostRoutine : OwnedRoutine
    {
        protected override IEnumerator Body() { return Owner.CompanyCostLoop(); }
    }
}
