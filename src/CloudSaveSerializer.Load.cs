/*
 * Restores the whole game state from a JSON string fetched from cloud storage. The single method
 * parses the text into a CloudParserData object with Unity's JsonUtility, then copies each field
 * into the DataMgr singleton's main, town, option, fish, lottery and Ssah sections, and into
 * CartoonMgr's unlock grid. Lists saved as 0/1 integers become booleans or states again, and date
 * strings are parsed back into DateTime values. Once everything is copied, it saves through
 * DataMgr.Save and reloads scene 0 so the game restarts from the restored values.
 */
using UnityEngine;
using System;

public partial class CloudSaveSerializer {

    /// <summary>
    /// 
    /// 클라우드에서 받아온 정보 파싱하기.
    /// 
    /// </summary>
    public void GetCloudeParseData(string parseData)
    {
        CloudParserData cpd = new CloudParserData();
        // JsonUtility throws on malformed JSON. Every list loop below is bounded by the parsed
        // list's count, so each target array must already be at least that long. Otherwise an
        // index exception stops the load partway, before Save runs.
        cpd = JsonUtility.FromJson<CloudParserData>(parseData);
        // Scalar fields are copied one to one with no range checks, so the cloud values replace
        // the local ones outright.
        DataMgr.Instance.cash = cpd.cash;
        DataMgr.Instance.mana = cpd.mana;
        DataMgr.Instance.main.WinPoint = cpd.winPoint;
        DataMgr.Instance.main.LosePoint = cpd.losePoint;
        DataMgr.Instance.main.DrawPoint = cpd.drawPoint;
        // With this flag set, gold mana is granted a fixed 5 and the saved goldmana is ignored;
        // otherwise the saved value is restored.
        if (cpd.isFirstCloudSaveAfterGoldManaAdd == true)
        {
            DataMgr.Instance.goldmana = 5;
        }
        else
        {
            DataMgr.Instance.goldmana = cpd.goldmana;
        }

        // Cartoon unlocks are saved as rows of integers, and only 1 means unlocked, so 0, 2 or any
        // other value becomes false. The index i selects the row and j the entry within it,
        // matching CartoonMgr's jagged array.
        for (int i = 0; i < cpd.isUnlockCartoonListArr.Count; i++)
        {
            for (int j = 0; j < cpd.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; j++)
            {
                if (cpd.isUnlockCartoonListArr[i].isUnlockCartoonArr[j] == 1)
                {
                    CartoonMgr.Instance.isUnlockCartoonArr[i][j] = true;
                }
                else
                {
                    CartoonMgr.Instance.isUnlockCartoonArr[i][j] = false;
                }

            }
        }

        DataMgr.Instance.main.IntroActive = cpd.introActive;
        DataMgr.Instance.main.Progress.Character.level = cpd.beggarLevel;


        // Alba levels are copied by position, so the saved list order must match the order of
        // Albas.
        for (int i = 0; i < cpd.albaLevelArr.Count; i++)
        {
            DataMgr.Instance.main.Items.Albas[i].level = cpd.albaLevelArr[i];
        }

        for (int i = 0; i < cpd.wealthListArr.Count; i++)
        {
            for (int j = 0; j < cpd.wealthListArr[i].wealthArr.Count; j++)
            {
                // A 1 marks a bought wealth item and also restores its stored cost, so
                // wealthCostArr needs an entry at each such j. For any other value the state
                // becomes 0 and currentCost keeps whatever it already held.
                if (cpd.wealthListArr[i].wealthArr[j] == 1)
                {
                    DataMgr.Instance.main.Shop.wealthGrid[i][j].state = 1;
                    DataMgr.Instance.main.Shop.wealthGrid[i][j].currentCost = cpd.wealthListArr[i].wealthCostArr[j];
                }
                else
                {
                    DataMgr.Instance.main.Shop.wealthGrid[i][j].state = 0;
                }
            }
        }

        for (int i = 0; i < cpd.companyArr.Count; i++)
        {
            // State 1 restores both the cost and the invest level. Any other value is copied into
            // the state as it is, so a saved 2 gives state 2 with the invest level reset to 0 and
            // the cost left unchanged.
            if (cpd.companyArr[i] == 1)
            {
                DataMgr.Instance.main.Skills.companies[i].state = 1;
                DataMgr.Instance.main.Skills.companies[i].currentCost = cpd.companyCostArr[i];
                DataMgr.Instance.main.Skills.investLevels[i] = cpd.investLevelArr[i];
            }
            else
            {
                DataMgr.Instance.main.Skills.companies[i].state = cpd.companyArr[i];
                DataMgr.Instance.main.Skills.investLevels[i] = 0;
            }
        }

        for (int i = 0; i < cpd.countryArr.Count; i++)
        {
            DataMgr.Instance.main.Donations.countries[i].state = cpd.countryArr[i];
        }

        DataMgr.Instance.main.Donations.PendingCash = cpd.countryTotalTax;
        DataMgr.Instance.main.Boosters.IsGoFacebook = cpd.isGoFacebook;
        DataMgr.Instance.main.Boosters.IsInviteFriends = cpd.isInviteFriends;
        DataMgr.Instance.town.TownTotalDay = cpd.townTotalDay;
        DataMgr.Instance.town.TownCurrentDay = cpd.townCurrentDay;
        DataMgr.Instance.town.TownCurrentTime = cpd.townCurrentTime;
        DataMgr.Instance.town.CafeRepeatNum = cpd.cafeRepeatNum;
        DataMgr.Instance.town.MartialGymAttendNum = cpd.martialGymAttendNum;
        DataMgr.Instance.town.MartialBelt = cpd.martialBelt;

        // Menu lock flags follow the same rule as cartoons: 1 gives true, and anything else gives
        // false.
        for (int i = 0; i < cpd.isMenuLockArr.Count; i++)
        {
            if (cpd.isMenuLockArr[i] == 1)
            {
                DataMgr.Instance.town.IsMenuLocked[i] = true;
            }
            else
            {
                DataMgr.Instance.town.IsMenuLocked[i] = false;
            }
        }

        // Done flags use the same 1-means-true rule, indexed in step with the saved list.
        for (int i = 0; i < cpd.isMenuDoneArr.Count; i++)
        {
            if (cpd.isMenuDoneArr[i] == 1)
            {
                DataMgr.Instance.town.IsMenuDone[i] = true;
            }
            else
            {
                DataMgr.Instance.town.IsMenuDone[i] = false;
            }
        }

        DataMgr.Instance.town.Cafe.ExtraPoint = cpd.extraPoint;
        DataMgr.Instance.town.Cafe.TabBuffPoint = cpd.tabBuffPoint;
        DataMgr.Instance.town.Cafe.SecondsBuffPoint = cpd.secondsBuffPoint;
        DataMgr.Instance.town.Cafe.RewardBuffPoint = cpd.rewardBuffPoint;

        for (int i = 0; i < cpd.beggarItemArr.Count; i++)
        {
            DataMgr.Instance.town.Cafe.Items[i].count = cpd.beggarItemArr[i];
        }

        for (int i = 0; i < cpd.isWallArr.Count; i++)
        {
            DataMgr.Instance.town.Cafe.WallFlags[i] = cpd.isWallArr[i];
        }

        DataMgr.Instance.town.Farm.IsEnabled = cpd.isSoldOut;

        for (int i = 0; i < cpd.donateArr.Count; i++)
        {
            DataMgr.Instance.town.Shop.Donates[i].level = cpd.donateArr[i];
        }

        DataMgr.Instance.town.Shop.BuyFood = cpd.buyFood;
        DataMgr.Instance.town.Shop.FreeLevel = cpd.donateFreeLevel;
        DataMgr.Instance.town.Shop.DonatePoint = cpd.donatePoint;
        DataMgr.Instance.town.Gym.TotalDeposit = cpd.totalDeposit;
        DataMgr.Instance.town.Gym.InterestRate = cpd.interestRate;
        DataMgr.Instance.town.Gym.EnterBankCount = cpd.enterBankCount;
       
        // Bank button checks: 1 gives true, and any other value gives false.
        for (int i = 0; i < cpd.bankArr.Count; i++)
        {
            if (cpd.bankArr[i] == 1)
            {
                DataMgr.Instance.town.Gym.BankButtons[i].trueCheck = true;
            }
            else
            {
                DataMgr.Instance.town.Gym.BankButtons[i].trueCheck = false;
            }
        }

        DataMgr.Instance.town.Belt.LeagueBestScore = cpd.leagueOverwatchLegendBestScore;
        DataMgr.Instance.town.Belt.FindCoinBestScore = cpd.findCoinBestScore;
        DataMgr.Instance.town.Belt.FindCostBestTime = cpd.findCostBestTime;
        DataMgr.Instance.town.Belt.MatchGameBestTime = cpd.matchGameBestTime;




        // Dates must be in ko-KR format or Parse throws. Like saveTime, startTime and eventTime,
        // an empty one falls back to the current server time.
        if (cpd.startSleepTime != string.Empty)
        {
            DataMgr.Instance.town.TownMenu.SleepStartTime = System.DateTime.Parse(cpd.startSleepTime, System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR")); 
        }
        else
        {
            DataMgr.Instance.town.TownMenu.SleepStartTime = ServerTimer.Instance.currentTime;
        }
        // Cool-down times have no empty-string fallback, unlike the other dates.
        // skillStartCoolTime needs a parseable ko-KR date at every index of skillLevel, because an
        // empty string makes DateTime.Parse throw a FormatException.
        for (int i = 0; i < cpd.skillLevel.Count; i++)
        {
            DataMgr.Instance.main.Progress.SkillLevels[i] = cpd.skillLevel[i];
            DataMgr.Instance.main.Progress.SkillCoolTimes[i] = System.DateTime.Parse(cpd.skillStartCoolTime[i], System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));
        }

        // Quest levels are matched to QuestItems by position only.
        for (int i = 0; i < cpd.questLevel.Count; i++)
        {
            DataMgr.Instance.option.Quests.QuestItems[i].currentLevel = cpd.questLevel[i];
        }

        DataMgr.Instance.town.ParkGameBestScore = cpd.parkGameBestScore;
        DataMgr.Instance.option.ExtraQuests.AttendanceRecordImpossible = cpd.attendanceRecordImpossible;
        DataMgr.Instance.option.ExtraQuests.AttendanceDay = cpd.attendanceDay;
        if (cpd.saveTime != string.Empty)
        {
            DataMgr.Instance.option.ExtraQuests.SaveTime = System.DateTime.Parse(cpd.saveTime, System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));
        }
        else
        {
            DataMgr.Instance.option.ExtraQuests.SaveTime = ServerTimer.Instance.currentTime;
        }


