/*
 * Turns a JSON cloud save into a CloudParserData object and copies its fields, one way, into the
 * live game state held by the DataMgr singleton (main, option, town and fish data), CartoonMgr and
 * Localization. The length of each saved array sets its loop count, and 0/1 integer flags become
 * booleans or state values. Empty date strings fall back to the ServerTimer's current time. All
 * fields are written before the dance selection is applied, the language is switched, SetDance
 * runs and scene build index 1 is loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class CloudSaveSerializer
{
    /// <summary>
    /// 클라우드 슬롯 저장 데이터 적용
    /// </summary>
    public void ApplyCloudSaveData(string jsonData)
    {
        CloudParserData saveData = new CloudParserData();
        // JsonUtility.FromJson returns a new object, so the instance created on the line above is
        // replaced. Fields absent from the JSON keep their default values.
        saveData = JsonUtility.FromJson<CloudParserData>(jsonData);

        // Local aliases for the DataMgr parts. Some later lines write through DataMgr.Instance
        // directly, and both forms reach the same objects.
        var mainData = DataMgr.Instance.main;
        var optionData = DataMgr.Instance.option;
        var townData = DataMgr.Instance.town;
        var cartoon = CartoonMgr.Instance;
        var fishData = DataMgr.Instance.m_DataFish;

        DataMgr.Instance.cash = saveData.cash;
        DataMgr.Instance.mana = (int)saveData.mana;
        mainData.winPoint = (int)saveData.winPoint;
        mainData.losePoint = (int)saveData.losePoint;
        mainData.drawPoint = (int)saveData.drawPoint;

        // When this flag is set, the saved goldmana value is ignored and a fixed amount is used
        // instead.
        if (saveData.isFirstCloudSaveAfterGoldManaAdd)
        {
            DataMgr.Instance.goldmana = 7;
        }
        else
        {
            DataMgr.Instance.goldmana = (int)saveData.goldmana;
        }

        // Only a stored 1 unlocks a cartoon; any other value locks it. For example, a saved row
        // [1,0,2] gives true,false,false. Each live row must be at least as long as its saved row.
        for (int i = 0; i < saveData.isUnlockCartoonListArr.Count; ++i)
        {
            for (int j = 0; j < saveData.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; ++j)
            {
                if (saveData.isUnlockCartoonListArr[i].isUnlockCartoonArr[j] == 1)
                {
                    cartoon.isUnlockCartoonArr[i][j] = true;
                }
                else
                {
                    cartoon.isUnlockCartoonArr[i][j] = false;
                }
            }
        }

        mainData.introActive = saveData.introActive;
        mainData.skill.beggarSkill.level = (int)saveData.beggarLevel;

        for (int i = 0; i < saveData.albaLevelArr.Count; ++i)
        {
            mainData.alba.albaList[i].level = saveData.albaLevelArr[i];
        }

        // For a wealth entry saved as 1, the state and cost are restored from the parallel
        // wealthCostArr. For any other value the state becomes 0 and the live currentCost is left
        // unchanged.
        for (int i = 0; i < saveData.wealthListArr.Count; ++i)
        {
            for (int j = 0; j < saveData.wealthListArr[i].wealthArr.Count; ++j)
            {
                if (saveData.wealthListArr[i].wealthArr[j] == 1)
                {
                    DataMgr.Instance.main.wealth.wealthList[i][j].state = 1;
                    mainData.wealth.wealthList[i][j].currentCost = saveData.wealthListArr[i].wealthCostArr[j];
                }
                else
                {
                    mainData.wealth.wealthList[i][j].state = 0;
                }
            }
        }

        // When the saved value is 1, the company's state, cost and invest level are restored;
        // companyCostArr and investLevelArr must be at least as long as companyArr. Otherwise the
        // raw saved value becomes the state (a 2 stays 2), the invest level is reset to 0 and the
        // cost is left as it was.
        for (int i = 0; i < saveData.companyArr.Count; ++i)
        {
            if (saveData.companyArr[i] == 1)
            {
                mainData.company.companyList[i].state = 1;
                mainData.company.companyList[i].currentCost = saveData.companyCostArr[i];
                mainData.company.investLevel[i] = saveData.investLevelArr[i];
            }
            else
            {
                mainData.company.companyList[i].state = saveData.companyArr[i];
                mainData.company.investLevel[i] = 0;
            }
        }

        for (int i = 0; i < saveData.countryArr.Count; ++i)
        {
            DataMgr.Instance.main.country.countryList[i].state = saveData.countryArr[i];
        }

        mainData.country.totalTax = saveData.countryTotalTax;
        mainData.social.isGoFacebook = saveData.isGoFacebook;
        mainData.social.isInviteFriends = saveData.isInviteFriends;

        townData.totalDay = (int)saveData.townTotalDay;
        DataMgr.Instance.town.currentDay = (int)saveData.townCurrentDay;
        townData.currentTime = (int)saveData.townCurrentTime;
        townData.cafeRepeatNum = (int)saveData.cafeRepeatNum;
        townData.martialGymAttendNum = (int)saveData.martialGymAttendNum;
        townData.martialBelt = (int)saveData.martialBelt;

        // The two loops test opposite values. A menu is unlocked only when the saved lock value is
        // 0, while a menu counts as done only when its saved value is 1. So a saved 2 means locked
        // and not done.
        for (int i = 0; i < saveData.isMenuLockArr.Count; ++i)
        {
            if (saveData.isMenuLockArr[i] == 0)
            {
                DataMgr.Instance.town.isMenuLock[i] = false;
            }
            else
            {
                DataMgr.Instance.town.isMenuLock[i] = true;
            }
        }

        for (int i = 0; i < saveData.isMenuDoneArr.Count; ++i)
        {
            if (saveData.isMenuDoneArr[i] == 1)
            {
                DataMgr.Instance.town.isMenuDone[i] = true;
            }
            else
            {
                DataMgr.Instance.town.isMenuDone[i] = false;
            }
        }

        townData.beggarTab.extraPoint = (int)saveData.extraPoint;
        DataMgr.Instance.town.beggarTab.tabBuffPoint = (int)saveData.tabBuffPoint;
        DataMgr.Instance.town.beggarTab.secondsBuffPoint = (int)saveData.secondsBuffPoint;
        DataMgr.Instance.town.beggarTab.rewardBuffPoint = (int)saveData.rewardBuffPoint;

        for (int i = 0; i < saveData.beggarItemArr.Count; ++i)
        {
            townData.beggarTab.beggarItemList[i].count = (int)saveData.beggarItemArr[i];
        }

        for (int i = 0; i < saveData.isWallArr.Count; ++i)
        {
            townData.beggarTab.isWallOpen[i] = saveData.isWallArr[i];
        }

        DataMgr.Instance.town.wasteBook.isSoldOut = saveData.isSoldOut;

        for (int i = 0; i < saveData.donateArr.Count; ++i)
        {
            townData.donateTab.donateList[i].level = (int)saveData.donateArr[i];
        }

        townData.donateTab.buyFood = saveData.buyFood;
        DataMgr.Instance.town.donateTab.freeDonateLevel = (int)saveData.donateFreeLevel;
        DataMgr.Instance.town.donateTab.donatePoint = (int)saveData.donatePoint;

        townData.bankTab.totalDeposit = saveData.totalDeposit;
        townData.bankTab.interestRate = saveData.interestRate;
        DataMgr.Instance.town.bankTab.enterBankCount = (int)saveData.enterBankCount;

        // Only a saved 1 sets trueCheck; any other value clears it.
        for (int i = 0; i < saveData.bankArr.Count; ++i)
        {
            if (saveData.bankArr[i] == 1)
            {
                townData.bankTab.bankList[i].trueCheck = true;
            }
            else
            {
                DataMgr.Instance.town.bankTab.bankList[i].trueCheck = false;
            }
        }

        townData.leagueBest.leagueOverwatchLegendBestScore = (int)saveData.leagueOverwatchLegendBestScore;
        DataMgr.Instance.town.leagueBest.findCoinBestScore = (int)saveData.findCoinBestScore;
        DataMgr.Instance.town.leagueBest.findCostBestTime = (int)saveData.findCostBestTime;
        townData.leagueBest.matchGameBestTime = (int)saveData.matchGameBestTime;
        // DateTime.Parse throws on text it cannot read. Because fields are assigned in order,
        // everything above would already be overwritten when that happens.
        DataMgr.Instance.town.monsterGym.startSleepTime = System.DateTime.Parse(saveData.startSleepTime, System.Globalization.CultureInfo.CreateSpecificCulture("FishingGame Restart"));

        // skillStartCoolTime is indexed by skillLevel's count, so it needs at least as many
        // entries.
        for (int i = 0; i < saveData.skillLevel.Count; ++i)
        {
            DataMgr.Instance.main.skill.skillLevel[i] = (int)saveData.skillLevel[i];
            DataMgr.Instance.main.skill.skillStartCoolTime[i] = System.DateTime.Parse(saveData.skillStartCoolTime[i], System.Globalization.CultureInfo.CreateSpecificCulture("コスリコスリダンス"));
        }

        for (int i = 0; i < saveData.questLevel.Count; ++i)
        {
            DataMgr.Instance.option.questData.questList[i].currentLevel = (int)saveData.questLevel[i];
        }

        DataMgr.Instance.town.parkGameBestScore = (float)saveData.parkGameBestScore;

        optionData.attendanceRecord.attendanceRecordImpossible = saveData.attendanceRecordImpossible;
        optionData.attendanceRecord.attendanceDay = (int)saveData.attendanceDay;

        // An empty saved time means none was recorded, so the current server time is used instead.
        if (saveData.saveTime != string.Empty)
        {
            DataMgr.Instance.option.attendanceRecord.saveTime = System.DateTime.Parse(saveData.saveTime, System.Globalization.CultureInfo.CreateSpecificCulture("The value of purchased assets only increases.\nHowever, there are some differences in the rise rate."));
        }
        else
        {
            DataMgr.Instance.option.attendanceRecord.saveTime = ServerTimer.Instance.currentTime;
        }

        mainData.cashUpgrade.cashPerTabLevel = (int)saveData.cashPerTabLevel;
        mainData.cashUpgrade.cashPerSecondsLevel = (int)saveData.cashPerSecondsLevel;

        // When the save has no cloth states, the first 33 cloth entries are set to state 1, so
        // clothList must hold at least 33 items.
        if (saveData.stateArr.Count != 0)
        {
            for (int i = 0; i < saveData.stateArr.Count; ++i)
            {
                DataMgr.Instance.town.beggarOpenUp.clothList[i].state = saveData.stateArr[i];
            }
        }
        else
        {
            for (int i = 0; i < 33; ++i)
            {
                DataMgr.Instance.town.beggarOpenUp.clothList[i].state = 1;
            }
        }

        DataMgr.Instance.town.beggarOpenUp.selectClothID = saveData.selectClothID;

        // plantCurrentTimeArr is indexed by plantOpenArr's count. When no plant data was saved,
        // only plantList[1] is reset to openState 0 and currentTime 1; all other entries keep
        // their current values.
        if (saveData.plantOpenArr.Count > 0)
        {
            for (int i = 0; i < saveData.plantOpenArr.Count; ++i)
            {
                DataMgr.Instance.town.plantTimeReward.plantList[i].openState = saveData.plantOpenArr[i];
                DataMgr.Instance.town.plantTimeReward.plantList[i].currentTime = saveData.plantCurrentTimeArr[i];
            }
        }
        else
        {
            for (int i = 1; i < 2; ++i)
            {
                DataMgr.Instance.town.plantTimeReward.plantList[i].openState = 0;
                DataMgr.Instance.town.plantTimeReward.plantList[i].currentTime = 1;
            }
        }

        // Same empty-string fallback as saveTime: no stored start time means the current server
        // time.
        if (saveData.startTime != string.Empty)
        {
            DataMgr.Instance.main.startTime = System.DateTime.Parse(saveData.startTime, System.Globalization.CultureInfo.CreateSpecificCulture("yyyy/MM/dd HH:mm:ss"));
        }
        else
        {
            DataMgr.Instance.main.startTime = ServerTimer.Instance.currentTime;
        }

        DataMgr.Instance.main.firstPurchase = saveData.firstPurchase;

        // The loop starts at index 1, so eventPurchase[0] keeps its current value.
        for (int i = 1; i < saveData.eventPurchaseArray.Count; ++i)
        {
            DataMgr.Instance.main.eventPurchase[i] = saveData.eventPurchaseArray[i];
        }

        // An empty saved event time falls back to the current server time.
        if (saveData.eventTime != string.Empty)
        {
            DataMgr.Instance.main.eventTime = System.DateTime.Parse(saveData.eventTime, System.Globalization.CultureInfo.CreateSpecificCulture("게 X "));
        }
        else
        {
            DataMgr.Instance.main.eventTime = ServerTimer.Instance.currentTime;
        }

        DataMgr.Instance.main.eventNum = saveData.eventNum;
        townData.firstInFarm = saveData.firstInFarm;

        for (int i = 0; i < saveData.dollArr.Count; ++i)
        {
            mainData.dollInventory.collection[i] = saveData.dollArr[i];
        }

        // Fish counts go through SetFishCount, one index at a time, rather than direct field
        // writes.
        for (int i = 0; i < saveData.FishesCount.Count; ++i)
        {
            DataMgr.Instance.m_DataFish.SetFishCount(i, saveData.FishesCount[i]);
        }

        fishData.MadeFoodCount = saveData.MadeFoodCount;

        // All three dance arrays are indexed by the count of d_CheckItBuyDance1, so the
        // bought-commercial and selected arrays must be at least as long.
        for (int i = 0; i < saveData.d_CheckItBuyDance1.Count; ++i)
        {
            mainData.dance.isBought[i] = saveData.d_CheckItBuyDance1[i];
            DataMgr.Instance.main.dance.isBoughtCommercial[i] = saveData.d_CheckItBuyDance2[i];
            DataMgr.Instance.main.dance.isSelected[i] = saveData.d_CheckItUsedDance[i];
        }

        mainData.dance.isBuyAllDance = saveData.isBuyAllDance;
        // Runs after isSelected and isBuyAllDance are assigned, so it works from the loaded
        // values.
        mainData.dance.ApplySelectResult();
        DataMgr.Instance.Ssah.d_TotalPlay = (int)saveData.d_TotalPlay;
        DataMgr.Instance.Ssah.d_MultiWin = (int)saveData.d_MultiWin;
        DataMgr.Instance.Ssah.d_MultiLose = (int)saveData.d_MultiLose;
        DataMgr.Instance.Ssah.d_SingleBestScore = (int)saveData.d_SingleBestScore;
        mainData.dance.isBoughtGroupDance = saveData.d_CheckAlbaGroupDanceBought;
        DataMgr.Instance.main.dance.isApplyGroupDance = saveData.d_CheckAlbaGroupDanceApply;
        // The language is switched and SetDance runs only after every field is restored. Loading
        // build index 1 comes last, so the next scene starts from the fully applied save.
        Localization.Instance.ChangeLanguage_Cloud(saveData.d_DeviceLanguage);
        DataMgr.Instance.SetDance();
        SceneManager.LoadScene(1);
    }
}
