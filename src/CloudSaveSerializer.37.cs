/*
 * Restores a player's progress from a cloud save. A JSON string is parsed into a CloudParserData
 * object with Unity's JsonUtility, and its fields are copied into the game state held by DataMgr
 * (reached through GetInstance, GetData and Instance) and by CartoonMgr, with many values wrapped
 * in ObscuredInt, ObscuredDouble or ObscuredFloat. Integer flags in the save become booleans, and
 * lists are copied index by index into existing state lists. Empty date strings or empty lists
 * fall back to the server's current time or to fixed defaults. Once everything is written, the
 * state is saved and scene 1 is loaded.
 */
using System.Globalization;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CloudSaveSerializer {
    /// <summary>
    /// Works in one pass, top to bottom, with no return value. Each list loop is bounded by the
    /// saved list's Count, so every destination list must have at least that many entries. The
    /// local Save and the scene load come last, so they see the fully restored state.
    /// </summary>
    public void Deserialize(string json) {
        CloudParserData cloudData = new CloudParserData();
        cloudData = JsonUtility.FromJson<CloudParserData>(json);
        DataMgr.GetInstance().cash = (ObscuredDouble)cloudData.cash;
        DataMgr.GetInstance().mana = (ObscuredInt)cloudData.mana;
        DataMgr.GetData().main.winPoint = (ObscuredInt)cloudData.winPoint;
        DataMgr.GetData().main.losePoint = (ObscuredInt)cloudData.losePoint;
        DataMgr.Instance.main.drawPoint = (ObscuredInt)cloudData.drawPoint;
        // When the save carries isFirstCloudSaveAfterGoldManaAdd, the stored goldmana is ignored
        // and the value is set to 7.
        if (cloudData.isFirstCloudSaveAfterGoldManaAdd) {
            DataMgr.GetData().goldmana = (ObscuredInt)7;
        } else {
            DataMgr.GetData().goldmana = (ObscuredInt)cloudData.goldmana;
        }

        // Saved unlock flags are integers: 0 becomes false and any other value becomes true, so 2
        // also unlocks.
        for (int i = 0; i < cloudData.isUnlockCartoonListArr.Count; i++) {
            for (int j = 0; j < cloudData.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; j++) {
                if (cloudData.isUnlockCartoonListArr[i].isUnlockCartoonArr[j] == 0) {
                    CartoonMgr.Instance.isUnlockCartoonArr[i][j] = false;
                } else {
                    CartoonMgr.Instance.isUnlockCartoonArr[i][j] = true;
                }
            }
        }

        DataMgr.GetInstance().main.introActive = cloudData.introActive;
        DataMgr.GetData().main.character.beggar.level = (ObscuredInt)cloudData.beggarLevel;

        // Levels are matched to albaList by position: saved entry i sets the level of albaList[i].
        for (int i = 0; i < cloudData.albaLevelArr.Count; i++) {
            DataMgr.Instance.main.alba.albaList[i].level = (ObscuredInt)cloudData.albaLevelArr[i];
        }

        // Only the value 1 marks a wealth item as owned, and only then is its currentCost read
        // from the parallel wealthCostArr at the same index. Any other value sets state 0 and
        // leaves the current cost as it was.
        for (int i = 0; i < cloudData.wealthListArr.Count; i++) {
            for (int j = 0; j < cloudData.wealthListArr[i].wealthArr.Count; j++) {
                if (cloudData.wealthListArr[i].wealthArr[j] == 1) {
                    DataMgr.GetData().main.wealth.wealthList[i][j].state = (ObscuredInt)1;
                    DataMgr.GetInstance().main.wealth.wealthList[i][j].currentCost = (ObscuredDouble)cloudData.wealthListArr[i].wealthCostArr[j];
                } else {
                    DataMgr.GetInstance().main.wealth.wealthList[i][j].state = (ObscuredInt)0;
                }
            }
        }

        // A value of 1 restores state, cost and invest level from three parallel arrays. Any other
        // value is copied into state as is (2 stays 2), the invest level resets to 0, and
        // currentCost is left unchanged.
        for (int i = 0; i < cloudData.companyArr.Count; i++) {
            if (cloudData.companyArr[i] == 1) {
                DataMgr.GetData().main.company.companyList[i].state = (ObscuredInt)1;
                DataMgr.GetData().main.company.companyList[i].currentCost = (ObscuredDouble)cloudData.companyCostArr[i];
                DataMgr.GetData().main.company.investLevel[i] = (ObscuredInt)cloudData.investLevelArr[i];
            } else {
                DataMgr.GetInstance().main.company.companyList[i].state = (ObscuredInt)cloudData.companyArr[i];
                DataMgr.GetData().main.company.investLevel[i] = (ObscuredInt)0;
            }
        }

        // Country states are copied without translation, unlike the 0/1 flag lists around them.
        for (int i = 0; i < cloudData.countryArr.Count; i++) {
            DataMgr.GetData().main.country.countryList[i].state = (ObscuredInt)cloudData.countryArr[i];
        }

        DataMgr.Instance.main.country.totalTax = (ObscuredDouble)cloudData.countryTotalTax;
        DataMgr.GetData().main.social.isGoFacebook = cloudData.isGoFacebook;
        DataMgr.GetData().main.social.isInviteFriends = cloudData.isInviteFriends;
        DataMgr.Instance.town.totalDay = (ObscuredInt)cloudData.townTotalDay;
        DataMgr.GetData().town.currentDay = (ObscuredInt)cloudData.townCurrentDay;
        DataMgr.GetData().town.currentTime = (ObscuredInt)cloudData.townCurrentTime;
        DataMgr.Instance.town.cafeRepeatNum = (ObscuredInt)cloudData.cafeRepeatNum;
        DataMgr.GetInstance().town.martialGymAttendNum = (ObscuredInt)cloudData.martialGymAttendNum;
        DataMgr.GetInstance().town.martialBelt = (ObscuredInt)cloudData.martialBelt;

        // This flag is inverted: a saved 1 means locked, so isMenuOpen becomes false. Any other
        // value, such as 0, opens the menu.
        for (int i = 0; i < cloudData.isMenuLockArr.Count; i++) {
            if (cloudData.isMenuLockArr[i] == 1) {
                DataMgr.GetData().town.isMenuOpen[i] = false;
            } else {
                DataMgr.Instance.town.isMenuOpen[i] = true;
            }
        }

        // Here 0 means not done and any other value means done.
        for (int i = 0; i < cloudData.isMenuDoneArr.Count; i++) {
            if (cloudData.isMenuDoneArr[i] == 0) {
                DataMgr.GetInstance().town.isMenuDone[i] = false;
            } else {
                DataMgr.GetData().town.isMenuDone[i] = true;
            }
        }

        DataMgr.GetData().town.buff.extraPoint = (ObscuredInt)cloudData.extraPoint;
        DataMgr.GetInstance().town.buff.tabBuffPoint = (ObscuredInt)cloudData.tabBuffPoint;
        DataMgr.GetInstance().town.buff.secondsBuffPoint = (ObscuredInt)cloudData.secondsBuffPoint;
        DataMgr.Instance.town.buff.rewardBuffPoint = (ObscuredInt)cloudData.rewardBuffPoint;

        for (int i = 0; i < cloudData.beggarItemArr.Count; i++) {
            DataMgr.GetInstance().town.buff.beggarItems[i].count = (ObscuredInt)cloudData.beggarItemArr[i];
        }

        for (int i = 0; i < cloudData.isWallArr.Count; i++) {
            DataMgr.Instance.town.buff.isWall[i] = cloudData.isWallArr[i];
        }

        DataMgr.GetData().town.shop.isSoldOut = cloudData.isSoldOut;

        for (int i = 0; i < cloudData.donateArr.Count; i++) {
            DataMgr.GetData().town.donate.donateList[i].level = (ObscuredInt)cloudData.donateArr[i];
        }

        DataMgr.Instance.town.donate.buyFood = cloudData.buyFood;
        DataMgr.GetInstance().town.donate.freeLevel = (ObscuredInt)cloudData.donateFreeLevel;
        DataMgr.GetInstance().town.donate.donatePoint = (ObscuredInt)cloudData.donatePoint;
        DataMgr.GetData().town.bank.totalDeposit = (ObscuredDouble)cloudData.totalDeposit;
        DataMgr.GetData().town.bank.interestRate = (ObscuredDouble)cloudData.interestRate;
        DataMgr.Instance.town.bank.enterBankCount = (ObscuredInt)cloudData.enterBankCount;

        // Bank entries follow the same rule: 0 becomes false, anything else true.
        for (int i = 0; i < cloudData.bankArr.Count; i++) {
            if (cloudData.bankArr[i] == 0) {
                DataMgr.GetData().town.bank.bankList[i].trueCheck = false;
            } else {
                DataMgr.GetInstance().town.bank.bankList[i].trueCheck = true;
            }
        }

        DataMgr.GetInstance().town.miniGame.leagueOverwatchLegendBestScore = (ObscuredInt)cloudData.leagueOverwatchLegendBestScore;
        DataMgr.Instance.town.miniGame.findCoinBestScore = (ObscuredInt)cloudData.findCoinBestScore;
        DataMgr.GetData().town.miniGame.findCostBestTime = (ObscuredInt)cloudData.findCostBestTime;
        DataMgr.GetInstance().town.miniGame.matchGameBestTime = (ObscuredInt)cloudData.matchGameBestTime;
        // The saved text is read by DateTime.Parse using the culture that CreateSpecificCulture
        // builds from the given name, so that culture decides how the date text is interpreted.
        DataMgr.Instance.town.sleep.startSleepTime = System.DateTime.Parse(cloudData.startSleepTime, CultureInfo.CreateSpecificCulture("btn_restartWithMana"));
        // Skill levels and cooldown start times are read in step with skillLevel's Count, so
        // skillStartCoolTime needs at least as many entries.
        for (int i = 0; i < cloudData.skillLevel.Count; i++) {
            DataMgr.GetInstance().main.character.skillLevel[i] = (ObscuredInt)cloudData.skillLevel[i];
            DataMgr.Instance.main.character.skillStartCoolTime[i] = System.DateTime.Parse(cloudData.skillStartCoolTime[i], CultureInfo.CreateSpecificCulture("페루"));
        }
        for (int i = 0; i < cloudData.questLevel.Count; i++) {
            DataMgr.Instance.option.quest.questList[i].currentLevel = (ObscuredInt)cloudData.questLevel[i];
        }
        DataMgr.Instance.town.parkGameBestScore = (ObscuredFloat)cloudData.parkGameBestScore;
        DataMgr.GetInstance().option.attendance.recordImpossible = cloudData.attendanceRecordImpossible;
        DataMgr.GetInstance().option.attendance.attendanceDay = (ObscuredInt)cloudData.attendanceDay;

        // An empty saveTime makes the attendance record start from the server's current time
        // instead of a parsed date.
        if (cloudData.saveTime != string.Empty) {
            DataMgr.Instance.option.attendance.saveTime = System.DateTime.Parse(cloudData.saveTime, CultureInfo.CreateSpecificCulture("KRW"));
        } else {
            DataMgr.GetData().option.attendance.saveTime = ServerTimer.GetInstance().currentTime;
        }

        DataMgr.GetData().main.cashUpgrade.cashPerTabLevel = (ObscuredInt)cloudData.cashPerTabLevel;
        DataMgr.Instance.main.cashUpgrade.cashPerSecondsLevel = (ObscuredInt)cloudData.cashPerSecondsLevel;

        // A save without clothing states gives clothList indices 1 through 98 state 1. Index 0 is
        // left as it was.
        if (cloudData.stateArr.Count != 0) {
            for (int i = 0; i < cloudData.stateArr.Count; i++) {
                DataMgr.Instance.town.cloth.clothList[i].state = cloudData.stateArr[i];
            }
        } else {
            for (int i = 1; i < 99; i++) {
                DataMgr.GetInstance().town.cloth.clothList[i].state = 1;
            }
        }

        DataMgr.GetInstance().town.cloth.selectClothID = cloudData.selectClothID;

        // Open state and current time come from two parallel arrays indexed together. With no
        // saved plants, indices 1 through 7 get openState 0 and currentTime 1, and index 0 is not
        // touched.
        if (cloudData.plantOpenArr.Count > 0) {
            for (int i = 0; i < cloudData.plantOpenArr.Count; i++) {
                DataMgr.Instance.town.farm.plantList[i].openState = (ObscuredInt)cloudData.plantOpenArr[i];
                DataMgr.Instance.town.farm.plantList[i].currentTime = (ObscuredInt)cloudData.plantCurrentTimeArr[i];

            }
        } else {
            for (int i = 1; i < 8; i++) {
                DataMgr.Instance.town.farm.plantList[i].openState = (ObscuredInt)0;
                DataMgr.Instance.town.farm.plantList[i].currentTime = (ObscuredInt)1;
            }
        }

        // An empty startTime falls back to the server's current time, as saveTime does.
        if (cloudData.startTime != string.Empty) {
            DataMgr.GetInstance().main.startTime = System.DateTime.Parse(cloudData.startTime, CultureInfo.CreateSpecificCulture("表示された金額を探し、速くクリックして\n新記録を作りましょう！"));
        } else {
            DataMgr.GetInstance().main.startTime = ServerTimer.GetTimer().currentTime;
        }

        DataMgr.GetData().main.firstPurchase = cloudData.firstPurchase;

        // Copying starts at index 1, so eventPurchase[0] keeps its existing value.
        for (int i = 1; i < cloudData.eventPurchaseArray.Count; i++) {
            DataMgr.GetData().main.eventPurchase[i] = cloudData.eventPurchaseArray[i];
        }

        // An empty eventTime is replaced with the current time from ServerTimer.GetCurrent().
        if (cloudData.eventTime != string.Empty) {
            DataMgr.Instance.main.eventTime = System.DateTime.Parse(cloudData.eventTime, CultureInfo.CreateSpecificCulture("com.unity3d.player.UnityPlayer"));
        } else {
            DataMgr.GetData().main.eventTime = ServerTimer.GetCurrent().currentTime;
        }

        DataMgr.GetData().main.eventNum = cloudData.eventNum;
        DataMgr.GetInstance().town.firstInFarm = cloudData.firstInFarm;

        for (int i = 0; i < cloudData.dollArr.Count; i++) {
            DataMgr.Instance.main.doll.dollCount[i] = (ObscuredInt)cloudData.dollArr[i];
        }

        // Fish counts are applied through SetFishCount with the index and the count, not by
        // writing a field directly.
        for (int i = 0; i < cloudData.FishesCount.Count; i++) {
            DataMgr.GetInstance().m_DataFish.SetFishCount(i, cloudData.FishesCount[i]);
        }

        DataMgr.GetData().m_DataFish.madeFoodCount = cloudData.MadeFoodCount;

        // Starts at index 1 and is bounded by d_CheckItBuyDance1's Count. The other two dance
        // lists are read at the same index, so each needs at least that many entries, and index 0
        // of all three stays unchanged.
        for (int i = 1; i < cloudData.d_CheckItBuyDance1.Count; i++) {
            DataMgr.GetInstance().main.dance.isBuyDance1[i] = cloudData.d_CheckItBuyDance1[i];
            DataMgr.Instance.main.dance.isBuyDance2[i] = cloudData.d_CheckItBuyDance2[i];
            DataMgr.GetData().main.dance.isUsedDance[i] = cloudData.d_CheckItUsedDance[i];
        }

        DataMgr.GetData().main.dance.isBuyAllDance = cloudData.isBuyAllDance;
        // Refresh runs after every dance flag above, including isBuyAllDance, has been restored,
        // so it works from the loaded values.
        DataMgr.GetInstance().main.dance.Refresh();

        DataMgr.GetInstance().Ssah.totalPlay = (ObscuredInt)cloudData.d_TotalPlay;
        DataMgr.Instance.Ssah.multiWin = (ObscuredInt)cloudData.d_MultiWin;
        DataMgr.Instance.Ssah.multiLose = (ObscuredInt)cloudData.d_MultiLose;
        DataMgr.Instance.Ssah.singleBestScore = (ObscuredInt)cloudData.d_SingleBestScore;
        DataMgr.Instance.main.dance.albaGroupDanceBought = cloudData.d_CheckAlbaGroupDanceBought;
        DataMgr.GetInstance().main.dance.albaGroupDanceApply = cloudData.d_CheckAlbaGroupDanceApply;
        // The device language stored in the save is reapplied through Localization.
        Localization.GetInstance().SetLanguage(cloudData.d_DeviceLanguage);
        // Writes the restored state out before the scene changes.
        DataMgr.GetInstance().Save();

        // Loads the scene at build index 1 so it starts from the restored data.
        SceneManager.LoadScene(1);
    }
}
