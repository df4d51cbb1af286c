/*
 * Runs a claw-machine screen where the player spends 30 mana or 3 golden mana to draw one of five
 * doll types, each owned up to 30 times. Init caches the child controls and SetButton wires the
 * buttons: a buy press shows a confirmation popup and adds the matching Buy method to
 * Popup.TouchYes, and that method removes itself when it runs. A Buy method checks the balance,
 * starts GetDoll, spends the currency and redraws the screen. GetDoll picks at random among the
 * types still below 30, raises that count, shows an animation popup for two seconds and then the
 * result popup. SetDollList redraws each card from Wealth.Values and sets Wealth.IsEnabled once
 * all five are full, which the buy buttons read to refuse further draws.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SceneMain_Doll : BaseUI
{
    /// <summary>
    /// The loops index dollList children, Values and dollsSprite up to this value, so each must
    /// hold at least five entries.
    /// </summary>
    readonly int DOLL_NUM = 5;
    /// <summary>
    /// Per-type cap on Values; shown as the "n/30" denominator, used as the draw cut-off in
    /// GetDoll, and times five as the full-set total in SetDollList.
    /// </summary>
    readonly int UPGRADE_MAX = 30;

    /// <summary>
    /// Cards are read by child index, so the order of the first five children under dollList
    /// decides which Values entry each card shows.
    /// </summary>
    Transform dolls;
    Button btn_buyMana;
    Button btn_buyGoldMana;
    Button btn_goMain;
    Text txt_mana;
    Text txt_goldMana;

    /// <summary>
    /// Sprite shown on the confirmation and limit popups of both buy buttons.
    /// </summary>
    public Sprite machine;
    /// <summary>
    /// Indexed by the drawn type in GetDoll, so entry i must be the picture for doll i.
    /// </summary>
    public Sprite[] dollsSprite = new Sprite[5];

    /// <summary>
    /// These labels are filled once in Start by LocalizationText, while the mana texts found in
    /// Init are refreshed by SetText.
    /// </summary>
    [SerializeField]
    Text txt_title;
    [SerializeField]
    Text txt_stat;
    [SerializeField]
    Text txt_havedoll;
    [SerializeField]
    Text txt_buywithmana;
    [SerializeField]
    Text txt_buywithgoldmana;

    public override void Init()
    {
        // Each lookup follows exact child names; Find returns null for a wrong name and the
        // GetComponent call on it then throws.
        dolls = transform.Find("dollList").GetComponent<Transform>();
        btn_buyMana = transform.Find("buyDoll").Find("btn_buyMana").GetComponent<Button>();
        btn_buyGoldMana = transform.Find("buyDoll").Find("btn_buyGoldMana").GetComponent<Button>();
        btn_goMain = transform.Find("topBar").Find("btn_goMain").GetComponent<Button>();
        txt_mana = transform.Find("txt_mana").GetComponent<Text>();
        txt_goldMana = transform.Find("txt_goldMana").GetComponent<Text>();
        // Must follow the lookups above, since SetDollList reads the cached dolls transform.
        SetDollList();
    }

    public override void SetButton()
    {
        btn_buyMana.onClick.AddListener(() =>
        {
            if (DataMgr.Instance.main.Wealth.IsEnabled == false)
            {
                // Languages 0, 1 and 2 put the mana label before the amount and the confirm text
                // after it; the rest put the confirm text first and end with a question mark.
                if (Localization.CurrentLanguageIndex == 0 || Localization.CurrentLanguageIndex == 1 || Localization.CurrentLanguageIndex == 2)
                {
                    UIManager.Instance.popup.ShowPurchasePopup(machine, ManaLabels.ManaInlineLabels[Localization.CurrentLanguageIndex] + 30 + ClawMachineTexts.ThirtyManaConfirmTexts[Localization.CurrentLanguageIndex]);
                }
                else
                {
                    UIManager.Instance.popup.ShowPurchasePopup(machine, ClawMachineTexts.ThirtyManaConfirmTexts[Localization.CurrentLanguageIndex] + 30 + ManaLabels.ManaInlineLabels[Localization.CurrentLanguageIndex] + "?");
                }
                // The handler runs only when the player confirms; BuyDollMana unsubscribes itself
                // first, so one confirmation performs one purchase.
                Popup.TouchYes += BuyDollMana;
            }
            else
            {
                // IsEnabled being true means SetDollList found all five counts at 30, so a draw is
                // refused without asking.
                UIManager.Instance.popup.ShowDefaultPopup(machine, MainMessages.GachaLimitMessages[Localization.CurrentLanguageIndex]);
            }       
        });

        // Same flow as the mana button, with an amount of 3 and BuyDollGoldMana as the confirm
        // handler.
        btn_buyGoldMana.onClick.AddListener(() =>
        {
            if (DataMgr.Instance.main.Wealth.IsEnabled == false)
            {
                if (Localization.CurrentLanguageIndex == 0 || Localization.CurrentLanguageIndex == 1 || Localization.CurrentLanguageIndex == 2)
                {
                    UIManager.Instance.popup.ShowPurchasePopup(machine, ManaLabels.GoldenManaInlineLabels[Localization.CurrentLanguageIndex] + 3 + ClawMachineTexts.GoldenManaConfirmTexts[Localization.CurrentLanguageIndex]);
                }
                else
                {
                    UIManager.Instance.popup.ShowPurchasePopup(machine, ClawMachineTexts.GoldenManaConfirmTexts[Localization.CurrentLanguageIndex] + 3 + ManaLabels.GoldenManaInlineLabels[Localization.CurrentLanguageIndex]);
                }
                Popup.TouchYes += BuyDollGoldMana;
            }
            else
            {
                UIManager.Instance.popup.ShowDefaultPopup(machine, MainMessages.GachaLimitMessages[Localization.CurrentLanguageIndex]);
            }       
        });

        btn_goMain.onClick.AddListener(() => UIManager.Instance.sceneMain.ChangeMenu(UnlockCategory.main));
    }

    void LocalizationText()
    {
        txt_title.text = ClawMachineTexts.ClawMachineTitles[Localization.CurrentLanguageIndex];
        txt_stat.text = ClawMachineTexts.ClawMachineDescriptions[Localization.CurrentLanguageIndex];
        txt_havedoll.text = ClawMachineTexts.OwnedDollLabels[Localization.CurrentLanguageIndex];
        txt_buywithmana.text = ClawMachineTexts.ThirtyManaPickTexts[Localization.CurrentLanguageIndex];
        txt_buywithgoldmana.text = ClawMachineTexts.GoldenManaPickTexts[Localization.CurrentLanguageIndex];
    }

    void Start()
    {
        LocalizationText();
    }

    /// <summary>
    /// Refreshes Values, bonus text and IsEnabled each time the screen is shown, so the buy buttons
    /// check the current state.
    /// </summary>
    void OnEnable()
    {
        SetDollList();
    }

    public override void SetText()
    {
        // Rich-text tags colour only the amount; the values are read live, so this must be called
        // again after each spend.
        txt_mana.text = ManaLabels.ManaPrefixLabels[Localization.CurrentLanguageIndex] + "<color=yellow>" + DataMgr.Instance.mana + "</color>";
        txt_goldMana.text = ManaLabels.GoldenManaPrefixLabels[Localization.CurrentLanguageIndex] + "<color=yellow>" + DataMgr.Instance.goldmana + "</color>";
    }

    public void SetDollList()
    {
        // Each card gets its localized name and an owned count such as "7/30" when Values[i] is 7.
        for (int i = 0; i < DOLL_NUM; i++)
        {
            dolls.GetChild(i).Find("txt_name").GetComponent<Text>().text = ClawMachineTexts.DollNames[Localization.CurrentLanguageIndex, i];
            dolls.GetChild(i).Find("number").GetComponentInChildren<Text>().text = "<size=22>" + ClawMachineTexts.OwnedCountLabels[Localization.CurrentLanguageIndex] + "</size>\n" + DataMgr.Instance.main.Wealth.Values[i] + "/" + UPGRADE_MAX;
        }

        // Doll 0 scales click gold by 150 % per doll and per-second gold by 30 % per doll, so 4
        // dolls read 600 % and 120 %.
        dolls.GetChild(0).Find("txt_info").GetComponent<Text>().text = "<color=red>" + ClawMachineTexts.ClickGoldBuffLabels[Localization.CurrentLanguageIndex] + (int)DataMgr.Instance.main.Wealth.Values[0] * 150 + "%</color>\n<color=magenta>" + ClawMachineTexts.SecondGoldBuffLabels[Localization.CurrentLanguageIndex] + (int)DataMgr.Instance.main.Wealth.Values[0] * 30 + "%</color>";
        // Doll 1 adds 50 % per doll to the disconnect reward, so 3 dolls read 150 %, plus the same
        // 30 % per-doll second line.
        dolls.GetChild(1).Find("txt_info").GetComponent<Text>().text = "<color=blue>" + ClawMachineTexts.DisconnectRewardBuffLabels[Localization.CurrentLanguageIndex] + (int)DataMgr.Instance.main.Wealth.Values[1] * 50 + "%</color>\n<color=magenta>" + ClawMachineTexts.SecondGoldBuffLabels[Localization.CurrentLanguageIndex] + (int)DataMgr.Instance.main.Wealth.Values[1] * 30 + " %</color>";
        // Dolls 2 to 4 add one second per doll, so the shown seconds equal the raw count, e.g. 6
        // dolls read 6 seconds.
        dolls.GetChild(2).Find("txt_info").GetComponent<Text>().text = "<color=green>" + ClawMachineTexts.FeverTimeAddLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.main.Wealth.Values[2] + UnitLabels.SecondLabels[Localization.CurrentLanguageIndex] + "</color>\n<color=magenta>" + ClawMachineTexts.SecondGoldBuffLabels[Localization.CurrentLanguageIndex] + (int)DataMgr.Instance.main.Wealth.Values[2] * 30 + "%</color>";
        dolls.GetChild(3).Find("txt_info").GetComponent<Text>().text = "<color=yellow>" + ClawMachineTexts.GoldPuffTimeAddLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.main.Wealth.Values[3] + UnitLabels.SecondLabels[Localization.CurrentLanguageIndex] + "</color>\n<color=magenta>" + ClawMachineTexts.SecondGoldBuffLabels[Localization.CurrentLanguageIndex] + (int)DataMgr.Instance.main.Wealth.Values[3] * 30 + "%</color>";
        dolls.GetChild(4).Find("txt_info").GetComponent<Text>().text = "<color=orange>" + ClawMachineTexts.GoldBoosterTimeAddLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.main.Wealth.Values[4] + UnitLabels.SecondLabels[Localization.CurrentLanguageIndex] + "</color>\n<color=magenta>" + ClawMachineTexts.SecondGoldBuffLabels[Localization.CurrentLanguageIndex] + (int)DataMgr.Instance.main.Wealth.Values[4] * 30 + "%</color>";
        // Each of the five types is drawn only while below 30, so the sum reaches 5 × 30 = 150
        // only once every type is full. Buy presses are refused while IsEnabled is true.
        if ((int)DataMgr.Instance.main.Wealth.Values[0] + (int)DataMgr.Instance.main.Wealth.Values[1] + (int)DataMgr.Instance.main.Wealth.Values[2]
        + (int)DataMgr.Instance.main.Wealth.Values[3] + (int)DataMgr.Instance.main.Wealth.Values[4] < UPGRADE_MAX * 5)
        {
            DataMgr.Instance.main.Wealth.IsEnabled = false;
        }
        else
        {
            DataMgr.Instance.main.Wealth.IsEnabled = true;
        }
    }

    public void BuyDollMana()
    {
        Popup.TouchYes -= BuyDollMana;

        // The balance is checked only after confirmation, so it reflects whatever was spent while
        // the popup was open.
        if (DataMgr.Instance.mana >= 30)
        {
            // The coroutine runs synchronously up to its first yield, so the count increment
            // inside GetDoll happens before the SetDollList call below. This lets the list and
            // IsEnabled reflect the new doll immediately, while the result popup waits two seconds.
            StartCoroutine(GetDoll());
            // Spending comes after the draw has already raised a count, and SetText then shows the
            // reduced balance.
            DataMgr.Instance.SubtractMana(30);
            SetText();
            SetDollList();
            UnityAnalyticsIntegration.Instance.SendCustomEvent("BuyDoll", "BuyDollWith_Mana", "Mana");
        }
        else
        {
            // Nothing is spent or drawn on this branch; only the shortage message with the mana
            // icon appears.
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.NotEnoughManaMessages[Localization.CurrentLanguageIndex]);
        }
    }

    public void BuyDollGoldMana()
    {
        Popup.TouchYes -= BuyDollGoldMana;

        // Golden mana path: costs 3 instead of 30 and otherwise follows the same order of draw,
        // spend, redraw and analytics event.
        if (DataMgr.Instance.goldmana >= 3)
        {
            StartCoroutine(GetDoll());
            DataMgr.Instance.SubtractGoldmana(3);
            SetText();
            SetDollList();
            UnityAnalyticsIntegration.Instance.SendCustomEvent("BuyDoll", "BuyDollWith_GoldMana", "GoldMana");
        }
        else
        {
            // As with mana, a short balance leaves counts and currency unchanged.
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.NotEnoughGoldenManaMessages[Localization.CurrentLanguageIndex]);
        }
    }

    public System.Collections.IEnumerator GetDoll()
    {
        // Collects the types still below the cap, so a full type can never be drawn again.
        var eligibleIndices = new List<int>();
        for (int i = 0; i < DOLL_NUM; i++)
        {
            if ((int)DataMgr.Instance.main.Wealth.Values[i] < UPGRADE_MAX)
            {
                eligibleIndices.Add(i);
            }
        }

        // With all five types at 30 the list is empty and the coroutine ends at once, with no
        // increment and no popup.
        if (eligibleIndices.Count > 0)
        {
            // Range with ints excludes the upper bound, so each eligible type has equal odds;
            // Values {30,2,30,5,0} gives eligible [1,3,4], and a roll of 1 picks type 3.
            int chosenPosition = UnityEngine.Random.Range(0, eligibleIndices.Count);
            // The increment happens before the first yield, which is why the caller sees the new
            // count straight away.
            DataMgr.Instance.main.Wealth.Values[eligibleIndices[chosenPosition]]++;
            // Called right after the count changes and before any waiting, so the totals already
            // include the new doll.
            DataMgr.Instance.SetTotalBuff();
            UIManager.Instance.popup.ShowDollAnimPopup();

            // WaitForSeconds uses scaled time, so the two-second animation stretches or pauses
            // with Time.timeScale.
            yield return new WaitForSeconds(2f);

            UIManager.Instance.popup.CloseDollAnimPopup();

            // The body shows the gain from one doll, matching SetDollList's per-doll factors: 150
            // % and 30 % for type 0, 50 % for type 1, one second for types 2 to 4.
            string popupBody = string.Empty;
            switch (eligibleIndices[chosenPosition])
            {
                case 0:
                    popupBody = "<color=red>" + ClawMachineTexts.ClickGoldBuffLabels[Localization.CurrentLanguageIndex] + 150 + "%</color>\n<color=magenta>" + ClawMachineTexts.SecondGoldBuffLabels[Localization.CurrentLanguageIndex] + 30 + "%</color>";
                    break;

                case 1:
                    popupBody = "<color=blue>" + ClawMachineTexts.DisconnectRewardBuffLabels[Localization.CurrentLanguageIndex] + 50 + "%</color>\n<color=magenta>" + ClawMachineTexts.SecondGoldBuffLabels[Localization.CurrentLanguageIndex] + 30 + "%</color>";
                    break;

                case 2:
                    popupBody = "<color=green>" + ClawMachineTexts.FeverTimeAddLabels[Localization.CurrentLanguageIndex] + 1 + UnitLabels.SecondLabels[Localization.CurrentLanguageIndex] + "</color>\n<color=magenta>" + ClawMachineTexts.SecondGoldBuffLabels[Localization.CurrentLanguageIndex] + 30 + "%</color>";
                    break;

                case 3:
                    popupBody = "<color=yellow>" + ClawMachineTexts.GoldPuffTimeAddLabels[Localization.CurrentLanguageIndex] + 1 + UnitLabels.SecondLabels[Localization.CurrentLanguageIndex] + "</color>\n<color=magenta>" + ClawMachineTexts.SecondGoldBuffLabels[Localization.CurrentLanguageIndex] + 30 + "%</color>";
                    break;

                case 4:
                    popupBody = "<color=orange>" + ClawMachineTexts.GoldBoosterTimeAddLabels[Localization.CurrentLanguageIndex] + 1 + UnitLabels.SecondLabels[Localization.CurrentLanguageIndex] + "</color>\n<color=magenta>" + ClawMachineTexts.SecondGoldBuffLabels[Localization.CurrentLanguageIndex] + 30 + "%</color>";
                    break;
            }

            // As with the purchase prompt, languages 0 to 2 put the doll name before the result
            // prefix and the others put the prefix first.
            if (Localization.CurrentLanguageIndex == 0 || Localization.CurrentLanguageIndex == 1 || Localization.CurrentLanguageIndex == 2)
            {
                UIManager.Instance.popup.ShowDollPopup(dollsSprite[eligibleIndices[chosenPosition]], ClawMachineTexts.DollNames[Localization.CurrentLanguageIndex, eligibleIndices[chosenPosition]] + ClawMachineTexts.DrawResultPrefixes[Localization.CurrentLanguageIndex] + popupBody);
            }
            else
            {
                UIManager.Instance.popup.ShowDollPopup(dollsSprite[eligibleIndices[chosenPosition]], ClawMachineTexts.DrawResultPrefixes[Localization.CurrentLanguageIndex] + ClawMachineTexts.DollNames[Localization.CurrentLanguageIndex, eligibleIndices[chosenPosition]] + popupBody);
            }
        }
    }
}
