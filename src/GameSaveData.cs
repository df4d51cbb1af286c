/*
 * Stores and restores the game's state as key-value pairs through inherited typed save/load
 * helpers, and forwards each lifecycle call (Init, Assign, Save, Load) to nine sub-stores in one
 * fixed order. It also persists its own flags, scores, sale-event data, the jagged cartoon-unlock
 * grid owned by CartoonMgr and the kids object's position. EventPurchaseArray is allocated only in
 * Load, so Load must run before Save or SaveSaleEvent. EnforcementQuit is read by Load but written
 * only by MultiSave.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class GameSaveData : ObscuredPrefsStorage
{

    public BeggarPersistence Progress = new BeggarPersistence();
    public AlbaSlotManager Items = new AlbaSlotManager();
    public WealthManager Shop = new WealthManager();
    public GameSettings Boosters = new GameSettings();
    public WealthCompanyManager Skills = new WealthCompanyManager();
    public CountryTaxTracker Donations = new CountryTaxTracker();
    public SaveData Dolls = new SaveData();
    public SlotSaveData Wealth = new SlotSaveData();
    public AlbaDanceManager Lottery = new AlbaDanceManager();

    public bool IntroActive;
    /// <summary>
    /// These obscured values are cast to int before being handed to SaveInt, and plain ints from
    /// LoadInt are assigned back to them.
    /// </summary>
    public ObscuredInt WinPoint;
    public ObscuredInt LosePoint;
    public ObscuredInt DrawPoint;
    public ObscuredBool EnforcementQuit;
        
    public bool FirstPurchase;
    public DateTime StartTime;
    public int[] EventPurchaseArray;
    public DateTime EventTime;
    public int EventNum;

    public DateTime StartTimeValue { get { return StartTime; } }

    public bool ShowQuickItem;
    /// <summary>
    /// Per-item keys are built by appending indices: grid cell [2][3] uses "isUnlockCartoon2_3",
    /// and purchase slot 0 uses "eventPurchaseArray0".
    /// </summary>
    const string UnlockCartoonKey = "isUnlockCartoon";
    const string IntroActiveKey = "introActive";
    const string FirstPurchaseKey = "firstPurchase";
    const string StartTimeKey = "startTime";
    const string EventPurchaseArrayKey = "eventPurchaseArray";
    const string EventTimeKey = "eventTime";
    const string EventNumKey = "eventNum";
    const string WinPointKey = "winPoint";
    const string LosePointKey = "losePoint";
    const string DrawPointKey = "drawPoint";
    const string EnforcementQuitKey = "enforcementQuit";
    const string KidsPosXKey = "kidsPosX";
    const string KidsPosYKey = "kidsPosY";
    const string ShowQuickItemKey = "showQuickItem";
    public override void Save()
    {
        Progress.Save ();
        Items.Save ();
        Shop.Save ();
        Boosters.Save ();
        Skills.Save ();
        Donations.Save ();
        Dolls.Save ();
        Wealth.Save ();
        Lottery.Save ();

        // These two helpers are public so event data can also be written on its own.
        // SaleEvent1Save writes FirstPurchase a second time under the same key as the line further
        // down, with the same value.
        SaleEvent1Save();
        SaveSaleEvent();

        // Each row's own length bounds the inner loop, so rows may differ in size. Load walks the
        // same shape, so keys only match while the grid keeps its dimensions.
        for (var i = 0; i < CartoonMgr.Instance.isUnlockCartoonArr.Length; i++) 
        {
            for (var j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr [i].Length; j++) 
            {
                SaveBool (UnlockCartoonKey + i + "_" + j, CartoonMgr.Instance.isUnlockCartoonArr [i] [j]);
            }
        }

        SaveBool(IntroActiveKey, IntroActive);
        SaveBool(FirstPurchaseKey, FirstPurchase);
        SaveInt(WinPointKey, (int)WinPoint);
        SaveInt(LosePointKey, (int)LosePoint);
        SaveInt(DrawPointKey, (int)DrawPoint);
        // Save reaches the kids object through sceneMain.kids, while Load finds it by the child
        // path sceneMain/gameScreenParent/kids, so renaming those objects affects loading only.
        SaveFloat(KidsPosXKey, UIManager.Instance.sceneMain.kids.currentPosition.x);
        SaveFloat(KidsPosYKey, UIManager.Instance.sceneMain.kids.currentPosition.y);
        SaveBool(ShowQuickItemKey, ShowQuickItem);
    }

    public override void Load()
    {
        Progress.Load ();
        Items.Load ();
        Shop.Load ();
        Boosters.Load ();
        Skills.Load ();
        Donations.Load ();
        Dolls.Load ();
        Wealth.Load ();
        Lottery.Load ();

        for (var i = 0; i < CartoonMgr.Instance.isUnlockCartoonArr.Length; i++)
        {
            for (var j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr [i].Length; j++) 
            {
                CartoonMgr.Instance.isUnlockCartoonArr [i] [j] = LoadBool(UnlockCartoonKey + i + "_" + j, false);
            }
        }

        IntroActive = LoadBool(IntroActiveKey, false);
        FirstPurchase = LoadBool (FirstPurchaseKey, false);
        // With no stored value, the default is the current unbiased time in the same "yyyy/MM/dd
        // HH:mm:ss" form, so StartTime starts at first load. Parsing uses the ko-KR culture
        // although saving uses the invariant one.
        StartTime = DateTime.Parse (LoadString (StartTimeKey, UnbiasedTime.Instance.Now().ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));
        // The array always has seven slots, so SaveSaleEvent writes keys 0 through 6. A slot with
        // no saved value becomes 0.
        EventPurchaseArray = new int[7];
        for (int i = 0; i < EventPurchaseArray.Length; i++) 
        {
            EventPurchaseArray [i] = LoadInt (EventPurchaseArrayKey + i, 0);
        }
        EventTime = DateTime.Parse (LoadString (EventTimeKey, UnbiasedTime.Instance.Now().ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));        
        // -1 is the value when no event number was ever saved.
        EventNum = LoadInt (EventNumKey, -1);        
        WinPoint = LoadInt (WinPointKey, 0);
        LosePoint = LoadInt (LosePointKey, 0);
        DrawPoint = LoadInt (DrawPointKey, 0);

        EnforcementQuit = LoadBool (EnforcementQuitKey, false);
        UIManager.Instance.transform.Find ("sceneMain").Find ("gameScreenParent").Find ("kids").GetComponent<Kids>().currentPosition.x = LoadFloat(KidsPosXKey, 0);
        // Without saved values the kids start at (0, 267.5).
        UIManager.Instance.transform.Find ("sceneMain").Find ("gameScreenParent").Find ("kids").GetComponent<Kids>().currentPosition.y = LoadFloat(KidsPosYKey, 267.5f);
        ShowQuickItem = LoadBool (ShowQuickItemKey, false);
    }

    public void SaleEvent1Save()
    {
        SaveBool (FirstPurchaseKey, FirstPurchase);
        SaveString (StartTimeKey, StartTime.ToString ("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
    }

    public void SaveSaleEvent()
    {
        for (var i = 0; i < EventPurchaseArray.Length; i++) 
        {
            SaveInt (EventPurchaseArrayKey + i, EventPurchaseArray [i]);        
        }
        SaveString (EventTimeKey, EventTime.ToString ("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
        SaveInt (EventNumKey, EventNum);  
    }

    /// <summary>
    /// Save never writes EnforcementQuit, so its stored value changes only when this method is
    /// called.
    /// </summary>
    public void MultiSave()
    {
        SaveBool (EnforcementQuitKey, (bool)EnforcementQuit);
    }

    /// <summary>
    /// Init and Assign only forward to the sub-stores, in the same order as Save and Load.
    /// </summary>
    public override void Init()
    {
        Progress.Init ();
        Items.Init ();
        Shop.Init ();
        Boosters.Init ();
        Skills.Init ();
        Donations.Init ();
        Dolls.Init ();
        Wealth.Init ();
        Lottery.Init ();
    }

    public override void Assign()
    {
        Progress.Assign ();
        Items.Assign ();
        Shop.Assign ();
        Boosters.Assign ();
        Skills.Assign ();
        Donations.Assign ();
        Dolls.Assign ();
        Wealth.Assign ();
        Lottery.Assign ();
    }
}