        DataMgr.Instance.main.Dolls.CashPerTabLevel = cpd.cashPerTabLevel;
        DataMgr.Instance.main.Dolls.CashPerSecondsLevel = cpd.cashPerSecondsLevel;

        // An empty cloth list resets the first ten cloths to state 0 instead of copying anything,
        // so Cloths must hold at least ten entries.
        if (cpd.stateArr.Count != 0)
        {
            for (int i = 0; i < cpd.stateArr.Count; i++)
            {
                DataMgr.Instance.town.MiniGame.Cloths[i].state = cpd.stateArr[i];
            }
        } else {
            for (int i = 0; i < 10; i++) {
                DataMgr.Instance.town.MiniGame.Cloths[i].state = 0;
            }
        }

        DataMgr.Instance.town.MiniGame.SelectedClothIndex = cpd.selectClothID;

        // Each saved open state is paired with the time at the same index in plantCurrentTimeArr.
        // With no saved slots, the first four are closed and their time is set to 0.
        if (cpd.plantOpenArr.Count > 0)
        {
            for (int i = 0; i < cpd.plantOpenArr.Count; i++)
            {
                DataMgr.Instance.town.Preference.Slots[i].openState = cpd.plantOpenArr[i];
                DataMgr.Instance.town.Preference.Slots[i].currentTime = cpd.plantCurrentTimeArr[i];
            }
        } else {
            for (int i = 0; i < 4; i++) {
                DataMgr.Instance.town.Preference.Slots[i].openState = 0;
                DataMgr.Instance.town.Preference.Slots[i].currentTime = 0;
            }
        }

