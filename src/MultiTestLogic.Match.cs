/*
 * Runs one side of a timed two-player gold race and its chat panel. Gold grows through the
 * player's taps in OnTouch, and once per second for both players in the Timer coroutine.
 * RecieveData parses the opponent's comma-separated packets into EnemyPlayer, and SetTextForCash
 * redraws both panels. Decision closes the match when the countdown runs out or an end status is
 * seen: it detaches the handlers, saves, and settles the result from the two incomes unless one is
 * already set.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using SA.Common.Pattern;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public partial class MultiTestLogic : MonoBehaviour {

    /// <summary>
    /// Sets the starting layout with stats shown, chat hidden and both message bubbles hidden.
    /// </summary>
    private void ButtonInit()
    {
        for (int i = 0; i < messageArr.Length; i++)
        {
            // Each listener needs its own copy of the index. A C# for loop shares one variable, so
            // capturing i would make every click read past the array's end.
            var index = i;
            messageArr[index].transform.Find("Text").GetComponent<Text>().text = MessageTexts[Localization.CurrentLanguageIndex, index];
            // A click sends the text for the language that is current when the button is clicked.
            messageArr[index].onClick.AddListener
            (
                () =>
                {
                    statView.SetActive(true);
                    msgView.SetActive(true);

                    SendData(MessageTexts[Localization.CurrentLanguageIndex, index]);
                }
            );
        }

        btn_stat.onClick.AddListener(OnStatButtonClicked);
        btn_message.onClick.AddListener(() =>
        {
            statView.SetActive(false);
            msgView.SetActive(true);
        });

        statView.SetActive(true);
        msgView.SetActive(false);

        sendMsg.SetActive(false);
        recieveMsg.SetActive(false);
    }

    /// <summary>
    /// Each counted tap adds one Multiplier of gold, so with Multiplier 5 and Income 100 the
    /// display shows 105.
    /// </summary>
    public void OnTouch(Vector2 touch)
    {
        // Decision clears isMultiGame, so taps made after the result are ignored.
        if (InputMgr.Instance.isMultiGame && PhaseCounter == -1 && RemainingTime >= 0)
        {
            MyPlayer.Income += MyPlayer.Multiplier;
            txt_myGold.text = NumberTextFormatter.SetUnitForCash(MyPlayer.Income);
            SoundMgr.Instance.PlayEffect(AchievementKind.cash);
        }
    }

    IEnumerator Timer()
    {
        // When PhaseCounter is 0 the loop is skipped, so Decision is not reached from here.
        if (PhaseCounter == 0) yield break;

        // The match lasts 30 one-second ticks, the 30 seconds that the rules text gives.
        RemainingTime = 30;
        while (RemainingTime > 0)
        {
            // From 9 down to 1 the red branch is taken. MatchStatus is therefore only checked
            // while 10 or more seconds remain, and below that the loop runs on to the closing
            // Decision.
            if (RemainingTime < 10)
                txt_time.text = $"남은 시간\n<size=60><color=red>{RemainingTime}</color></size>";
            else if (MatchStatus != MatchEndReason.NONE)
            {
                Decision();
                yield break;
            }
            else
                txt_time.text = $"남은 시간\n<size=60><color=blue>{RemainingTime}</color></size>";
            //인터넷 끊어졌을 때
            if (battleResult == MatchResult.DISCONNECTED)
            {
                ShowResult(battleResult);
                End();
                UIManager.Instance.StopCoroutine(Timer());
                yield break;
            }

            // Over 30 ticks, a Multiplier of 5 adds 150 gold to that player, on top of any taps.
            MyPlayer.Income += MyPlayer.Multiplier;
            EnemyPlayer.Income += EnemyPlayer.Multiplier;

            txt_myGold.text = NumberTextFormatter.SetUnitForCash(MyPlayer.Income);
            txt_enemyGold.text = NumberTextFormatter.SetUnitForCash(EnemyPlayer.Income);

            // The decrement comes before the wait, so the last pass runs with RemainingTime at 1.
            RemainingTime--;
            yield return new WaitForSeconds(1);
        }
        Decision();
    }

    /// <summary>
    /// Ends the match with the result already shown: the Timer's next check of MatchStatus closes
    /// it through Decision, which keeps that result.
    /// </summary>
    void End()
    {
        MatchStatus = MatchEndReason.END;
    }

    void Decision()
    {
        UIManager.Instance.StopCoroutine(Timer());

        // Removing the handlers first stops late taps or packets from changing the incomes after
        // the comparison.
        InputMgr.MultiGameTouch -= OnTouch;
        GooglePlayRTM.ActionDataRecieved -= RecieveData;
        GooglePlayRTM.ActionLeftRoom -= LeaveRoom;
        GooglePlayRTM.ActionPeersDisconnected -= OnPeersDisconnected;

        InputMgr.Instance.isMultiGame = false;

        DataMgr.Instance.main.EnforcementQuit = false;
        DataMgr.Instance.main.MultiSave();

        // A result set earlier, such as DISCONNECTED, is kept. Otherwise the incomes decide: 1200
        // against 1150 gives WIN, and equal incomes give DRAW.
        if (battleResult == MatchResult.NONE)
        {
            if (MyPlayer.Income > EnemyPlayer.Income)
                battleResult = MatchResult.WIN;
            else if (MyPlayer.Income == EnemyPlayer.Income)
                battleResult = MatchResult.DRAW;
            else if (MyPlayer.Income < EnemyPlayer.Income)
                battleResult = MatchResult.LOSE;
        }

        ShowResult(battleResult);
    }

    #region=================================================================

    public void SetTextForCash()
    {
        txt_myID.text = MyPlayer.Name;
        txt_myGold.text = NumberTextFormatter.SetUnitForCash(MyPlayer.Income);
        txt_enemyGold.text = NumberTextFormatter.SetUnitForCash(EnemyPlayer.Income);

        // The label opens the size and color tags that the appended text closes.
        txt_time.text = VersusTexts.RemainingTimeLabels[Localization.CurrentLanguageIndex] + RemainingTime + "</color></size>";

        // Cost, Duration and Tier are printed before the win, lose and draw labels.
        txt_myStat.text = VersusTexts.MyBossBeggarLabels[Localization.CurrentLanguageIndex] + MyPlayer.Level +
                                VersusTexts.GoldPerClickHeaders[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(MyPlayer.Multiplier) +
                                VersusTexts.ClickBuffHeaders[Localization.CurrentLanguageIndex] + MyPlayer.Bonus + "%</color>\n" +
                                MyPlayer.Cost + VersusTexts.WinSimpleLabels[Localization.CurrentLanguageIndex] +
                                MyPlayer.Duration + VersusTexts.LoseSimpleLabels[Localization.CurrentLanguageIndex] +
                                MyPlayer.Tier + VersusTexts.DrawLabels[Localization.CurrentLanguageIndex];

        // An enemy Level of 0 means no valid stats packet has arrived yet, so the opponent stays
        // hidden.
        if (EnemyPlayer.Level == 0)
        {
            EnemyPlayer.Name = string.Empty;
            txt_enemyID.text = "???";
            enemyBeggar.sprite.color = HiddenEnemyColor;
            txt_enemyStat.text = VersusTexts.OpponentStatsUnknownTexts[Localization.CurrentLanguageIndex];
        }
        else
        {
            txt_enemyID.text = EnemyPlayer.Name;
            enemyBeggar.sprite.color = RevealedEnemyColor;
            txt_enemyStat.text = VersusTexts.OpponentBossBeggarLabels[Localization.CurrentLanguageIndex] + EnemyPlayer.Level +
                                    VersusTexts.GoldPerClickHeaders[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(EnemyPlayer.Multiplier) +
                                    VersusTexts.ClickBuffHeaders[Localization.CurrentLanguageIndex] + EnemyPlayer.Bonus + "%</color>\n" +
                                    EnemyPlayer.Cost + VersusTexts.WinSimpleLabels[Localization.CurrentLanguageIndex] +
                                    EnemyPlayer.Duration + VersusTexts.LoseSimpleLabels[Localization.CurrentLanguageIndex] +
                                    EnemyPlayer.Tier + VersusTexts.DrawLabels[Localization.CurrentLanguageIndex];
        }
    }

    private void OnStatButtonClicked()
    {
        statView.SetActive(true);
        msgView.SetActive(false);
    }
    #endregion

    #region==============================================================RealTime
    /// <summary>
    /// The parameters map as follows: _character to Level, _cash to Income, _pcHour to Multiplier,
    /// _pcInt to Bonus, _battlePoint to Count, _currHp to Cost, atk to Duration and def to Tier.
    /// </summary>
    public BusinessData SetPlayer(string _name, int _character, double _pcHour, double _pcInt, double _cash, int _battlePoint, int _currHp, int atk, int def)
    {
        BusinessData di = new BusinessData();
        di.Name = _name;
        di.Level = _character;
        di.Income = _cash;
        di.Multiplier = _pcHour;
        di.Bonus = _pcInt;
        di.Count = _battlePoint;
        di.Cost = _currHp;
        di.Duration = atk;
        di.Tier = def;

        return di;
    }

    //ACTION에 추가되는 메서드
    public void RecieveData(GP_RTM_Network_Package package)
    {
        // The payload is UTF-8 text with nine stat fields and an optional tenth field holding a
        // chat message, "end" or "GameEnd".
        Debug.Log("ReceiveData Tab");

        UTF8Encoding encoding = new UTF8Encoding();
        string key = encoding.GetString(package.buffer);

        // A message that contains a comma splits into more than ten fields, so the packet matches
        // neither branch and is dropped.
        string[] splitedData = key.Split(',');

        if (splitedData.Length == 10)
        {
            // "Bob,3,12.5,10,4000,2,5,1,0,hi" updates the enemy and shows "hi". An empty tenth
            // field updates the stats without showing a bubble.
            if (splitedData[9] != "end" && splitedData[9] != "GameEnd")
            {
                if (!ApplyEnemyStats(splitedData))
                    return;

                if (splitedData[9] != string.Empty)
                {
                    recieveMsg.SetActive(true);
                    recieveAnim.SetTrigger("send");
                    txt_recieveMessage.text = splitedData[9];
                }

                enemyBeggar.SetAnim(EnemyPlayer.Count);
                SetTextForCash();
            }
            else if (splitedData[9] != "GameEnd")
            {
                // Only "end" reaches this line; a ten-field packet ending in "GameEnd" changes
                // nothing.
                MatchStatus = MatchEndReason.ENEMY_GIVE_UP;
            }
        }
        else if (splitedData.Length < 10)
        {
            // A short packet is either bare stats or the bare string "GameEnd". Packets with fewer
            // than nine fields fail ApplyEnemyStats and are ignored.
            if (key != "GameEnd")
            {
                if (!ApplyEnemyStats(splitedData))
                    return;

                enemyBeggar.SetAnim(EnemyPlayer.Count);

                SetTextForCash();
            }
            else if (key == "GameEnd")
            {
                // Timer acts on this status at its next check, provided 10 or more seconds remain.
                MatchStatus = MatchEndReason.ENEMY_GIVE_UP;
            }
        }
    }

    /// <summary>
    /// Every field is parsed before any is assigned, so a bad packet returns false and leaves
    /// EnemyPlayer unchanged.
    /// </summary>
    private bool ApplyEnemyStats(string[] fields)
    {
        int level, bonus, count, cost, duration, tier;
        double multiplier, income;

        // TryParse uses the current culture, so the decimal separator in fields 2 and 4 must match
        // it.
        if (fields.Length < 9 ||
            !int.TryParse(fields[1], out level) ||
            !double.TryParse(fields[2], out multiplier) ||
            !int.TryParse(fields[3], out bonus) ||
            !double.TryParse(fields[4], out income) ||
            !int.TryParse(fields[5], out count) ||
            !int.TryParse(fields[6], out cost) ||
            !int.TryParse(fields[7], out duration) ||
            !int.TryParse(fields[8], out tier))
        {
            return false;
        }

        EnemyPlayer.Name = fields[0];
        EnemyPlayer.Level = level;
        EnemyPlayer.Multiplier = multiplier;
        EnemyPlayer.Bonus = bonus;
        EnemyPlayer.Income = income;
        EnemyPlayer.Count = count;
        EnemyPlayer.Cost = cost;
        EnemyPlayer.Duration = duration;
        EnemyPlayer.Tier = tier;
        return true;
    }
    #endregion
}
