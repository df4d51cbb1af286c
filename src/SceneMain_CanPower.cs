/*
 * Runs an upgrade screen where watching an ad gives a chance to level up one of two skill entries.
 * A click sets a lock, asks one of two ad providers to show an ad, and records which button was
 * pressed. While the screen is enabled, AdManager events call back into the finish or failure
 * handler. The finish handler rolls against a fail streak, levels the chosen entry on success,
 * refreshes the texts and saves. Init has to run before SetButton and SetText, because it looks up
 * every child they use.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class SceneMain_CanPower : BaseUI
{
    /// <summary>
    /// The failure branch is taken only while failCount is at most 5, so at most six failures come
    /// in a row and the seventh attempt always succeeds.
    /// </summary>
    private readonly int maxFailCount = 5;
    private Transform currentCanTransform;
    private Transform buttonParent;

    private Text txt_currentInfo;

    public CanPowerSkill[] canPowerArr;

    private Button btn_adsForUpgrade1;
    private Button btn_adsForUpgrade2;
    private Button btn_goMain;

    Text txt_mana;
    Text txt_goldMana;
    Text txt_stat;

    [SerializeField] Text txt_title;
    [SerializeField] Text txt_info;
    [SerializeField] Text txt_adsUpgrade1;
    [SerializeField] Text txt_adsUpgrade2;

    public bool adsCheck;
    /// <summary>
    /// Set to 0 or 1 by the click handlers; it decides which canPowerArr entry levels up when the
    /// ad finishes.
    /// </summary>
    public int pressButtonNumber = 0;
    /// <summary>
    /// Static, so the fail streak is shared by every instance and carries over when the screen is
    /// disabled and enabled again.
    /// </summary>
    private static int failCount = 0;

    void LocalizationText()
    {
        txt_title.text = CanUpgradeTexts.CanUpgradeTitles[Localization.CurrentLanguageIndex];
        txt_info.text = CanUpgradeTexts.CanUpgradeDescriptions[Localization.CurrentLanguageIndex];
        txt_adsUpgrade1.text = CanUpgradeTexts.VideoReinforceButtons[Localization.CurrentLanguageIndex];
        txt_adsUpgrade2.text = CanUpgradeTexts.VideoReinforceButtons[Localization.CurrentLanguageIndex];
    }

    public void ShowAds()
    {
        // This local hides the field of the same name; the field is only cleared below when no ad is shown.
        var adsCheck = Advertisement.IsReady();

        if (!UIManager.Instance.sceneMain.onItem &&
            !UIManager.Instance.sceneMain.onSkill &&
            adsCheck == true)
        {
            DataMgr.Instance.ads.ShowAd();
        }

        // Used when Advertisement.IsReady reports no ad ready; adMobState is set before the AdMob
        // call.
        if (!UIManager.Instance.sceneMain.onItem &&
            !UIManager.Instance.sceneMain.onSkill &&
            adsCheck == false)
        {
            DataMgr.adMobState = 1;
            DataMgr.Instance.admob.ShowAd();
        }

        // With an item or skill active in the main scene no ad is shown, so the lock set by the
        // click is released here. Otherwise it stays set until a finish or failure callback.
        if (UIManager.Instance.sceneMain.onItem || UIManager.Instance.sceneMain.onSkill)
        {
            this.adsCheck = false;
        }
    }

    public void FinishedAdsCanPower()
    {
        adsCheck = false;

        // Random Logic

        int ran = Random.Range(0, 100);

        // Random.Range with ints returns 0 to 99, so 34 to 99 fail. That gives a 34 in 100 chance
        // of success per attempt until the streak cap forces a success.
        if (ran > 33 && failCount <= maxFailCount)
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite,
                    CanUpgradeTexts.ReinforcementFailureMessages[Localization.CurrentLanguageIndex]);
            failCount++;
        }
        else
        {
            failCount = 0;

            switch (pressButtonNumber)
            {
                case 0:
                    canPowerArr[0].LevelUp();
                    break;
                case 1:
                    canPowerArr[1].LevelUp();
                    break;
            }

            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite,
                              CanUpgradeTexts.ReinforcementSuccessMessages[Localization.CurrentLanguageIndex]);

            SetText();
        }

        // Runs after both outcomes, so a gained level is persisted.
        DataMgr.Instance.Save();
    }

    private void Start()
    {
        LocalizationText();
    }

    private void OnEnable()
    {
        // Removing before adding keeps exactly one subscription even if OnEnable runs again
        // without OnDisable in between. Removing a handler that is not subscribed does nothing.
        AdManager.FinishedCanPower -= FinishedAdsCanPower;
        AdManager.Failed -= failedAds;

        AdManager.FinishedCanPower += FinishedAdsCanPower;
        AdManager.Failed += failedAds;

        adsCheck = false;
    }

    private void OnClickAdsUpgrade1()
    {
        // Blocks a second ad while one is in progress. The lock is cleared on finish, on failure,
        // when no ad is shown, and on enable or disable. Clicks do nothing once the value is above 5000.
        if (!adsCheck &&
            DataMgr.Instance.main.Dolls.CashPerTabLevel <= 5000)
        {
            // The lock is set before ShowAds because ShowAds may clear it again when no ad can be
            // shown.
            adsCheck = true;
            ShowAds();
            pressButtonNumber = 0;
        }
    }

    private void OnClickAdsUpgrade2()
    {
        if (!adsCheck &&
            DataMgr.Instance.main.Dolls.CashPerSecondsLevel <= 5000)
        {
            adsCheck = true;
            ShowAds();
            pressButtonNumber = 1;
        }
    }

    private void OnDisable()
    {
        // Unsubscribing keeps a hidden screen from reacting to ad results meant for other screens.
        AdManager.FinishedCanPower -= FinishedAdsCanPower;
        AdManager.Failed -= failedAds;
        adsCheck = false;
    }

    public override void SetButton()
    {
        btn_adsForUpgrade1.onClick.AddListener(OnClickAdsUpgrade1);

        btn_adsForUpgrade2.onClick.AddListener(OnClickAdsUpgrade2);

        // Each skill entry wires its own buttons.
        for (int i = 0; i < canPowerArr.Length; i++)
            canPowerArr[i].SetButton();

        btn_goMain.onClick.AddListener(() =>
        {
            UIManager.Instance.sceneMain.ChangeMenu(UnlockCategory.main);
        });
    }

    public override void Init()
    {
        // Lookups go by child name. A missing child makes Find return null, and the following
        // GetComponent call then throws.
        currentCanTransform = transform.Find("currentCan").GetComponent<Transform>();
        buttonParent = transform.Find("buttonParent").GetComponent<Transform>();
        txt_currentInfo = currentCanTransform.Find("txt_info").GetComponent<Text>();

        btn_goMain = transform.Find("topBar").Find("btn_goMain").GetComponent<Button>();

        txt_mana = transform.Find("txt_mana").GetComponent<Text>();
        txt_goldMana = transform.Find("txt_goldMana").GetComponent<Text>();
        txt_stat = transform.Find("txt_stat").GetComponent<Text>();

        canPowerArr = new CanPowerSkill[2];
        for (int i = 0; i < canPowerArr.Length; i++)
        {
            // The first two children of buttonParent must carry CanPowerSkill. Their order decides
            // which entry pressButtonNumber 0 and 1 level up.
            canPowerArr[i] = buttonParent.GetChild(i).GetComponent<CanPowerSkill>();
            canPowerArr[i].Init();
        }

        btn_adsForUpgrade1 = buttonParent.transform.Find("btn_adsForUpgrade1").GetComponent<Button>();
        btn_adsForUpgrade2 = buttonParent.transform.Find("btn_adsForUpgrade2").GetComponent<Button>();
    }

    /// <summary>
    /// Called through AdManager.Failed; it releases the click lock so another attempt can start.
    /// </summary>
    public void failedAds()
    {
        // Failed Ads
        adsCheck = false;
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite,
                                              MainMessages.AdViewFailedMessages[Localization.CurrentLanguageIndex]);
    }

    /// <summary>
    /// Rebuilds every label from DataMgr and refreshes each skill entry; it is called after a
    /// successful upgrade.
    /// </summary>
    public override void SetText()
    {
        // Upgrade Info image Info
        txt_currentInfo.text = CanUpgradeTexts.CurrentCanStatsTexts[Localization.CurrentLanguageIndex] + DataMgr.Instance.main.Dolls.CurrentRate + CanUpgradeTexts.TotalSecBuffTexts[Localization.CurrentLanguageIndex] + DataMgr.Instance.main.Dolls.TargetRate + "%";

        for (int i = 0; i < canPowerArr.Length; i++)
        {
            canPowerArr[i].SetText();
        }

        // Main Info Text
        txt_mana.text = ManaLabels.ManaPrefixLabels[Localization.CurrentLanguageIndex] + " <color=yellow>" + DataMgr.Instance.mana + "</color>";
        txt_goldMana.text = ManaLabels.GoldenManaPrefixLabels[Localization.CurrentLanguageIndex] + " <color=yellow>" + DataMgr.Instance.goldmana + "</color>";
        // Each pair shows the current value, then the total after buffs, for cash per tap and cash
        // per second, followed by both buff percentages.
        txt_stat.text = CanUpgradeTexts.BossBeggarCapacityTexts[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash((double)DataMgr.Instance.main.Progress.Character.currentCashPerTab) + " > " + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.GetTotalCashPerTab()) + CanUpgradeTexts.GoldPerSecondTexts[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash((double)DataMgr.Instance.cashPerSeconds) + " > " + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.GetTotalCashPerSeconds()) + CanUpgradeTexts.ClickBuffTexts[Localization.CurrentLanguageIndex] + DataMgr.Instance.GetTabBuff() + "%" + CanUpgradeTexts.SecondBuffTexts[Localization.CurrentLanguageIndex] + DataMgr.Instance.GetSecondsBuff() + "%</color>";
    }
}
