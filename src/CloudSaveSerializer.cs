/*
 * Restores a player's whole game state from a JSON cloud save and then restarts the game.
 * LoadFromJson parses the text with JsonUtility into a CloudParserData object, then copies its
 * fields into the shared DataMgr singleton, the unlock table in CartoonMgr and the language in
 * Localization. Saved lists are walked by their own Count and written to the same indexes in the
 * live arrays, with 0/1 integers turned into bools or states along the way. Three of the saved
 * time strings fall back to the server timer's current time when empty. Only after every field is
 * assigned does it call DataMgr.Save and load scene 0.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CloudSaveSerializer
{
	public void LoadFromJson(string json)
	{
        // The object created here is discarded, because FromJson builds and returns its own
        // CloudParserData, and only that parsed result is read below.
        CloudParserData cloudParserData = new CloudParserData();
        cloudParserData = JsonUtility.FromJson<CloudParserData>(json);
        DataMgr.Instance.cash = cloudParserData.cash;
        DataMgr.Instance.mana = cloudParserData.mana;
        DataMgr.Instance.main.winPoint = cloudParserData.winPoint;
        DataMgr.Instance.main.losePoint = cloudParserData.losePoint;
        DataMgr.Instance.main.drawPoint = cloudParserData.drawPoint;
        // When the save carries this flag, goldmana is set to 4 whatever the stored goldmana value
        // is; without the flag the saved value is copied as is.
        if (cloudParserData.isFirstCloudSaveAfterGoldManaAdd)
        {
            DataMgr.Instance.goldmana = 4;
        }
        else
        {
            DataMgr.Instance.goldmana = cloudParserData.goldmana;
        }
        // The saved lists set the loop lengths, so the live cartoon table must have at least as
        // many rows and columns as the save. A 0 becomes false and any other value true, so a
        // saved row [0, 2, 1] restores false, true, true.
        for (int i = 0; i < cloudParserData.isUnlockCartoonListArr.Count; i++)
        {
            for (int j = 0; j < cloudParserData.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; j++)
            {
                if (cloudParserData.isUnlockCartoonListArr[i].isUnlockCartoonArr[j] == 0)
                {
                    CartoonMgr.Instance.isUnlockCartoonArr[i][j] = false;
                }
                else
                {
                    CartoonMgr.Instance.isUnlockCartoonArr[i][j] = true;
                }
            }
        }
        DataMgr.Instance.main.introActive = cloudParserData.introActive;
        DataMgr.Instance.main.skill.beggar.level = cloudParserData.beggarLevel;
        // Levels are copied by position, so albas must hold at least albaLevelArr.Count entries.
        for (int k = 0; k < cloudParserData.albaLevelArr.Count; k++)
        {
            DataMgr.Instance.main.alba.albas[k].level = cloudParserData.albaLevelArr[k];
        }
        for (int l = 0; l < cloudParserData.wealthListArr.Count; l++)
        {
            for (int m = 0; m < cloudParserData.wealthListArr[l].wealthArr.Count; m++)
            {
                // Only exactly 1 counts as owned, and that case also restores the cost from
                // wealthCostArr at the same index, which must be as long as wealthArr. Any other
                // value, such as 2, gives state 0 and leaves currentCost as it was.
                if (cloudParserData.wealthListArr[l].wealthArr[m] == 1)
                {
                    DataMgr.Instance.main.wealth.wealthItems[l][m].state = 1;
                    DataMgr.Instance.main.wealth.wealthItems[l][m].currentCost = cloudParserData.wealthListArr[l].wealthCostArr[m];
                }
                else
                {
                    DataMgr.Instance.main.wealth.wealthItems[l][m].state = 0;
                }
            }
        }
        for (int n = 0; n < cloudParserData.companyArr.Count; n++)
        {
            // A 1 flag restores cost and invest level from the parallel arrays, which must be as
            // long as companyArr. Any other value is copied as the state, and invest level is
            // reset to 0.
            if (cloudParserData.companyArr[n] == 1)
            {
                DataMgr.Instance.main.company.companies[n].state = 1;
                DataMgr.Instance.main.company.companies[n].currentCost = cloudParserData.companyCostArr[n];
                DataMgr.Instance.main.company.investLevel[n] = cloudParserData.investLevelArr[n];
            }
            else
            {
                DataMgr.Instance.main.company.companies[n].state = cloudParserData.companyArr[n];
                DataMgr.Instance.main.company.investLevel[n] = 0;
            }
        }
        // Country states are copied as raw integers with no 0/1 mapping, unlike most of the flag
        // lists.
        for (int num = 0; num < cloudParserData.countryArr.Count; num++)
        {
            DataMgr.Instance.main.country.countries[num].state = cloudParserData.countryArr[num];
        }
        DataMgr.Instance.main.country.totalTax = cloudParserData.countryTotalTax;
        DataMgr.Instance.main.social.isGoFacebook = cloudParserData.isGoFacebook;
        DataMgr.Instance.main.social.isInviteFriends = cloudParserData.isInviteFriends;
        DataMgr.Instance.town.totalDay = cloudParserData.townTotalDay;
        DataMgr.Instance.town.currentDay = cloudParserData.townCurrentDay;
        DataMgr.Instance.town.currentTime = cloudParserData.townCurrentTime;
        DataMgr.Instance.town.cafeRepeatNum = cloudParserData.cafeRepeatNum;
        DataMgr.Instance.town.martialGymAttendNum = cloudParserData.martialGymAttendNum;
        DataMgr.Instance.town.martialBelt = cloudParserData.martialBelt;
        for (int num2 = 0; num2 < cloudParserData.isMenuLockArr.Count; num2++)
        {
            // Here 1 means the menu is locked. For isMenuDone just below, 0 means not done.
            if (cloudParserData.isMenuLockArr[num2] == 1)
            {
                DataMgr.Instance.town.isMenuLock[num2] = true;
            }
            else
            {
                DataMgr.Instance.town.isMenuLock[num2] = false;
            }
        }
        for (int num3 = 0; num3 < cloudParserData.isMenuDoneArr.Count; num3++)
        {
            if (cloudParserData.isMenuDoneArr[num3] == 0)
            {
                DataMgr.Instance.town.isMenuDone[num3] = false;
            }
            else
            {
                DataMgr.Instance.town.isMenuDone[num3] = true;
            }
        }
        DataMgr.Instance.town.beggar.extraPoint = cloudParserData.extraPoint;
        DataMgr.Instance.town.beggar.tabBuffPoint = cloudParserData.tabBuffPoint;
        DataMgr.Instance.town.beggar.secondsBuffPoint = cloudParserData.secondsBuffPoint;
        DataMgr.Instance.town.beggar.rewardBuffPoint = cloudParserData.rewardBuffPoint;
        // Item counts and wall flags are copied by position, so the live arrays must hold at least
        // as many entries as the saved lists.
        for (int num4 = 0; num4 < cloudParserData.beggarItemArr.Count; num4++)
        {
            DataMgr.Instance.town.beggar.items[num4].count = cloudParserData.beggarItemArr[num4];
        }
        for (int num5 = 0; num5 < cloudParserData.isWallArr.Count; num5++)
        {
            DataMgr.Instance.town.beggar.isWall[num5] = cloudParserData.isWallArr[num5];
        }
        DataMgr.Instance.town.shop.isSoldOut = cloudParserData.isSoldOut;
        for (int num6 = 0; num6 < cloudParserData.donateArr.Count; num6++)
        {
            DataMgr.Instance.town.donation.donates[num6].level = cloudParserData.donateArr[num6];
        }
        DataMgr.Instance.town.donation.buyFood = cloudParserData.buyFood;
        DataMgr.Instance.town.donation.freeLevel = cloudParserData.donateFreeLevel;
        DataMgr.Instance.town.donation.donatePoint = cloudParserData.donatePoint;
        DataMgr.Instance.town.bank.totalDeposit = cloudParserData.totalDeposit;
        DataMgr.Instance.town.bank.interestRate = cloudParserData.interestRate;
        DataMgr.Instance.town.bank.enterBankCount = cloudParserData.enterBankCount;
        for (int num7 = 0; num7 < cloudParserData.bankArr.Count; num7++)
        {
            // A 0 gives false and any other value true, the same rule the isMenuDone loop uses.
            if (cloudParserData.bankArr[num7] == 0)
            {
                DataMgr.Instance.town.bank.bankItems[num7].trueCheck = false;
            }
            else
            {
                DataMgr.Instance.town.bank.bankItems[num7].trueCheck = true;
            }
        }
        DataMgr.Instance.town.miniGame.leagueOverwatchLegendBestScore = cloudParserData.leagueOverwatchLegendBestScore;
        DataMgr.Instance.town.miniGame.findCoinBestScore = cloudParserData.findCoinBestScore;
        DataMgr.Instance.town.miniGame.findCostBestTime = cloudParserData.findCostBestTime;
        DataMgr.Instance.town.miniGame.matchGameBestTime = cloudParserData.matchGameBestTime;
        // This time has no empty-string fallback. Parse throws FormatException on text it cannot
        // read, and then none of the later fields, DataMgr.Save or the scene load run.
        DataMgr.Instance.town.sleep.startSleepTime = DateTime.Parse(cloudParserData.startSleepTime, CultureInfo.CreateSpecificCulture("公共の場所で\n踊ってはいけません～"));
        // skillStartCoolTime is read at the same index, so it must be at least as long as
        // skillLevel. Each cool-time string is parsed with no empty check, like startSleepTime.
        for (int num8 = 0; num8 < cloudParserData.skillLevel.Count; num8++)
        {
            DataMgr.Instance.main.skill.skillLevel[num8] = cloudParserData.skillLevel[num8];
            DataMgr.Instance.main.skill.skillStartCoolTime[num8] = DateTime.Parse(cloudParserData.skillStartCoolTime[num8], CultureInfo.CreateSpecificCulture("Mansur's sign"));
        }
        for (int num9 = 0; num9 < cloudParserData.questLevel.Count; num9++)
        {
            DataMgr.Instance.option.quest.quests[num9].currentLevel = cloudParserData.questLevel[num9];
        }
        DataMgr.Instance.town.parkGameBestScore = cloudParserData.parkGameBestScore;
        DataMgr.Instance.option.attendance.recordImpossible = cloudParserData.attendanceRecordImpossible;
        DataMgr.Instance.option.attendance.day = cloudParserData.attendanceDay;
        // An empty saveTime is not parsed and is replaced by the server timer's current time.
        // startTime and eventTime below use the same fallback.
        if (cloudParserData.saveTime != string.Empty)
        {
            DataMgr.Instance.option.attendance.saveTime = DateTime.Parse(cloudParserData.saveTime, CultureInfo.CreateSpecificCulture("Example"));
        }
        else
        {
            DataMgr.Instance.option.attendance.saveTime = ServerTimer.Instance.currentTime;
        }
        DataMgr.Instance.main.cashUpgrade.cashPerTabLevel = cloudParserData.cashPerTabLevel;
        DataMgr.Instance.main.cashUpgrade.cashPerSecondsLevel = cloudParserData.cashPerSecondsLevel;
        // An empty clothes list resets slots 0 to 59 to state 0.
        if (cloudParserData.stateArr.Count != 0)
        {
            for (int num10 = 0; num10 < cloudParserData.stateArr.Count; num10++)
            {
                DataMgr.Instance.town.cloth.clothes[num10].state = cloudParserData.stateArr[num10];
            }
        }
        else
        {
            for (int num11 = 0; num11 < 60; num11++)
            {
                DataMgr.Instance.town.cloth.clothes[num11].state = 0;
            }
        }
        DataMgr.Instance.town.cloth.selectClothID = cloudParserData.selectClothID;
        // Unlike the clothes list, an empty plant list leaves every plant's openState and
        // currentTime as they were. When plants are present, plantCurrentTimeArr must be at least
        // as long as plantOpenArr.
        if (cloudParserData.plantOpenArr.Count > 0)
        {
            for (int num12 = 0; num12 < cloudParserData.plantOpenArr.Count; num12++)
            {
                DataMgr.Instance.town.farm.plants[num12].openState = cloudParserData.plantOpenArr[num12];
                DataMgr.Instance.town.farm.plants[num12].currentTime = cloudParserData.plantCurrentTimeArr[num12];
            }
        }
        if (cloudParserData.startTime != string.Empty)
        {
            DataMgr.Instance.main.startTime = DateTime.Parse(cloudParserData.startTime, CultureInfo.CreateSpecificCulture("?subject="));
        }
        else
        {
            DataMgr.Instance.main.startTime = ServerTimer.Instance.currentTime;
        }
        DataMgr.Instance.main.firstPurchase = cloudParserData.firstPurchase;
        for (int num14 = 0; num14 < cloudParserData.eventPurchaseArray.Count; num14++)
        {
            DataMgr.Instance.main.eventPurchases[num14] = cloudParserData.eventPurchaseArray[num14];
        }
        if (cloudParserData.eventTime != string.Empty)
        {
            DataMgr.Instance.main.eventTime = DateTime.Parse(cloudParserData.eventTime, CultureInfo.CreateSpecificCulture("/sec)"));
        }
        else
        {
            DataMgr.Instance.main.eventTime = ServerTimer.Instance.currentTime;
        }
        DataMgr.Instance.main.eventNum = cloudParserData.eventNum;
        DataMgr.Instance.town.firstInFarm = cloudParserData.firstInFarm;
        for (int num15 = 0; num15 < cloudParserData.dollArr.Count; num15++)
        {
            DataMgr.Instance.main.doll.dolls[num15] = cloudParserData.dollArr[num15];
        }
        for (int num16 = 0; num16 < cloudParserData.FishesCount.Count; num16++)
        {
            // Fish counts go through SetFishCount with the index rather than being assigned to a
            // field directly.
            DataMgr.Instance.m_DataFish.SetFishCount(num16, cloudParserData.FishesCount[num16]);
        }
        DataMgr.Instance.m_DataFish.madeFoodCount = cloudParserData.MadeFoodCount;
        // The loop starts at 1, so index 0 of the three dance arrays keeps its current value. For
        // example, a saved length of 5 restores indexes 1 to 4. The length comes from
        // d_CheckItBuyDance1 alone, so the other two saved lists must be at least as long.
        for (int num17 = 1; num17 < cloudParserData.d_CheckItBuyDance1.Count; num17++)
        {
            DataMgr.Instance.main.dance.checkItBuyDance1[num17] = cloudParserData.d_CheckItBuyDance1[num17];
            DataMgr.Instance.main.dance.checkItBuyDance2[num17] = cloudParserData.d_CheckItBuyDance2[num17];
            DataMgr.Instance.main.dance.checkItUsedDance[num17] = cloudParserData.d_CheckItUsedDance[num17];
        }
        DataMgr.Instance.main.dance.isBuyAllDance = cloudParserData.isBuyAllDance;
        // CloudLoad runs after the per-dance flags and isBuyAllDance are set, but before the two
        // group-dance fields further down are assigned.
        DataMgr.Instance.main.dance.CloudLoad();
        DataMgr.Instance.Ssah.totalPlay = cloudParserData.d_TotalPlay;
        DataMgr.Instance.Ssah.multiWin = cloudParserData.d_MultiWin;
        DataMgr.Instance.Ssah.multiLose = cloudParserData.d_MultiLose;
        DataMgr.Instance.Ssah.singleBestScore = cloudParserData.d_SingleBestScore;
        DataMgr.Instance.main.dance.checkAlbaGroupDanceBought = cloudParserData.d_CheckAlbaGroupDanceBought;
        DataMgr.Instance.main.dance.checkAlbaGroupDanceApply = cloudParserData.d_CheckAlbaGroupDanceApply;
        // The saved language is applied through Localization rather than stored in DataMgr.
        Localization.Instance.SetLanguage(cloudParserData.d_DeviceLanguage);
        // Save runs only after every field above has been assigned. LoadScene(0) then replaces the
        // current scene with the one at build index 0, and Unity finishes that load on a later
        // frame.
        DataMgr.Instance.Save();
        SceneManager.LoadScene(0);
	}
}
