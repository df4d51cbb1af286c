/*
 * Drives one upgrade button for a Beggar. Init finds the child Text fields and the button's own
 * Image by path and then draws them. LevelUp and CheckCanLevelUp compare DataMgr.Instance.cash
 * with beggar.currentCost. SetText formats figures from the beggar and from DataMgr using labels
 * picked by Localization.CurrentLanguageIndex. Init must run before the other methods, because the
 * UI fields stay null until it does.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;

public class BtnBeggar : BaseUI
{
    /// <summary>
    /// Must be assigned before Init, since SetText reads it at once.
    /// </summary>
    public Beggar beggar;
    private Image imgUpgradePrice;              // 업그레이드 버튼 배경
    private Text txtName;                       // 거지 이름
    private Text txtLevel;                      // 거지 레벨
    private Text txtCost;                       // 레벨업 비용
    private Text txtRewardCashPerTab;           // 업그레이드시 획득 재화량
    private Text txtCurrentCashPerTab;          // 현재 재화량
    private Text txtChangeCashPerTab;           // 증가량/총합
    private Text txtChangeCashPerSeconds;       // 증가량/총합
    private Text txtCashPerTabBuff;             // 재화량 버프량
    private Text txtCashPerSecondsBuff;         // 초당 재화량 버프량
    private Text txtLogoutBuff;                 // 오프라인 보상 버프량
    private Text txtFeverTime;                  // 피버타임량
    private Text txtTabBoostTime;               // 탭 폭발시간
    private Text txtSecondBoostTime;            // 초당  증가 폭발시간

    public void LevelUp()
    {
        // Both sides are cast to double, and equal cash counts as affordable.
        if ((double)DataMgr.Instance.cash >= (double)beggar.currentCost)
        {
            beggar.LevelUp();
            // Recomputes the tint against the cost that beggar.LevelUp has just changed.
            CheckCanLevelUp();
            SetText();
            // Saves only after the level change, so the saved cash and beggar agree.
            DataMgr.Instance.SaveCashAndBeggar();
        }
    }

    public void CheckCanLevelUp()
    {
        if ((double)DataMgr.Instance.cash >= (double)beggar.currentCost)
        {
            // Parchment marks an affordable upgrade and PureWhite an unaffordable one; equality
            // counts as affordable.
            imgUpgradePrice.color = GameConstants.Parchment;
        }
        else
        {
            imgUpgradePrice.color = GameConstants.PureWhite;
        }
        SetText();
    }

    public override void SetText()
    {
        txtName.text = beggar.beggarName;
        txtLevel.text = "Lv " + beggar.level;
        txtCost.text = StatLabels.CostLabels[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash((double)beggar.currentCost);
        // Previews the per-click amount at the next level by passing level + 1 to GetCashPerTab.
        txtRewardCashPerTab.text = "+" + NumberTextFormatter.SetUnitForCash(beggar.GetCashPerTab((int)beggar.level + 1)) + StatLabels.PerClickSuffixLabels[Localization.CurrentLanguageIndex];
        txtCurrentCashPerTab.text = NumberTextFormatter.SetUnitForCash((double)beggar.currentCashPerTab) + StatLabels.PerClickSuffixLabels[Localization.CurrentLanguageIndex];
        // Shows this beggar's per-click amount, then DataMgr's total after " > ".
        txtChangeCashPerTab.text = StatLabels.GoldPerClickLabels[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash((double)beggar.currentCashPerTab) + " > " + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.GetTotalCashPerTab());
        txtChangeCashPerSeconds.text = StatLabels.GoldPerSecondLabels[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash((double)DataMgr.Instance.cashPerSeconds) + " > " + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.GetTotalCashPerSeconds());
        txtCashPerTabBuff.text = StatLabels.ClickBuffLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.GetTabBuff() + "%";
        txtCashPerSecondsBuff.text = StatLabels.PerSecondBuffLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.GetSecondsBuff() + "%";
        txtLogoutBuff.text = StatLabels.OfflineRewardLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.GetRewardBuff() + "%";
        // Fever seconds are a base of 25 plus Wealth.Values[2], truncated to int, so a value of
        // 3.7 shows 28.
        txtFeverTime.text = StatLabels.FeverTimeLabels[Localization.CurrentLanguageIndex] + (25 + (int)DataMgr.Instance.main.Wealth.Values[2]) + UnitLabels.PerSecondUnits[Localization.CurrentLanguageIndex];
        // Same pattern, with a base of 10 plus Wealth.Values[3].
        txtTabBoostTime.text = StatLabels.GoldTabBoosterLabels[Localization.CurrentLanguageIndex] + (10 + (int)DataMgr.Instance.main.Wealth.Values[3]) + UnitLabels.PerSecondUnits[Localization.CurrentLanguageIndex];
        // Base of 10 plus Wealth.Values[4].
        txtSecondBoostTime.text = StatLabels.GoldBoosterLabels[Localization.CurrentLanguageIndex] + (10 + (int)DataMgr.Instance.main.Wealth.Values[4]) + UnitLabels.PerSecondUnits[Localization.CurrentLanguageIndex];
    }

    public override void Init()
    {
        // The Image sits on this object itself, not on a child.
        imgUpgradePrice = transform.GetComponent<Image>();
        // Transform.Find returns null for a missing path, so a renamed child makes GetComponent
        // throw here.
        txtName = transform.Find("txt_name").GetComponent<Text>();
        txtLevel = transform.Find("txt_level").GetComponent<Text>();
        txtCurrentCashPerTab = transform.Find("txt_currentCashPerTab").GetComponent<Text>();
        txtCost = transform.Find("image_buy/txt_cost").GetComponent<Text>();
        txtRewardCashPerTab = transform.Find("image_buy/txt_rewardCashPerTab").GetComponent<Text>();
        txtChangeCashPerTab = transform.Find("image_info/txt_changeCashPerTab").GetComponent<Text>();
        txtChangeCashPerSeconds = transform.Find("image_info/txt_changeCashPerSeconds").GetComponent<Text>();
        txtCashPerTabBuff = transform.Find("image_info/txt_cashPerTabBuff").GetComponent<Text>();
        txtCashPerSecondsBuff = transform.Find("image_info/txt_cashPerSecondsBuff").GetComponent<Text>();
        txtLogoutBuff = transform.Find("image_info/txt_LogoutBuff").GetComponent<Text>();
        txtFeverTime = transform.Find("image_info/txt_feverTime").GetComponent<Text>();
        txtTabBoostTime = transform.Find("image_info/txt_tabBoostTime").GetComponent<Text>();
        txtSecondBoostTime = transform.Find("image_info/txt_secondBoostTime").GetComponent<Text>();
        SetText();
    }

    public void DebugLevelUp()
    {
        // Activates the beggar object whenever its level is nonnegative, checked before the
        // increment.
        if ((int)beggar.level >= 0)
        {
            beggar.gameObject.SetActive(true);
        }
        beggar.level++;
        // Adds the new level times 0.1f, so going from level 4 to 5 adds 0.5.
        beggar.currentCashPerTab = (double)beggar.currentCashPerTab + (int)beggar.level * 0.1f;
        DataMgr.Instance.SetCashPerTab((double)beggar.currentCashPerTab);
        // Cost grows 5% per level from startCost; a startCost of 100 at level 5 gives
        // round(127.63) = 128.
        beggar.currentCost = Math.Round((double)beggar.startCost * Math.Pow(1.05, (int)beggar.level));
        SetText();
    }
}
