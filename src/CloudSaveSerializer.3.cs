/*
 * Gathers the game's current progress from DataMgr, CartoonMgr and Localization into one
 * CloudParserData object and returns it as a JSON string for cloud saving. Serialize reads each
 * value and copies it straight into saveData. Flags are stored as 1 or 0 integers in several
 * lists, time-like values are stored as their ToString text, and arrays become lists. Serialize
 * changes no state itself, except through the UpdateMultiRecord call near the end, which must run
 * before the multiplayer totals are read.
 */
using UnityEngine;

public class CloudSaveSerializer {
    public string Serialize() {
        // Starts from a fresh CloudParserData, so any field not assigned below keeps that class's
        // own default.
        CloudParserData saveData = new CloudParserData();
        saveData.cash = DataMgr.Instance.cash;
        saveData.mana = DataMgr.GetInstance().mana;
        saveData.goldmana = DataMgr.GetData().goldmana;
        saveData.winPoint = DataMgr.Instance.main.winPoint;
        saveData.losePoint = DataMgr.Instance.main.losePoint;
        saveData.drawPoint = DataMgr.Instance.main.drawPoint;
        // Assigned unconditionally, so every save written here carries false for this flag
        // whatever the live state is.
        saveData.isFirstCloudSaveAfterGoldManaAdd = false;
        // Loops below start at 0 except the event purchase loop, so check each one before changing
        // it.
        for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++) {
          IsUnlockCartoonList tempCartoonData = new IsUnlockCartoonList();
          // Each row's own Length sets the inner bound, so rows of different sizes each save their
          // full length. A row of 5 flags becomes 5 ints of 1 or 0.
          for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++) {
              tempCartoonData.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][j] == true ? 1 : 0);
          }
          saveData.isUnlockCartoonListArr.Add(tempCartoonData);
      }
        saveData.introActive = DataMgr.GetInstance().main.introActive;
        saveData.beggarLevel = DataMgr.GetData().main.beggar.info.level;
        // The bound is albaLength, not albaArr.Length, so albaArr must hold at least albaLength
        // entries or the indexer throws.
        for (int i = 0; i < DataMgr.Instance.main.alba.albaLength; i++) {
            saveData.albaLevelArr.Add(DataMgr.GetInstance().main.alba.albaArr[i].level);
        }
        // Builds one WealthList per group with itemLength entries in each of its two lists. For
        // example, 3 groups of 4 items give 3 WealthLists, each holding 4 state ints and 4 costs
        // at matching positions.
        for (int i = 0; i < DataMgr.GetData().main.wealth.groupLength; i++) {
            WealthList wealthList = new WealthList();
            for (int j = 0; j < DataMgr.GetInstance().main.wealth.itemLength; j++) {
                wealthList.wealthArr.Add((int)DataMgr.GetData().main.wealth.wealthArr[i][j].state);
                wealthList.wealthCostArr.Add(DataMgr.Instance.main.wealth.wealthArr[i][j].currentCost);
            }
            saveData.wealthListArr.Add(wealthList);
        }
        // These three lists grow together, so entry k in each refers to company k.
        for (int i = 0; i < DataMgr.Instance.main.company.companyLength; i++) {
            saveData.companyArr.Add((int)DataMgr.Instance.main.company.companyArr[i].state);
            saveData.companyCostArr.Add(DataMgr.Instance.main.company.companyArr[i].currentCost);
            saveData.investLevelArr.Add((int)DataMgr.GetData().main.company.investLevelArr[i]);
        }
        for (int i = 0; i < DataMgr.GetData().main.country.countryLength; i++) {
            saveData.countryArr.Add((int)DataMgr.GetData().main.country.countryArr[i].state);
        }
        saveData.countryTotalTax = DataMgr.GetData().main.country.totalTax;
        saveData.isGoFacebook = DataMgr.GetInstance().main.social.isGoFacebook;
        saveData.isInviteFriends = DataMgr.GetInstance().main.social.isInviteFriends;
        saveData.townTotalDay = DataMgr.Instance.town.totalDay;
        saveData.townCurrentDay = DataMgr.Instance.town.currentDay;
        saveData.townCurrentTime = DataMgr.GetInstance().town.currentTime;
        saveData.cafeRepeatNum = (int)DataMgr.GetInstance().town.cafeRepeatNum;
        saveData.martialGymAttendNum = DataMgr.Instance.town.martialGymAttendNum;
        saveData.martialBelt = DataMgr.Instance.town.martialBelt;
        // Menu lock and done flags become separate lists of 1 or 0, each as long as its source
        // array.
        for (int i = 0; i < DataMgr.Instance.town.isMenuLockArr.Length; i++) {
            saveData.isMenuLockArr.Add(DataMgr.Instance.town.isMenuLockArr[i] == true ? 1 : 0);
        }
        for (int i = 0; i < DataMgr.Instance.town.isMenuDoneArr.Length; i++) {
            saveData.isMenuDoneArr.Add(DataMgr.Instance.town.isMenuDoneArr[i] == true ? 1 : 0);
        }
        // The explicit int casts on these buff points mean any fractional part of the source value
        // is dropped in the save.
        saveData.extraPoint = (int)DataMgr.Instance.town.buff.extraPoint;
        saveData.tabBuffPoint = (int)DataMgr.GetInstance().town.buff.tabBuffPoint;
        saveData.secondsBuffPoint = (int)DataMgr.GetData().town.buff.secondsBuffPoint;
        saveData.rewardBuffPoint = (int)DataMgr.GetInstance().town.buff.rewardBuffPoint;
        for (int i = 0; i < DataMgr.GetInstance().town.buff.itemArr.Length; i++) {
            saveData.beggarItemArr.Add((int)DataMgr.Instance.town.buff.itemArr[i].count);
        }
        for (int i = 0; i < DataMgr.Instance.town.buff.isWallArr.Length; i++) {
            // Unlike the other flag arrays, these values are added as they are, without conversion
            // to 1 or 0.
            saveData.isWallArr.Add(DataMgr.GetInstance().town.buff.isWallArr[i]);
        }
        saveData.isSoldOut = DataMgr.GetData().town.store.isSoldOut;
        for (int i = 0; i < DataMgr.Instance.town.donate.donateArr.Length; i++) {
            saveData.donateArr.Add(DataMgr.GetInstance().town.donate.donateArr[i].level);
        }
        saveData.buyFood = DataMgr.Instance.town.donate.buyFood;
        saveData.donateFreeLevel = (int)DataMgr.Instance.town.donate.freeLevel;
        saveData.donatePoint = (int)DataMgr.GetData().town.donate.donatePoint;
        saveData.totalDeposit = DataMgr.Instance.town.bank.totalDeposit;
        saveData.interestRate = DataMgr.Instance.town.bank.interestRate;
        saveData.enterBankCount = DataMgr.Instance.town.bank.enterBankCount;
        for (int i = 0; i < DataMgr.GetData().town.bank.bankArr.Length; i++) {
            saveData.bankArr.Add(DataMgr.GetData().town.bank.bankArr[i].trueCheck == true ? 1 : 0);
        }
        saveData.leagueOverwatchLegendBestScore = DataMgr.Instance.town.miniGame.leagueOverwatchLegendBestScore;
        saveData.findCoinBestScore = (int)DataMgr.Instance.town.miniGame.findCoinBestScore;
        saveData.findCostBestTime = (int)DataMgr.Instance.town.miniGame.findCostBestTime;
        saveData.matchGameBestTime = (int)DataMgr.Instance.town.miniGame.matchGameBestTime;
        // Time values go into the save as text from ToString, so whatever reads them back must
        // parse that same text form.
        saveData.startSleepTime = DataMgr.Instance.town.sleep.startSleepTime.ToString();
        // skillLevelArr sets the count for both lists, so skillStartCoolTimeArr needs at least as
        // many entries. Entry k of each list belongs to skill k.
        for (int i = 0; i < DataMgr.GetInstance().main.beggar.skillLevelArr.Length; i++) {
            saveData.skillLevel.Add((int)DataMgr.GetInstance().main.beggar.skillLevelArr[i]);
            saveData.skillStartCoolTime.Add(DataMgr.GetData().main.beggar.skillStartCoolTimeArr[i].ToString());
        }
        for (int i = 0; i < DataMgr.GetInstance().option.quest.questArr.Length; i++) {
            saveData.questLevel.Add(DataMgr.GetData().option.quest.questArr[i].currentLevel);
        }
        saveData.parkGameBestScore = DataMgr.Instance.town.parkGameBestScore;
        saveData.attendanceRecordImpossible = DataMgr.Instance.option.attendance.recordImpossible;
        saveData.attendanceDay = DataMgr.Instance.option.attendance.attendanceDay;
        // The save time is copied only when its text is non-empty. Otherwise the field keeps its
        // CloudParserData default.
        if (DataMgr.GetData().option.attendance.saveTime.ToString() != string.Empty) {
            saveData.saveTime = DataMgr.GetData().option.attendance.saveTime.ToString();
        }
        saveData.cashPerTabLevel = (int)DataMgr.Instance.main.cashUpgrade.cashPerTabLevel;
        saveData.cashPerSecondsLevel = (int)DataMgr.GetInstance().main.cashUpgrade.cashPerSecondsLevel;
        for (int i = 0; i < DataMgr.GetInstance().town.cloth.clothLength; i++) {
            saveData.stateArr.Add(DataMgr.GetData().town.cloth.clothArr[i].state);
        }
        saveData.selectClothID = (int)DataMgr.GetData().town.cloth.selectClothID;
        // Open state and current time are stored in two parallel lists indexed by plant, with
        // plantLength entries each.
        for (int i = 0; i < DataMgr.GetData().town.farm.plantLength; i++) {
            saveData.plantOpenArr.Add((int)DataMgr.Instance.town.farm.plantArr[i].openState);
            saveData.plantCurrentTimeArr.Add(DataMgr.GetInstance().town.farm.plantArr[i].currentTime);
        }
        saveData.firstInFarm = DataMgr.GetData().town.firstInFarm;
        // Follows the same rule as saveTime: startTime is written only when its text form is
        // non-empty.
        if (DataMgr.GetInstance().main.startTime.ToString() != string.Empty) {
            saveData.startTime = DataMgr.GetInstance().main.startTime.ToString();
        }
        saveData.firstPurchase = DataMgr.Instance.main.firstPurchase;
        // Index 0 is skipped, so saved entry k holds array index k+1. An array of length 4 saves 3
        // entries, taken from indices 1 to 3.
        for (int i = 1; i < DataMgr.Instance.main.eventPurchaseArray.Length; i++) {
            saveData.eventPurchaseArray.Add(DataMgr.Instance.main.eventPurchaseArray[i]);
        }
        // The check reads through GetData() while the stored value comes through Instance, so both
        // paths are involved in this one field.
        if (DataMgr.GetData().main.eventTime.ToString() != string.Empty) {
            saveData.eventTime = DataMgr.Instance.main.eventTime.ToString();
        }
        saveData.eventNum = DataMgr.GetData().main.eventNum;
        for (int i = 0; i < DataMgr.GetData().main.doll.dollArr.Length; i++) {
            saveData.dollArr.Add((int)DataMgr.GetInstance().main.doll.dollArr[i]);
        }
        // Counts come from GetFishCount for each index below fishLength, not from a stored array,
        // so the list length follows fishLength.
        for (int i = 0; i < DataMgr.Instance.m_DataFish.fishLength; i++) {
            saveData.FishesCount.Add(DataMgr.GetData().m_DataFish.GetFishCount(i));
        }
        saveData.MadeFoodCount = DataMgr.GetInstance().m_DataFish.madeFoodCount;
        // Writes a fixed message to the Unity console on every call. It adds nothing to saveData.
        Debug.Log("• 게임의 중요 데이터를 저장하거나, 저장된 데이터를 가져올 수 있습니다.\n• 예기치 않은 오류 및 재설치의 경우, 클라우드에 저장해두지 않으면 처음부터 다시 해야하는 불편함이 있습니다. 꼭 클라우드 저장을 통해서 수시로 데이터를 저장해주세요.\n• 저장한 데이터가 실제 적용되기까지 약간의 시간이 필요합니다. 저장한 데이터 불러오기가 제대로 안된다면, <color=red>게임을 재실행 후에 다시 '불러오기'로 확인해주세요.</color>");
        // All three dance lists use danceLength as the bound, so each source array must be at
        // least that long. Entry k in each list refers to dance k.
        for (int i = 0; i < DataMgr.GetInstance().main.dance.danceLength; i++) {
            saveData.d_CheckItBuyDance1.Add(DataMgr.GetData().main.dance.checkItBuyDance1[i]);
            saveData.d_CheckItBuyDance2.Add(DataMgr.Instance.main.dance.checkItBuyDance2[i]);
            saveData.d_CheckItUsedDance.Add(DataMgr.GetInstance().main.dance.checkItUsedDance[i]);
        }
        saveData.isBuyAllDance = DataMgr.GetData().main.dance.isBuyAllDance;

        #region 멀티 정보
        // Runs before the totals below are read, so any change it makes to the multiplayer record
        // is part of this save. Moving the reads above it would capture earlier values.
        DataMgr.GetInstance().UpdateMultiRecord();
        saveData.d_TotalPlay = (int)DataMgr.GetData().Ssah.totalPlay;
        saveData.d_MultiWin = (int)DataMgr.GetInstance().Ssah.multiWin;
        saveData.d_MultiLose = (int)DataMgr.GetInstance().Ssah.multiLose;
        #endregion
        saveData.d_SingleBestScore = (int)DataMgr.GetData().Ssah.singleBestScore;

        // Records the device language reported by Localization together with its default flag,
        // both taken at save time.
        saveData.d_DeviceLanguage = Localization.GetDeviceLanguage();
        saveData.d_DeviceLanguageisDefault = Localization.Instance.DeviceLanguageisDefault;
        saveData.d_CheckAlbaGroupDanceBought = DataMgr.GetData().main.dance.checkAlbaGroupDanceBought;
        saveData.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.dance.checkAlbaGroupDanceApply;
        // JsonUtility writes only fields Unity can serialize, so any new CloudParserData field
        // must be such a field to appear in the returned string.
        return JsonUtility.ToJson(saveData);
    }
}