        if (cpd.startTime != string.Empty)
        {
            DataMgr.Instance.main.StartTime = System.DateTime.Parse(cpd.startTime, System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));
        }
        else
        {
            DataMgr.Instance.main.StartTime = ServerTimer.Instance.currentTime;
        }


        DataMgr.Instance.main.FirstPurchase = cpd.firstPurchase;


        // Event purchase entries are copied by index, so EventPurchaseArray must be at least as
        // long as the saved list.
        for (int i = 0; i < cpd.eventPurchaseArray.Count; i++)
        {
            DataMgr.Instance.main.EventPurchaseArray[i] = cpd.eventPurchaseArray[i];
        }   

        if (cpd.eventTime != string.Empty)
        {
            DataMgr.Instance.main.EventTime = System.DateTime.Parse(cpd.eventTime, System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));
        }
        else
        {
            DataMgr.Instance.main.EventTime = ServerTimer.Instance.currentTime;
        }

        DataMgr.Instance.main.EventNum = cpd.eventNum;
        DataMgr.Instance.town.FirstInFarm = cpd.firstInFarm;      

        // Doll values fill Wealth.Values by position.
        for (int i = 0; i < cpd.dollArr.Count; i++) {
            DataMgr.Instance.main.Wealth.Values[i] = cpd.dollArr[i];
        }

        // Fish counts go through SetFishCount, with the list index used as the fish index.
        for (int i = 0; i < cpd.FishesCount.Count; i++) {
            DataMgr.Instance.m_DataFish.SetFishCount(i, cpd.FishesCount[i]);
        }

        DataMgr.Instance.m_DataFish.MadeFoodCount = cpd.MadeFoodCount;

        // The three dance lists are read at the same index, so d_CheckItBuyDance2 and
        // d_CheckItUsedDance must be at least as long as d_CheckItBuyDance1.
        for (int i = 0; i < cpd.d_CheckItBuyDance1.Count; i++) {
            DataMgr.Instance.main.Lottery.UnlockedFlags[i] = cpd.d_CheckItBuyDance1[i];
            DataMgr.Instance.main.Lottery.PurchasedFlags[i] = cpd.d_CheckItBuyDance2[i];
            DataMgr.Instance.main.Lottery.UsedDanceIds[i] = cpd.d_CheckItUsedDance[i];
        }

        DataMgr.Instance.main.Lottery.IsBuyAllDance = cpd.isBuyAllDance;

        // CloudLoad runs only after the Lottery flags above are assigned, so it sees the restored
        // values. The group dance flags set below come after it.
        DataMgr.Instance.main.Lottery.CloudLoad();

        DataMgr.Instance.Ssah.MultiTotalRecord = cpd.d_TotalPlay;
        DataMgr.Instance.Ssah.MultiWin = cpd.d_MultiWin;
		DataMgr.Instance.Ssah.MultiLose = cpd.d_MultiLose;
		DataMgr.Instance.Ssah.SingleBestScore = cpd.d_SingleBestScore;

        DataMgr.Instance.main.Lottery.IsBuyGroupDance = cpd.d_CheckAlbaGroupDanceBought;
        DataMgr.Instance.main.Lottery.IsApplyGroupDance = cpd.d_CheckAlbaGroupDanceApply;
        Localization.Instance.SetDL(cpd.d_DeviceLanguage);

        // Saving before the reload stores the restored values through DataMgr.Save. LoadScene(0)
        // then reloads the first scene in the build list, so the game starts again with them.
        DataMgr.Instance.Save();

        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
    }
}
