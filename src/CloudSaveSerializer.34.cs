/*
 * Gathers the player's progress into one CloudParserData object and returns it as a JSON string
 * for cloud saving. Each field is read from one of three sources: the live DataMgr.Instance,
 * DataMgr.GetBackupUserData() or DataMgr.GetBackupUserData2(). CartoonMgr supplies the cartoon
 * unlocks and Localization supplies the device language. Boolean flags are flattened to 1 or 0,
 * and nested tables go into wrapper lists. Every list is filled by Add in loop order, so position
 * k in a saved list matches index k in its source, except for the dance lists, which start at
 * index 1.
 */
using UnityEngine;

/// <summary>
/// Has no fields of its own, so nothing carries over between calls; each call of
/// CurrentUserParserData starts from a new CloudParserData.
/// </summary>
public class CloudSaveSerializer {
    // 현재 정보를 JSON으로 반환
    public string CurrentUserParserData() {
        // The lists on this object are only ever appended to below, so the order of their entries
        // comes entirely from the loops that fill them.
        CloudParserData userObject = new CloudParserData();

        // 일반 정보
        userObject.cash = DataMgr.GetBackupUserData().cash;
        userObject.mana = DataMgr.Instance.mana;
        userObject.goldmana = DataMgr.GetBackupUserData().goldmana;

        userObject.winPoint = DataMgr.Instance.main.winPoint;
        userObject.losePoint = DataMgr.GetBackupUserData().main.losePoint;
        userObject.drawPoint = DataMgr.GetBackupUserData2().main.drawPoint;

        // Always written as false, whatever the live or backup data holds at the time of the call.
        userObject.isFirstCloudSaveAfterGoldManaAdd = false;

        // 만화 해금 정보
        for(int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++) {
            // JsonUtility cannot serialize a list of lists, so each cartoon type's flags go in
            // their own wrapper object.
            IsUnlockCartoonList isUnlockCartoonList = new IsUnlockCartoonList();

            for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++) {
                // Each unlock flag becomes an int, so a cartoon type whose flags are true, false,
                // true is saved as [1, 0, 1].
                isUnlockCartoonList.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][j] ? 1 : 0);
            }

            userObject.isUnlockCartoonListArr.Add(isUnlockCartoonList);
        }

        // 인트로 정보
        userObject.introActive = DataMgr.GetBackupUserData().main.introActive;

        // 거지단장 정보
        userObject.beggarLevel = (int)DataMgr.Instance.main.beggarPlus.beggarPlusAbility.level;

        // The count comes from the first backup, while the levels come from the live
        // AlbaplusAbilityList, which needs at least albaCount entries. With albaCount 3, the
        // levels of abilities 0, 1 and 2 are saved in that order.
        for(int i = 0; i < DataMgr.GetBackupUserData().main.albaPlus.albaCount; i++) {
            userObject.albaLevelArr.Add((int)DataMgr.Instance.main.albaPlus.AlbaplusAbilityList[i].level);
        }

        // 자산 정보
        for(int i = 0; i < DataMgr.GetBackupUserData2().main.wealth.wealthTypeCount; i++) {
            // One WealthList per wealth type, each holding a state list and a cost list of equal
            // length. With wealthTypeCount 3 and wealthItemCount 4, this gives three wrappers of
            // four states and four costs each.
            WealthList wealthList = new WealthList();
            for(int j = 0; j < DataMgr.GetBackupUserData2().main.wealth.wealthItemCount; j++) {
                wealthList.wealthArr.Add((int)DataMgr.Instance.main.wealth.wealthList[i][j].state);
                wealthList.wealthCostArr.Add(DataMgr.GetBackupUserData().main.wealth.wealthList[i][j].currentCost);
            }
            userObject.wealthListArr.Add(wealthList);
        }

        // 사업 정보
        for(int i = 0; i < DataMgr.Instance.main.business.companyCount; i++) {
            // The three lists stay parallel: with companyCount 5 each
            // gets 5 entries.
            userObject.companyArr.Add((int)DataMgr.GetBackupUserData2().main.business.companyList[i].state);
            userObject.companyCostArr.Add(DataMgr.GetBackupUserData2().main.business.companyList[i].currentCost);
            userObject.investLevelArr.Add((int)DataMgr.Instance.main.business.investLevelArr[i]);
        }

        // 나라 정보
        for(int i = 0; i < DataMgr.Instance.main.countryMgr.countryCount; i++) {
            // Each country's state is stored as its int value, one entry per country in index
            // order.
            userObject.countryArr.Add((int)DataMgr.Instance.main.countryMgr.countryInfoList[i].state);
        }

        userObject.countryTotalTax = DataMgr.Instance.main.countryMgr.totalTax;

        // 혜택 정보
        userObject.isGoFacebook = DataMgr.GetBackupUserData().main.benefitNum.isGoFacebook;
        userObject.isInviteFriends = DataMgr.Instance.main.benefitNum.isInviteFriends;

        // 마을 정보
        userObject.townTotalDay = DataMgr.GetBackupUserData().town.townTotalDay;
        userObject.townCurrentDay = DataMgr.GetBackupUserData2().town.townCurrentDay;
        userObject.townCurrentTime = DataMgr.GetBackupUserData2().town.townCurrentTime;

        // 시설출근 정보
        userObject.cafeRepeatNum = (int)DataMgr.Instance.town.cafeRepeatNum;
        userObject.martialGymAttendNum = DataMgr.GetBackupUserData2().town.martialGymAttendNum;
        userObject.martialBelt = DataMgr.GetBackupUserData2().town.martialBelt;

        for(int i = 0; i < DataMgr.Instance.town.isMenuLockArr.Length; i++) {
            // A locked menu is written as 1 and an unlocked one as 0. The backup array must be at
            // least as long as the live one used for the bound.
            userObject.isMenuLockArr.Add(DataMgr.GetBackupUserData2().town.isMenuLockArr[i] ? 1 : 0);
        }

        for(int i = 0; i < DataMgr.Instance.town.isMenuDoneArr.Length; i++) {
            // A finished menu is written as 1 and an unfinished one as 0.
            userObject.isMenuDoneArr.Add(DataMgr.Instance.town.isMenuDoneArr[i] ? 1 : 0);
        }

        // 거지장비 정보
        userObject.extraPoint = (int)DataMgr.Instance.town.beggarItem.extraPoint;
        userObject.tabBuffPoint = (int)DataMgr.Instance.town.beggarItem.tabBuffPoint;
        userObject.secondsBuffPoint = (int)DataMgr.Instance.town.beggarItem.secondsBuffPoint;
        userObject.rewardBuffPoint = (int)DataMgr.GetBackupUserData().town.beggarItem.rewardBuffPoint;

        // The bound comes from the second backup's item list, while the counts are read from the
        // first backup's list at the same index, so that list must be at least as long.
        for(int i = 0; i < DataMgr.GetBackupUserData2().town.beggarItem.beggarItemList.Length; i++) {
            userObject.beggarItemArr.Add((int)DataMgr.GetBackupUserData().town.beggarItem.beggarItemList[i].count);
        }

        // 거지벽보 정보
        for(int i = 0; i < DataMgr.GetBackupUserData().town.beggarItem.isWallArr.Length; i++) {
            // Wall entries are copied as they are, with no conversion to 1 or 0.
            userObject.isWallArr.Add(DataMgr.GetBackupUserData2().town.beggarItem.isWallArr[i]);
        }

        userObject.isSoldOut = DataMgr.Instance.town.saleShop.isSoldOut;

        // 건강원 정보
        for(int i = 0; i < DataMgr.GetBackupUserData().town.healthSupplementShop.healthSupplementList.Length; i++) {
            userObject.donateArr.Add((int)DataMgr.GetBackupUserData2().town.healthSupplementShop.healthSupplementList[i].level);
        }

        // 건강원 무료 버프 정보
        userObject.buyFood = DataMgr.GetBackupUserData2().town.healthSupplementShop.buyFood;
        userObject.donateFreeLevel = (int)DataMgr.Instance.town.healthSupplementShop.donateFreeLevel;
        userObject.donatePoint = (int)DataMgr.Instance.town.healthSupplementShop.donatePoint;

        // 은행 정보
        userObject.totalDeposit = DataMgr.GetBackupUserData().town.bank.totalDeposit;
        userObject.interestRate = DataMgr.GetBackupUserData().town.bank.interestRate;
        userObject.enterBankCount = (int)DataMgr.Instance.town.bank.enterBankCount;

        // The loop length comes from the second backup's deposit array, but the flags are read
        // from the live depositArr, which must have at least that many slots.
        for(int i = 0; i < DataMgr.GetBackupUserData2().town.bank.depositArr.Length; i++) {
            // A checked deposit slot is written as 1 and an unchecked one as 0.
            userObject.bankArr.Add(DataMgr.Instance.town.bank.depositArr[i].trueCheck ? 1 : 0);
        }

        userObject.leagueOverwatchLegendBestScore = (int)DataMgr.GetBackupUserData2().town.howLongRecord.leagueOverwatchLegendBestScore;
        userObject.findCoinBestScore = (int)DataMgr.GetBackupUserData().town.howLongRecord.findCoinBestScore;
        userObject.findCostBestTime = (int)DataMgr.Instance.town.howLongRecord.findCostBestTime;
        userObject.matchGameBestTime = (int)DataMgr.Instance.town.howLongRecord.matchGameBestTime;

        // The sleep start goes into the save as text produced by ToString with a format argument,
        // not as a number.
        userObject.startSleepTime = DataMgr.Instance.town.wakeRecord.startSleepTime.ToString("image_buy");

        // 스킬 정보
        for(int i = 0; i < DataMgr.Instance.main.beggarPlus.mySkillArr.Length; i++) {
            userObject.skillLevel.Add((int)DataMgr.GetBackupUserData().main.beggarPlus.mySkillArr[i]);
            userObject.skillStartCoolTime.Add(DataMgr.Instance.main.beggarPlus.totalCoolTimeArr[i].ToString("Staffs welcome admiring the boss beggar."));
        }

        // 질문 정보
        for(int i = 0; i < DataMgr.GetBackupUserData2().option.quiz.quizArr.Length; i++) {
            // One current level per quiz, in quiz index order, stored as an int.
            userObject.questLevel.Add((int)DataMgr.GetBackupUserData().option.quiz.quizArr[i].currentLevel);
        }

        // 공원 정보
        userObject.parkGameBestScore = DataMgr.Instance.town.parkGameMaxScore;

        // 출석부 정보
        userObject.attendanceRecordImpossible = DataMgr.Instance.option.attendanceRecord.attendanceRecordImpossible;
        userObject.attendanceDay = (int)DataMgr.GetBackupUserData2().option.attendanceRecord.attendanceDay;
        
        // 저장시간 정보
        if(DataMgr.Instance.option.attendanceRecord.bitAttendanceDay.ToString() != string.Empty) {
            userObject.saveTime = DataMgr.GetBackupUserData().option.attendanceRecord.bitAttendanceDay.ToString("gameScreenParent");
        }
        
        userObject.cashPerTabLevel = (int)DataMgr.Instance.main.etc.cashPerTabLevel;
        userObject.cashPerSecondsLevel = (int)DataMgr.GetBackupUserData2().main.etc.cashPerSecondsLevel;

        // 건물 상태 정보 저장
        for(int i = 0; i < DataMgr.GetBackupUserData2().town.build.buildStateCount; i++) {
            // Building states are added unchanged, one per index below buildStateCount.
            userObject.stateArr.Add(DataMgr.GetBackupUserData2().town.build.buildState[i].state);
        }

        // 선택한 의상 아이디
        userObject.selectClothID = DataMgr.GetBackupUserData().town.build.selectClothID;

        // 작물 상태 정보 저장
        for(int i = 0; i < DataMgr.Instance.town.farming.cropCount; i++) {
            // The two crop lists stay parallel. With cropCount 4 each gets 4
            // entries.
            userObject.plantOpenArr.Add((int)DataMgr.GetBackupUserData().town.farming.cropArr[i].openState);
            userObject.plantCurrentTimeArr.Add((int)DataMgr.Instance.town.farming.cropArr[i].currentTime);
        }

        // 첫 [농장] 입장 여부
        userObject.firstInFarm = DataMgr.GetBackupUserData().town.firstInFarm;

        if(DataMgr.GetBackupUserData2().main.initStartTime.ToString() != string.Empty) {
            // Same guard pattern as saveTime: the emptiness check reads the second backup, while
            // the text written comes from the first backup.
            userObject.startTime = DataMgr.GetBackupUserData().main.initStartTime.ToString(":D");  // 최초 시작시간
        }

        userObject.firstPurchase = DataMgr.GetBackupUserData().main.firstPurchase; // 최초 구입 타입

        for(int i = 0; i < DataMgr.GetBackupUserData2().main.eventPurchase.Length; i++) {
            // Event purchase entries are copied unchanged; the bound is the second backup's array
            // length and the values come from the first backup's array.
            userObject.eventPurchaseArray.Add(DataMgr.GetBackupUserData().main.eventPurchase[i]);
        }

        if(DataMgr.GetBackupUserData2().main.eventTime.ToString() != string.Empty) {
            // Unlike startTime, both the emptiness check and the written value use the second
            // backup here.
            userObject.eventTime = DataMgr.GetBackupUserData2().main.eventTime.ToString("皆さん！\nやめてください！");  // 클라우드에 저장할 현재 시간(이벤트 용)
        }

        userObject.eventNum = DataMgr.GetBackupUserData().main.eventNum; // 이벤트 번호

        // 인형 착용 정보
        for(int i = 0; i < DataMgr.Instance.main.skyDecoDoll.isColorDollApplyStateArr.Length; i++) {
            // One apply state per doll, cast to int, bounded by the live array's length.
            userObject.dollArr.Add((int)DataMgr.GetBackupUserData().main.skyDecoDoll.isColorDollApplyStateArr[i]);
        }

        // 물고기 마리수
        for(int i = 0; i < DataMgr.Instance.m_DataFish.m_FishesType; i++)
        {
            // One count per fish type. With m_FishesType 3, Fish_Count is asked for types 0, 1 and
            // 2.
            userObject.FishesCount.Add(DataMgr.GetBackupUserData2().m_DataFish.Fish_Count(i));
        }

        // 음식
        userObject.MadeFoodCount = DataMgr.Instance.m_DataFish.i_MakingFood;
        Debug.Log("매운 팝콘");
        // Index 0 is skipped. With m_DancesTypeMax 5, each of the three dance lists gets four
        // entries for types 1 to 4, so list position 0 holds type 1.
        for(int i=1; i< DataMgr.GetBackupUserData2().main.albaGroupDance.m_DancesTypeMax; i++)
        {
            userObject.d_CheckItBuyDance1.Add(DataMgr.GetBackupUserData2().main.albaGroupDance.m_IsAlbaGroupDanceBoughts[i]);
            userObject.d_CheckItBuyDance2.Add(DataMgr.Instance.main.albaGroupDance.record_m_IsAlbaGroupDanceBoughts[i]);
            userObject.d_CheckItUsedDance.Add(DataMgr.GetBackupUserData().main.albaGroupDance.record_m_AlbaGroupDanceUsed[i]);
        }
        userObject.isBuyAllDance = DataMgr.Instance.main.albaGroupDance.isBuyAllDance;

        // Called on the second backup before its Ssah counters are read below, so any change it
        // makes to that data is seen by those reads.
        DataMgr.GetBackupUserData2().FixRankLevelupCloud();

        userObject.d_TotalPlay = (int)DataMgr.GetBackupUserData2().Ssah.i_TotalPlay;
        userObject.d_MultiWin = (int)DataMgr.GetBackupUserData().Ssah.i_MultiWin;
        userObject.d_MultiLose = (int)DataMgr.Instance.Ssah.i_MultiLose;
        userObject.d_SingleBestScore = (int)DataMgr.GetBackupUserData().Ssah.i_SingleBestScore;

        // The language and its default flag come from Localization rather than DataMgr.
        userObject.d_DeviceLanguage = Localization.GetLanguage();
        userObject.d_DeviceLanguageisDefault = Localization.GetInstance().DeviceLanguageisDefault;

        userObject.d_CheckAlbaGroupDanceBought = DataMgr.GetBackupUserData2().main.albaGroupDance.m_LastChooseAlbaGroupDanceBought;
        userObject.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.albaGroupDance.m_bRandomAlbaGroupDanceApply;

        // JsonUtility writes the object's serializable fields as a single compact JSON string,
        // with no pretty printing.
        return JsonUtility.ToJson(userObject);
    }
}
