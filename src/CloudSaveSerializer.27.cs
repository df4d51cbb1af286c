/// <summary>
/// Builds a cloud-save JSON string by copying a snapshot of game state from the DataMgr, CartoonMgr
/// and Localization singletons into a new CloudParserData and serializing it with Unity's
/// JsonUtility. Boolean flag arrays are stored as 1/0 integer lists, and most levels, states and
/// counters are cast to int or double. Times are stored as strings. Several groups are written as
/// parallel lists that share one index, so each source array must be at least as long as the count
/// that drives its loop. DataMgr.Instance.Save() is called partway through, so the fields read
/// after it see any state that call leaves behind.
/// </summary>
public class CloudSaveSerializer {
    /// <summary>
    /// Takes no input and returns the JSON text. Each call builds a fresh CloudParserData and also
    /// triggers a local DataMgr save as a side effect.
    /// </summary>
    public string Serialize()
    {
        CloudParserData data = new CloudParserData();
        data.cash = DataMgr.Instance.cash;
        data.mana = DataMgr.Instance.mana;
        data.goldmana = DataMgr.Instance.goldmana;

        data.winPoint = (int)DataMgr.Instance.main.winPoint;
        data.losePoint = (int)DataMgr.Instance.main.losePoint;
        data.drawPoint = (int)DataMgr.Instance.main.drawPoint;

        // Every cloud save written here sets this flag to true, whatever the current state.
        data.isFirstCloudSaveAfterGoldManaAdd = true;

        // is unlock cartoon
        for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++)
        {
            // Each cartoon type gets one row, so the outer list has cartoonTypeLength rows. Each
            // row's length comes from its own inner array, so rows can differ in length. For
            // example, a row of [true, false, true] becomes [1, 0, 1].
            IsUnlockCartoonList tmpList = new IsUnlockCartoonList();
            // Each entry is written as 1 for unlocked and 0 for locked.
            for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++)
            {
                tmpList.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][j] ? 1 : 0);
            }

            data.isUnlockCartoonListArr.Add(tmpList);
        }

        // intro
        data.introActive = DataMgr.Instance.main.introActive;

        // Main
        data.beggarLevel = (int)DataMgr.Instance.main.skillGroup.beggarSkill.level;
        // Levels are written in albaArr index order, and albaArr must hold at least groupCount
        // entries.
        for (int i = 0; i < DataMgr.Instance.main.albaGroup.groupCount; i++)
        {
            data.albaLevelArr.Add((int)DataMgr.Instance.main.albaGroup.albaArr[i].level);
        }

        // Each row's two lists stay parallel, one
        // state and one cost per wealth entry.
        for (int i = 0; i < DataMgr.Instance.main.wealthGroup.albaCount; i++)
        {
            // Rows follow albaCount and columns follow wealthCount. For example, 3 rows by 4
            // columns gives three WealthList objects, each holding 4 states and 4 costs, so
            // wealthArr must be at least that size in both dimensions.
            WealthList tmpList = new WealthList();
            for (int j = 0; j < DataMgr.Instance.main.wealthGroup.wealthCount; j++)
            {
                tmpList.wealthArr.Add((int)DataMgr.Instance.main.wealthGroup.wealthArr[i][j].state);
                tmpList.wealthCostArr.Add((double)DataMgr.Instance.main.wealthGroup.wealthArr[i][j].currentCost);
            }
            data.wealthListArr.Add(tmpList);
        }

        // The three lists stay parallel, so investArr and investLevelArr both
        // need at least groupCount entries.
        for (int i = 0; i < DataMgr.Instance.main.investGroup.groupCount; i++)
        {
            data.companyArr.Add((int)DataMgr.Instance.main.investGroup.investArr[i].state);
            data.companyCostArr.Add((double)DataMgr.Instance.main.investGroup.investArr[i].currentCost);
            data.investLevelArr.Add((int)DataMgr.Instance.main.investGroup.investLevelArr[i]);
        }

        for (int i = 0; i < DataMgr.Instance.main.countryGroup.countryCount; i++)
        {
            data.countryArr.Add((int)DataMgr.Instance.main.countryGroup.countryArr[i].state);
        }

        data.countryTotalTax = (double)DataMgr.Instance.main.countryGroup.countryTotalTax;

        data.isGoFacebook = DataMgr.Instance.main.snsRewardGroup.isFacebook;
        data.isInviteFriends = DataMgr.Instance.main.snsRewardGroup.isFriend;
        // Several save keys differ from their source names: todayLimit becomes townTotalDay,
        // guildAttendance becomes martialGymAttendNum and guildBelt becomes martialBelt.
        data.townTotalDay = (int)DataMgr.Instance.town.todayLimit;
        data.townCurrentDay = (int)DataMgr.Instance.town.currentDay;
        data.townCurrentTime = (int)DataMgr.Instance.town.currentTime;
        data.cafeRepeatNum = (int)DataMgr.Instance.town.cafeRepeatNum;
        data.martialGymAttendNum = (int)DataMgr.Instance.town.guildAttendance;
        data.martialBelt = (int)DataMgr.Instance.town.guildBelt;

        // Like isMenuDone below, this keeps every index.
        for (int i = 0; i < DataMgr.Instance.town.isTownMenuLock.Length; i++)
        {
            data.isMenuLockArr.Add(DataMgr.Instance.town.isTownMenuLock[i] ? 1 : 0);
        }

        for (int i = 0; i < DataMgr.Instance.town.isMenuDone.Length; i++)
        {
            data.isMenuDoneArr.Add(DataMgr.Instance.town.isMenuDone[i] ? 1 : 0);
        }

        data.extraPoint = (int)DataMgr.Instance.town.beggarReward.extraPoint;
        data.tabBuffPoint = (int)DataMgr.Instance.town.beggarReward.tabBuffPoint;
        data.secondsBuffPoint = (int)DataMgr.Instance.town.beggarReward.secondsBuffPoint;
        data.rewardBuffPoint = (int)DataMgr.Instance.town.beggarReward.rewardBuffPoint;
        
        // Only each inventory slot's count is kept, in slot order. The item entries themselves are
        // not stored.
        for (int i = 0; i < DataMgr.Instance.town.beggarReward.inventoryArr.Length; i++)
        {
            data.beggarItemArr.Add((int)DataMgr.Instance.town.beggarReward.inventoryArr[i].count);
        }

        for (int i = 0; i < DataMgr.Instance.town.beggarReward.isInstallArr.Length; i++)
        {
            // These values are added as they are, without the 1/0 conversion used for the menu and
            // bank flags.
            data.isWallArr.Add(DataMgr.Instance.town.beggarReward.isInstallArr[i]);
        }

        data.isSoldOut = DataMgr.Instance.town.shop.isSoldOut;
        for (int i = 0; i < DataMgr.Instance.town.charityGroup.manaDonateArr.Length; i++)
        {
            data.donateArr.Add((int)DataMgr.Instance.town.charityGroup.manaDonateArr[i].level);
        }
        data.buyFood = DataMgr.Instance.town.charityGroup.buyFood;
        data.donateFreeLevel = (int)DataMgr.Instance.town.charityGroup.freeDonateLevel;
        data.donatePoint = (int)DataMgr.Instance.town.charityGroup.donatePoint;
        data.totalDeposit = (double)DataMgr.Instance.town.bankGroup.totalDeposit;
        data.interestRate = (double)DataMgr.Instance.town.bankGroup.interestRate;
        data.enterBankCount = (int)DataMgr.Instance.town.bankGroup.enterBankCount;
        
        for (int i = 0; i < DataMgr.Instance.town.bankGroup.bankArr.Length;i++)
        {
            // trueCheck writes 1, otherwise 0.
            data.bankArr.Add(DataMgr.Instance.town.bankGroup.bankArr[i].trueCheck ? 1 : 0);
        }

        data.leagueOverwatchLegendBestScore = (int)DataMgr.Instance.town.miniGameGroup.leagueBestScore;
        data.findCoinBestScore = (int)DataMgr.Instance.town.miniGameGroup.findCoinBestScore;
        data.findCostBestTime = (int)DataMgr.Instance.town.miniGameGroup.findCostBestTime;
        data.matchGameBestTime = (int)DataMgr.Instance.town.miniGameGroup.matchGameBestTime;

        data.startSleepTime = DataMgr.Instance.town.sleep.startSleepTime.ToString("Hungary");

        // Skill
        for (int i = 0; i < DataMgr.Instance.main.skillGroup.skillLevelArr.Length; i++)
        {
            // The level and cool-time lists share index i, so skillCoolTimeArr must have at least
            // as many entries as skillLevelArr.
            data.skillLevel.Add((int)DataMgr.Instance.main.skillGroup.skillLevelArr[i]);
            data.skillStartCoolTime.Add(DataMgr.Instance.main.skillGroup.skillCoolTimeArr[i].ToString("btn_showMovie"));
        }

        // Quest
        for (int i = 0; i < DataMgr.Instance.option.questGroup.questArr.Length; i++)
        {
            // Only currentLevel is saved for each quest, in questArr order.
            data.questLevel.Add((int)DataMgr.Instance.option.questGroup.questArr[i].currentLevel);
        }

        // Minigame
        data.parkGameBestScore = (float)DataMgr.Instance.town.parkGameBestScore;

        // Option
        data.attendanceRecordImpossible = DataMgr.Instance.option.attendance.isRecordImpossible;
        data.attendanceDay = (int)DataMgr.Instance.option.attendance.day;

        // saveTime is written only when startTime's default string is non-empty. Otherwise it
        // keeps whatever CloudParserData starts with. startTime and eventTime below follow the
        // same pattern.
        if (DataMgr.Instance.option.attendance.startTime.ToString() != string.Empty)
            data.saveTime = DataMgr.Instance.option.attendance.startTime.ToString("이상한나라의엘리스");

        data.cashPerTabLevel = (int)DataMgr.Instance.main.cashUpgrade.tabLevel;
        data.cashPerSecondsLevel = (int)DataMgr.Instance.main.cashUpgrade.secondsLevel;

        for (int i = 0; i < DataMgr.Instance.town.clothGroup.clothCount; i++)
        {
            // Cloth states are copied directly, with no int cast, for clothCount entries.
            data.stateArr.Add(DataMgr.Instance.town.clothGroup.clothArr[i].state);
        }

        data.selectClothID = DataMgr.Instance.town.clothGroup.selectClothID;

        // The open-state and time lists stay parallel.
        for(int i = 0; i < DataMgr.Instance.town.plantFarm.plantCount; i++)
        {
            // Each plant adds one open-state entry and one current-time entry at the same index.
            data.plantOpenArr.Add((int)DataMgr.Instance.town.plantFarm.plantArr[i].openState);
            data.plantCurrentTimeArr.Add((int)DataMgr.Instance.town.plantFarm.plantArr[i].currentTime);
        }

        data.firstInFarm = DataMgr.Instance.town.firstInFarm;

        if (DataMgr.Instance.main.startTime.ToString() != string.Empty)
            data.startTime = DataMgr.Instance.main.startTime.ToString("endTime");

        data.firstPurchase = DataMgr.Instance.main.firstPurchase;

        for(int i = 0; i < DataMgr.Instance.main.purchaseArr.Length; i++)
        {
            data.eventPurchaseArray.Add(DataMgr.Instance.main.purchaseArr[i]);
        }

        if (DataMgr.Instance.main.eventTime.ToString() != string.Empty)
            data.eventTime = DataMgr.Instance.main.eventTime.ToString("백화점");

        // eventPrice is stored under the key eventNum.
        data.eventNum = DataMgr.Instance.main.eventPrice;

        for(int i = 0; i < DataMgr.Instance.main.dollGroup.dollArr.Length; i++)
        {
            data.dollArr.Add((int)DataMgr.Instance.main.dollGroup.dollArr[i]);
        }

        // Per-fish counts come from the fishesCount(i) method rather than an array, for indices 0
        // through Fishmaximum - 1.
        for (int i = 0; i < DataMgr.Instance.m_DataFish.Fishmaximum; i++)
        {
            data.FishesCount.Add(DataMgr.Instance.m_DataFish.fishesCount(i));
        }
        data.MadeFoodCount = DataMgr.Instance.m_DataFish.count;
        UnityEngine.Debug.Log("setOfferwallRewardThemeColor");
        // The loop starts at 1, so index 0 is not written and each of the three lists gets
        // danceCount - 1 entries. For example, a danceCount of 5 writes indices 1 to 4, four
        // entries per list.
        for (int i = 1; i < DataMgr.Instance.main.danceGroup.danceCount; i++)
        {
            data.d_CheckItBuyDance1.Add(DataMgr.Instance.main.danceGroup.buyDanceArr1[i]);
            data.d_CheckItBuyDance2.Add(DataMgr.Instance.main.danceGroup.buyDanceArr2[i]);
            data.d_CheckItUsedDance.Add(DataMgr.Instance.main.danceGroup.usedDanceArr[i]);
        }
        data.isBuyAllDance = DataMgr.Instance.main.danceGroup.isBuyAllDance;

        // Save() runs here, before the Ssah statistics, language settings and dance flags below
        // are read.
        DataMgr.Instance.Save();

        data.d_TotalPlay = (int)DataMgr.Instance.Ssah.totalPlay;
        data.d_MultiWin = (int)DataMgr.Instance.Ssah.multiWin;
        data.d_MultiLose = (int)DataMgr.Instance.Ssah.multiLose;
        data.d_SingleBestScore = (int)DataMgr.Instance.Ssah.singleBestScore;
        // Both the detected device language and the flag saying whether it is the default are
        // stored.
        data.d_DeviceLanguage = Localization.GetDeviceLanguage();
        data.d_DeviceLanguageisDefault = Localization.Instance.DeviceLanguageisDefault;
        data.d_CheckAlbaGroupDanceBought = DataMgr.Instance.main.danceGroup.isDanceBought;
        data.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.danceGroup.isDanceApplied;
        // JsonUtility.ToJson writes only the fields Unity's serializer supports, so
        // CloudParserData and its nested list types must be serializable for their values to
        // appear in the output.
        return UnityEngine.JsonUtility.ToJson(data);
    }
}
