/*
 * Builds the house screen's localized point and buff texts from town data, lets the player spend
 * one spare point on the per-second buff, and marks the selected cloth in the choice panel.
 * AddSecondsBuffPoint moves one point between two Cafe counters, then redraws the texts and has
 * DataMgr recompute the totals.
 */
using CodeStage.AntiCheat.ObscuredTypes;

using UnityEngine;
using UnityEngine.UI;

public partial class SceneTown_House : BaseUI {
    private int selectedWallIndex = -1;

    private void Start() {
        this.LocalizationText();
    }

    public override void SetText() {
        GameScreenText.text = CollectionStatusTexts.RemainingPointsLabel[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.Cafe.ExtraPoint;
        // The total shown is 10 plus the Cafe buff total, so a buff total of 5 shows 15, followed
        // by the item count and donate points, with a closing rich-text size tag at the end.
        DescriptionText.text = CollectionStatusTexts.TotalPointsPrefix[Localization.CurrentLanguageIndex] + (10 + DataMgr.Instance.town.Cafe.GetTotalBuffPoint()) + CollectionStatusTexts.PointsFormulaItem[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.Cafe.GetTotalItemCount() + CollectionStatusTexts.DonatePointsSuffix[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.Shop.DonatePoint + ")</size>";
        // Each buff value appears twice, once as the level and once as the percent bonus; the next
        // two lines follow the same pattern.
        FirstStatText.text = CollectionStatusTexts.BossBeggarPowerLabel[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.Cafe.TabBuffPoint + CollectionStatusTexts.TapGoldEffectText[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.Cafe.TabBuffPoint + CollectionStatusTexts.PercentBonusSuffix[Localization.CurrentLanguageIndex];
        BankCountText.text = CollectionStatusTexts.PartTimerProtectorLabel[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.Cafe.SecondsBuffPoint + CollectionStatusTexts.SecondGoldEffectText[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.Cafe.SecondsBuffPoint + CollectionStatusTexts.PercentBonusSuffix[Localization.CurrentLanguageIndex];
        RewardStatText.text = CollectionStatusTexts.BeggingGodGiftLabel[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.Cafe.RewardBuffPoint + CollectionStatusTexts.OfflineRewardEffectText[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.Cafe.RewardBuffPoint + CollectionStatusTexts.PercentBonusSuffix[Localization.CurrentLanguageIndex];
    }

    public void AddSecondsBuffPoint() {
        // The guard stops ExtraPoint from going below zero; with no spare points nothing changes.
        if (DataMgr.Instance.town.Cafe.ExtraPoint > 0) {
            DataMgr.Instance.town.Cafe.ExtraPoint--;
            DataMgr.Instance.town.Cafe.SecondsBuffPoint++;

            // The texts are redrawn right after the change, before DataMgr recomputes the totals.
            SetText();
            DataMgr.Instance.SetTotalBuff();
        }
    }

    private void InitSelectCloth() {
        // Clears the highlight on children 1 through ClothCount + 1; child 0 is never touched.
        for (int index = 0; index < DataMgr.Instance.town.MiniGame.ClothCount + 1; index++)
            ChoicePanel.transform.GetChild(index + 1).Find("image_select").gameObject.SetActive(false);

        // An index of -1 highlights child 1.
        if (-1 == DataMgr.Instance.town.MiniGame.SelectedClothIndex)
            ChoicePanel.transform.GetChild(1).Find("image_select").gameObject.SetActive(true);

        else {
            // Unlocked entry i maps to child i + 2, so a match at entry 0 highlights child 2;
            // every matching entry gets highlighted.
            for (int index = 0; index < DataMgr.Instance.town.MiniGame.UnlockedClothIds.Count; index++) {
                if (DataMgr.Instance.town.MiniGame.UnlockedClothIds[index] ==
                    DataMgr.Instance.town.MiniGame.SelectedClothIndex)
                    ChoicePanel.transform.GetChild(index + 2).Find("image_select")
                        .gameObject.SetActive(true);
            }
        }
    }
}
