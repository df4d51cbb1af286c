/*
 * Takes a snapshot of game progress for cloud saving and returns it as a JSON string. SaveToJson
 * reads live values from the DataMgr and CartoonMgr singletons and from Localization, and copies
 * them into a new CloudParserData object. Along the way it casts numbers to plain int, double or
 * float, turns bool arrays into 0/1 lists and flattens nested arrays into lists of small list
 * objects. It then serializes that object with JsonUtility. The class holds no state of its own,
 * so each call builds a fresh object. The only required order is that _answerLoad runs before the
 * Ssah counters are read.
 */
using UnityEngine;

public class CloudSaveSerializer {
    /// <summary>
    /// Each list is filled in index order, so a value's position in a saved list equals its index
    /// in the source array. Any loader must read the lists back in that same order and with the
    /// same bounds. Each cast matches the type of the CloudParserData field it fills.
    /// </summary>
    public string SaveToJson() {
        CloudParserData data = new CloudParserData();
        data.cash = (double)DataMgr.Instance.cash;
        data.mana = (int)DataMgr.Instance.mana;
        data.goldmana = (int)DataMgr.Instance.goldmana;
        data.winPoint = (int)DataMgr.Instance.main.winPoint;
        data.losePoint = (int)DataMgr.Instance.main.losePoint;
        data.drawPoint = (int)DataMgr.Instance.main.drawPoint;
        // Set to false on every save, since this save already carries the current goldmana value.
        data.isFirstCloudSaveAfterGoldManaAdd = false;
        // The jagged unlock array keeps its shape. Each cartoon type gets its own
        // IsUnlockCartoonList, sized by that type's inner array. For example, three types with
        // inner lengths 4, 2 and 5 produce three lists of 4, 2 and 5 entries.
        for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++) {
            IsUnlockCartoonList nowData = new IsUnlockCartoonList();

            for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++) {
                // An unlocked cartoon is stored as 1 and a locked one as 0. The menu and bank
                // flags below store true as 1.
                nowData.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][j] == true ? 1 : 0);
            }

            data.isUnlockCartoonListArr.Add(nowData);
        }
        data.introActive = DataMgr.Instance.main.introActive;
        data.beggarLevel = (int)DataMgr.Instance.main.beggar.outcome.level;
        // The loop is bounded by alba.numberOf, not by drawing.Length. So only the first numberOf
        // entries are saved, and a numberOf larger than the array would throw.
        for (int i = 0; i < DataMgr.Instance.main.alba.numberOf; i++) {
            data.albaLevelArr.Add((int)DataMgr.Instance.main.alba.drawing[i].level);
        }

        // The two lists in each WealthList stay the same length and pair up by position.
        for (int i = 0; i < DataMgr.Instance.main.wealth.column; i++) {
            WealthList nowData = new WealthList();
            // Each column yields one WealthList holding row entries. For example, column 2 and row
            // 3 give two WealthLists of three states and three costs each. Entry j of list i comes
            // from wealthArr[i][j].
            for (int j = 0; j < DataMgr.Instance.main.wealth.row; j++) {
                nowData.wealthArr.Add((int)DataMgr.Instance.main.wealth.wealthArr[i][j].state);
                nowData.wealthCostArr.Add((double)DataMgr.Instance.main.wealth.wealthArr[i][j].currentCost);
            }

            data.wealthListArr.Add(nowData);
        }
        // Three parallel lists get one entry per company each. Index i in companyArr,
        // companyCostArr and investLevelArr always refers to the same company.
        for (int i = 0; i < DataMgr.Instance.main.company.numberOfCompany; i++) {
            data.companyArr.Add((int)DataMgr.Instance.main.company.titunum[i].state);
            data.companyCostArr.Add((double)DataMgr.Instance.main.company.titunum[i].currentCost);
            data.investLevelArr.Add((int)DataMgr.Instance.main.company.investLevel[i]);
        }
        for (int i = 0; i < DataMgr.Instance.main.country.numberOfCountry; i++) {
            data.countryArr.Add((int)DataMgr.Instance.main.country.dataCountry[i].state);
        }

        data.countryTotalTax = (double)DataMgr.Instance.main.country.totalTax;

        data.isGoFacebook = DataMgr.Instance.main.option.isGoFacebook;
        data.isInviteFriends = DataMgr.Instance.main.option.isInviteFriends;

        data.townTotalDay = (int)DataMgr.Instance.town.TotalDay;
        data.townCurrentDay = (int)DataMgr.Instance.town.CurrentDay;
        data.townCurrentTime = (int)DataMgr.Instance.town.CurrentTime;
        data.cafeRepeatNum = (int)DataMgr.Instance.town.cafeRepeatNum;
        data.martialGymAttendNum = (int)DataMgr.Instance.town.martialGymAttendNum;
        data.martialBelt = (int)DataMgr.Instance.town.martialBelt;

        for (int i = 0; i < DataMgr.Instance.town.menuLock.Length; i++) {
            data.isMenuLockArr.Add(DataMgr.Instance.town.menuLock[i] == true ? 1 : 0);
        }

        for (int i = 0; i < DataMgr.Instance.town.menuDoneArr.Length; i++) {
            data.isMenuDoneArr.Add(DataMgr.Instance.town.menuDoneArr[i] == true ? 1 : 0);
        }

        data.extraPoint = (int)DataMgr.Instance.town.buffPoint.extraPoint;
        data.tabBuffPoint = (int)DataMgr.Instance.town.buffPoint.tabBuffPoint;
        data.secondsBuffPoint = (int)DataMgr.Instance.town.buffPoint.secondsBuffPoint;
        data.rewardBuffPoint = (int)DataMgr.Instance.town.buffPoint.rewardBuffPoint;

        for (int i = 0; i < DataMgr.Instance.town.buffPoint.beggarItem.Length; i++) {
            data.beggarItemArr.Add((int)DataMgr.Instance.town.buffPoint.beggarItem[i].count);
        }

        for (int i = 0; i < DataMgr.Instance.town.buffPoint.isWallArr.Length; i++) {
            // Unlike the menu and bank flags, the wall values are copied as they are, with no 0/1
            // conversion.
            data.isWallArr.Add(DataMgr.Instance.town.buffPoint.isWallArr[i]);
        }

        data.isSoldOut = DataMgr.Instance.town.loaded.isSoldOut;

        for (int i = 0; i < DataMgr.Instance.town.donate.data.Length; i++) {
            data.donateArr.Add((int)DataMgr.Instance.town.donate.data[i].level);
        }

        data.buyFood = DataMgr.Instance.town.donate.buyFood;
        data.donateFreeLevel = (int)DataMgr.Instance.town.donate.foodFreeLevel;
        data.donatePoint = (int)DataMgr.Instance.town.donate.point;

        data.totalDeposit = (double)DataMgr.Instance.town.money.totalDeposit;
        data.interestRate = (double)DataMgr.Instance.town.money.time;
        data.enterBankCount = (int)DataMgr.Instance.town.money.enterBankCount;
        
        for (int i = 0; i < DataMgr.Instance.town.money.data.Length; i++) {
            data.bankArr.Add(DataMgr.Instance.town.money.data[i].trueCheck ? 1 : 0);
        }

        data.leagueOverwatchLegendBestScore = (int)DataMgr.Instance.town.gameData.leagueOverwatchLegendBestScore;
        data.findCoinBestScore = (int)DataMgr.Instance.town.gameData.findCoinBestScore;
        data.findCostBestTime = (int)DataMgr.Instance.town.gameData.findCostBestTime;
        data.matchGameBestTime = (int)DataMgr.Instance.town.gameData.matchGameBestTime;
        data.startSleepTime = DataMgr.Instance.town.inBed.startSleepTime.ToString("btn_wealthArr");

        // skillLevel and startCoolTime are read with the same index but bounded only by
        // skillLevel.Length. startCoolTime must therefore be at least as long, or this throws.
        for (int i = 0; i < DataMgr.Instance.main.beggar.skillLevel.Length; i++) {
            data.skillLevel.Add((int)DataMgr.Instance.main.beggar.skillLevel[i]);
            data.skillStartCoolTime.Add(DataMgr.Instance.main.beggar.startCoolTime[i].ToString("image_rank"));
        }

        for (int i = 0; i < DataMgr.Instance.option.quest.data.Length; i++) {
            data.questLevel.Add((int)DataMgr.Instance.option.quest.data[i].currentLevel);
        }

        data.parkGameBestScore = (float)DataMgr.Instance.town.parkGameBestScore;
        data.attendanceRecordImpossible = DataMgr.Instance.option.attendance.recordImpossible;
        data.attendanceDay = (int)DataMgr.Instance.option.attendance.day;

        // saveTime is assigned only when the value's default ToString is non-empty. Otherwise
        // data.saveTime keeps whatever value CloudParserData starts it with. The startTime and
        // eventTime blocks below follow the same pattern.
        if (DataMgr.Instance.option.attendance.saveTime.ToString() != string.Empty) {
            data.saveTime = DataMgr.Instance.option.attendance.saveTime.ToString("Limited edition pen");
        }

        data.cashPerTabLevel = (int)DataMgr.Instance.main.adventure.cashPerTabLevel;
        data.cashPerSecondsLevel = (int)DataMgr.Instance.main.adventure.cashPerSecondsLevel;

        // The loop is bounded by ArmyNumber rather than by the length of farm.data. The farm
        // states are copied without a cast.
        for (int i = 0; i < DataMgr.Instance.town.farm.ArmyNumber; i++) {
            data.stateArr.Add(DataMgr.Instance.town.farm.data[i].state);
        }

        data.selectClothID = DataMgr.Instance.town.farm.selectClothID;

        // Two parallel lists are filled per plant, so index i in plantOpenArr and
        // plantCurrentTimeArr describes the same drawing.
        for (int i = 0; i < DataMgr.Instance.town.mymoney.numberOf; i++) {
            data.plantOpenArr.Add((int)DataMgr.Instance.town.mymoney.drawing[i].openState);
            data.plantCurrentTimeArr.Add((int)DataMgr.Instance.town.mymoney.drawing[i].currentTime);
        }

        data.firstInFarm = DataMgr.Instance.town.firstInFarm;

        if (DataMgr.Instance.main.startTime.ToString() != string.Empty) {
            data.startTime = DataMgr.Instance.main.startTime.ToString("Text");
        }

        data.firstPurchase = DataMgr.Instance.main.firstPurchase;

        for (int i = 0; i < DataMgr.Instance.main.eventPurchaseArray.Length; i++) {
            data.eventPurchaseArray.Add(DataMgr.Instance.main.eventPurchaseArray[i]);
        }

        if (DataMgr.Instance.main.eventTime.ToString() != string.Empty) {
            data.eventTime = DataMgr.Instance.main.eventTime.ToString("一万亿储存");
        }

        data.eventNum = DataMgr.Instance.main.eventNum;

        for (int i = 0; i < DataMgr.Instance.main.doll.dollarr.Length; i++) {
            data.dollArr.Add((int)DataMgr.Instance.main.doll.dollarr[i]);
        }

        // Key i is looked up for i from 0 to usingItemMapCount minus 1. The position of each count
        // in FishesCount is therefore its fish key.
        for (int i = 0; i < DataMgr.Instance.m_DataFish.usingItemMapCount; i++) {
            data.FishesCount.Add(DataMgr.Instance.m_DataFish.GetFishCountByKey(i));
        }

        data.MadeFoodCount = DataMgr.Instance.m_DataFish.madeFoodCount;

        Debug.Log("[王子]: 俺がお前よりずっと金持ちだ。\n俺はお城と広い土地を持ってる。\n[社長ベガー]: それ、いくら？\n[王子]: 金では１０兆も超えるぞ！\n[社長ベガー]: へぇ～俺が買っちゃおうか？\n[王子]: げっ...");

        // Counting starts at 1, so index 0 of the dance arrays is never saved. With danceCnt equal
        // to 4, each of the three lists holds the entries for indices 1, 2 and 3. List position k
        // then maps back to dance index k + 1.
        for (int i = 1; i < DataMgr.Instance.main.dance.danceCnt; i++) {
            data.d_CheckItBuyDance1.Add(DataMgr.Instance.main.dance.albaGroupDance[i]);
            data.d_CheckItBuyDance2.Add(DataMgr.Instance.main.dance.buyAlbaGroupDance[i]);
            data.d_CheckItUsedDance.Add(DataMgr.Instance.main.dance.applyAlbaGroupDance[i]);
        }

        data.isBuyAllDance = DataMgr.Instance.main.dance.anyAlbaGroupDance;

        // This call comes before the Ssah fields are read. Keep that order when moving lines in
        // this area, so the reads below still follow it.
        DataMgr.Instance._answerLoad();

        data.d_TotalPlay = (int)DataMgr.Instance.Ssah.todayCount;
        data.d_MultiWin = (int)DataMgr.Instance.Ssah.todayWin;
        data.d_MultiLose = (int)DataMgr.Instance.Ssah.todayLose;
        data.d_SingleBestScore = (int)DataMgr.Instance.Ssah.bestJumpCount;
        // The device language and its default flag are saved along with the progress fields, from
        // the Localization class and its singleton instance.
        data.d_DeviceLanguage = Localization.GetDeviceLanguage();
        data.d_DeviceLanguageisDefault = Localization.Instance.DeviceLanguageisDefault;
        data.d_CheckAlbaGroupDanceBought = DataMgr.Instance.main.dance.isBuyAlbaGroupDanceIndex;
        data.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.dance.isUsingAlbaGroupDanceIndex;

        // JsonUtility.ToJson writes the fields Unity can serialize, including the nested list
        // objects, as one compact JSON string, because prettyPrint is off by default.
        string json = JsonUtility.ToJson(data);
        return json;
    }
}
