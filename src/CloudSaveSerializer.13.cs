/*
 * Copies the game's live progress from the DataMgr, CartoonMgr and Localization singletons into a
 * new CloudParserData record and returns it as JSON text through Unity's JsonUtility. Both public
 * methods fill the record in the same field order. Scalar values are copied with casts, several
 * bool arrays are written as 1 or 0 ints, and jagged arrays become lists of per-row wrapper
 * objects. Both methods also call DataMgr.SaveData partway through, so serializing has a side
 * effect. Besides where the event purchase loop starts, they differ in the format arguments passed
 * to the time fields' ToString calls and in the fixed log message they write.
 */
using System;
using UnityEngine;

public class CloudSaveSerializer
{
    /// <summary>
    /// Every value is read from singleton state at call time, so the JSON reflects the game at that
    /// moment. If any manager or nested data object is null, the access throws before any text is
    /// produced.
    /// </summary>
    public string SerializeCloudData()
    {
        // A new record is made on each call. Its list fields are filled with Add below, so
        // CloudParserData has to create them non-null, or the first Add throws.
        CloudParserData data = new CloudParserData();
        // The explicit casts throughout set the JSON number type. Where a source is a floating
        // type, an int cast drops the fraction, so 12.9 is stored as 12.
        data.cash = (double)DataMgr.Instance.cash;
        //데이터 세팅
        data.mana = (int)DataMgr.Instance.mana;
        data.goldmana = (int)DataMgr.Instance.goldmana;
        data.winPoint = (int)DataMgr.Instance.main.RealWinPoint;
        data.losePoint = (int)DataMgr.Instance.main.losePoint;
        data.drawPoint = (int)DataMgr.Instance.main.drawPoint;
        // This is set to true on every record this method writes, whatever the current state, so a
        // loader reading this text always sees true.
        data.isFirstCloudSaveAfterGoldManaAdd = true;
        // JsonUtility cannot serialize a list of lists, so each row goes into its own
        // IsUnlockCartoonList object and the outer list holds those objects.
        for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++)
        {
            // One wrapper is made per cartoon type. Its inner list gets one int per unlock flag,
            // true as 1 and false as 0, so a row of {true, false, true} is stored as [1, 0, 1].
            IsUnlockCartoonList list = new IsUnlockCartoonList();
            // The inner bound is the row's own Length, so rows may differ in size. The outer bound
            // is cartoonTypeLength, which must not exceed the number of rows in
            // isUnlockCartoonArr.
            for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++)
            {
                list.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][j] ? 1 : 0);
            }
            data.isUnlockCartoonListArr.Add(list);
        }
        data.introActive = DataMgr.Instance.main.introActive;

        // beggarLevel is taken from the level of the click-for-cash skill.
        data.beggarLevel = (int)DataMgr.Instance.main.skillData.clickBtnForCash.level;
        // The bound is albaGroupData.length, not albaArr.Length, so albaArr must hold at least
        // that many entries. With length 0 the list stays empty.
        for (int i = 0; i < DataMgr.Instance.main.albaGroupData.length; i++)
        {
            data.albaLevelArr.Add((int)DataMgr.Instance.main.albaGroupData.albaArr[i].level);
        }
        // Uses the same wrapper pattern as the cartoon rows, with one WealthList per deca row. The
        // state and cost lists grow together, so position k in both describes the same cell.
        for (int i = 0; i < DataMgr.Instance.main.wealthData.decaLength; i++)
        {
            WealthList list = new WealthList();
            // digitLength bounds every row, so each decaMapArr row must be at least that long.
            // With decaLength 2 and digitLength 3, the record gets 2 WealthList objects, each
            // holding 3 states and 3 costs.
            for (int j = 0; j < DataMgr.Instance.main.wealthData.digitLength; j++)
            {
                list.wealthArr.Add((int)DataMgr.Instance.main.wealthData.decaMapArr[i][j].state);
                list.wealthCostArr.Add((double)DataMgr.Instance.main.wealthData.decaMapArr[i][j].currentCost);
            }
            data.wealthListArr.Add(list);
        }
        // companyArr, companyCostArr and investLevelArr grow together and stay parallel. Entry k
        // in each describes company k, and investLevelArr must be at least as long as
        // companyData.length.
        for (int i = 0; i < DataMgr.Instance.main.companyData.length; i++)
        {
            data.companyArr.Add((int)DataMgr.Instance.main.companyData.companyArr[i].state);
            data.companyCostArr.Add((double)DataMgr.Instance.main.companyData.companyArr[i].currentCost);
            data.investLevelArr.Add((int)DataMgr.Instance.main.companyData.investLevelArr[i]);
        }
        // Only the state of each country is kept. The tax total is stored once, just below, as a
        // single double.
        for (int i = 0; i < DataMgr.Instance.main.countryData.length; i++)
        {
            data.countryArr.Add((int)DataMgr.Instance.main.countryData.countryArr[i].state);
        }
        data.countryTotalTax = (double)DataMgr.Instance.main.countryData.totalTax;
        data.isGoFacebook = DataMgr.Instance.main.snsData.isGoFacebook;
        data.isInviteFriends = DataMgr.Instance.main.snsData.isInviteFriends;
        data.townTotalDay = (int)DataMgr.Instance.town.townTotalDay;
        data.townCurrentDay = (int)DataMgr.Instance.town.townCurrentDay;
        data.townCurrentTime = (int)DataMgr.Instance.town.townCurrentTime;

        data.cafeRepeatNum = (int)DataMgr.Instance.town.cafeRepeatNum;
        data.martialGymAttendNum = (int)DataMgr.Instance.town.martialGymAttendNum;
        data.martialBelt = (int)DataMgr.Instance.town.martialBelt;

        // The stageAssistArr flags are written into the field named isMenuLockArr as 1 or 0, so a
        // loader has to pair that field name with this source array.
        for (int i = 0; i < DataMgr.Instance.town.stageAssistArr.Length; i++)
        {
            //변경됨===>미사용 
            data.isMenuLockArr.Add(DataMgr.Instance.town.stageAssistArr[i] ? 1 : 0);
        }

        // In the same way, the eventDoneArr flags go into isMenuDoneArr as 1 or 0, one entry per
        // source element.
        for (int i = 0; i < DataMgr.Instance.town.eventDoneArr.Length; i++)
        {
            //변경됨===>미사용 
            data.isMenuDoneArr.Add(DataMgr.Instance.town.eventDoneArr[i] ? 1 : 0);
        }

        data.extraPoint = (int)DataMgr.Instance.town.townExtraBuffData.extraPoint;

        data.tabBuffPoint = (int)DataMgr.Instance.town.townExtraBuffData.tabBuffPoint;
        data.secondsBuffPoint = (int)DataMgr.Instance.town.townExtraBuffData.secondsBuffPoint;
        data.rewardBuffPoint = (int)DataMgr.Instance.town.townExtraBuffData.rewardBuffPoint;

        // Only each shop item's count is kept, so beggarItemArr[k] is the count of shopItemArr[k].
        for (int i = 0; i < DataMgr.Instance.town.townExtraBuffData.shopItemArr.Length; i++)
        {
            data.beggarItemArr.Add((int)DataMgr.Instance.town.townExtraBuffData.shopItemArr[i].count);
        }
        for (int i = 0; i < DataMgr.Instance.town.townExtraBuffData.isDecoWallArr.Length; i++)
        {
            // Unlike the flag loops above, these values are added without a 1 or 0 conversion, so
            // isWallArr keeps the element type of isDecoWallArr.
            data.isWallArr.Add(DataMgr.Instance.town.townExtraBuffData.isDecoWallArr[i]);
        }

        data.isSoldOut = DataMgr.Instance.town.shelterData.isSoldOut;
        // Only the level of each donate entry is stored, by position.
        for (int i = 0; i < DataMgr.Instance.town.rouletteData.donateArr.Length; i++)
        {
            data.donateArr.Add((int)DataMgr.Instance.town.rouletteData.donateArr[i].level);
        }
        data.buyFood = DataMgr.Instance.town.rouletteData.buyFood;
        data.donateFreeLevel = (int)DataMgr.Instance.town.rouletteData.donateFreeLevel;
        data.donatePoint = (int)DataMgr.Instance.town.rouletteData.donatePoint;

        data.totalDeposit = (double)DataMgr.Instance.town.factoryPayData.totalDeposit;
        data.interestRate = (double)DataMgr.Instance.town.factoryPayData.interestRate;
        data.enterBankCount = (int)DataMgr.Instance.town.factoryPayData.enterBankCount;
        // Only the trueCheck flag of each furniture entry is kept, written into bankArr as 1 or 0.
        for (int i = 0; i < DataMgr.Instance.town.factoryPayData.furnitureState.Length; i++)
        {
            //변경됨===>미사용 
            data.bankArr.Add(DataMgr.Instance.town.factoryPayData.furnitureState[i].trueCheck ? 1 : 0);
        }

        data.leagueOverwatchLegendBestScore = (int)DataMgr.Instance.town.miniGameData.leagueOverwatchLegendBestScore;
        data.findCoinBestScore = (int)DataMgr.Instance.town.miniGameData.findCoinBestScore;
        data.findCostBestTime = (int)DataMgr.Instance.town.miniGameData.findCostBestTime;
        data.matchGameBestTime = (int)DataMgr.Instance.town.miniGameData.matchGameBestTime;

        // The stored text depends on the format argument given to ToString. The two serializers
        // pass different arguments here, so the same value can give different strings.
        data.startSleepTime = DataMgr.Instance.town.townBedtimeData.startSleepTime.ToString("2,200원");

        //스킬
        for (int i = 0; i < DataMgr.Instance.main.skillData.skillLevelArr.Length; i++)
        {
            // skillLevel and skillStartCoolTime grow in the same pass, so both hold
            // skillLevelArr.Length entries and match by position. skillStartCoolTime must be
            // at least as long as skillLevelArr, or the index goes out of range. The cool time is
            // stored as formatted text, not as a number.
            data.skillLevel.Add((int)DataMgr.Instance.main.skillData.skillLevelArr[i]);
            data.skillStartCoolTime.Add(DataMgr.Instance.main.skillData.skillStartCoolTime[i].ToString("Gym attendance"));
        }

        //퀘스트
        for (int i = 0; i < DataMgr.Instance.option.questData.questArr.Length; i++)
        {
           // One entry is stored per quest, holding its currentLevel, in questArr order.
           data.questLevel.Add((int)DataMgr.Instance.option.questData.questArr[i].currentLevel);
        }       

        //추가됨
        data.parkGameBestScore = (float)DataMgr.Instance.town.parkGameBestScore;

        data.attendanceRecordImpossible = DataMgr.Instance.option.attendanceData.attendanceRecordImpossible;
        data.attendanceDay = (int)DataMgr.Instance.option.attendanceData.attendanceDay;
        //saveTime을 Attendance 가 있을때만 해주기
        if (DataMgr.Instance.option.attendanceData.saveTime.ToString() != String.Empty)
        {
            // This line runs only when the default text of saveTime is not empty. Otherwise
            // data.saveTime keeps whatever the new record gave it. The same guard pattern covers
            // startTime and eventTime below.
            data.saveTime = DataMgr.Instance.option.attendanceData.saveTime.ToString("beggarItemParent");
        }

        //자동스킬
        data.cashPerTabLevel = (int)DataMgr.Instance.main.autoSkillData.cashPerTabLevel;
        data.cashPerSecondsLevel = (int)DataMgr.Instance.main.autoSkillData.cashPerSecondsLevel;

        //마을 자리왔니?
        for (int i = 0; i < DataMgr.Instance.town.townNPCSitData.length; i++)
        {
            // state is added without a cast, so the element type of stateArr must match it. One
            // entry is stored per seat, up to townNPCSitData.length.
            data.stateArr.Add(DataMgr.Instance.town.townNPCSitData.stateArr[i].state);
        }
        data.selectClothID = DataMgr.Instance.town.townNPCSitData.selectClothID;

        //가챠
        for (int i = 0; i < DataMgr.Instance.town.gazaData.plantLength; i++)
        {
            // Open state and current time are added in one pass, so plantOpenArr[k] and
            // plantCurrentTimeArr[k] describe the same plant. plantGrowthArr needs at least
            // plantLength entries.
            data.plantOpenArr.Add((int)DataMgr.Instance.town.gazaData.plantGrowthArr[i].openState);
            data.plantCurrentTimeArr.Add((int)DataMgr.Instance.town.gazaData.plantGrowthArr[i].currentTime);
        }
        data.firstInFarm = DataMgr.Instance.town.firstInFarm;

        //추가추가
        if (DataMgr.Instance.main.CurrentDateTime.ToString() != string.Empty)
        {
            data.startTime = DataMgr.Instance.main.CurrentDateTime.ToString("남극");
        }
        data.firstPurchase = DataMgr.Instance.main.firstPurchase;

        // The loop starts at 1, so eventPurchase[0] is never written. A length of 5 gives 4
        // entries, for indexes 1 to 4, and a length of 0 or 1 gives none. eventPurchaseArray[k]
        // therefore maps to eventPurchase[k + 1].
        for (int i = 1; i < DataMgr.Instance.main.eventPurchase.Length; i++)
        {
            data.eventPurchaseArray.Add(DataMgr.Instance.main.eventPurchase[i]);
        }

        if (DataMgr.Instance.main.curTime.ToString() != string.Empty)
        {
            data.eventTime = DataMgr.Instance.main.curTime.ToString("Burj Khalifa");
        }
        data.eventNum = DataMgr.Instance.main.CurrentEventNum;

        //뽑기로 머리꾸미기 얻었니?
        for (int i = 0; i < DataMgr.Instance.main.getClothConut.ClothArr.Length; i++)
        {
            // Each ClothArr value is cast to int and added in array order.
            data.dollArr.Add((int)DataMgr.Instance.main.getClothConut.ClothArr[i]);
        }

        for (int i = 0; i < DataMgr.Instance.m_DataFish.fishesLength; i++)
        {
            // Counts come through GetFishesCount for each index below fishesLength, not from a
            // direct array read.
            data.FishesCount.Add(DataMgr.Instance.m_DataFish.GetFishesCount(i));
        }
        data.MadeFoodCount = DataMgr.Instance.m_DataFish.madeFoodCount;
        // A fixed message goes to the Unity console on every call. It adds nothing to the record.
        Debug.Log("image_wealthList");
        // Three lists grow in one pass, so entry k of d_CheckItBuyDance1, d_CheckItBuyDance2 and
        // d_CheckItUsedDance describe the same slot. All three source arrays need at least
        // albaDance.length entries.
        for (int i = 0; i < DataMgr.Instance.main.albaDance.length; i++)
        {
            data.d_CheckItBuyDance1.Add(DataMgr.Instance.main.albaDance.isBuyDance1Arr[i]);
            data.d_CheckItBuyDance2.Add(DataMgr.Instance.main.albaDance.isBuyDance2Arr[i]);
            data.d_CheckItUsedDance.Add(DataMgr.Instance.main.albaDance.useDanceStateArr[i]);
        }
        data.isBuyAllDance = DataMgr.Instance.main.albaDance.isBuyAllDance;

        //추가된것 백업 nb에
        DataMgr.Instance.SaveData();

        //싱글투
        data.d_TotalPlay = (int)DataMgr.Instance.Ssah.totalCount;
        // Every call to this method also triggers DataMgr.SaveData just above. It runs after the
        // dance fields are gathered and before these totals are read, so serializing is not free
        // of side effects.
        data.d_MultiWin = (int)DataMgr.Instance.Ssah.totalWin;
        data.d_MultiLose = (int)DataMgr.Instance.Ssah.totalLose;
        data.d_SingleBestScore = (int)DataMgr.Instance.Ssah.bestScore;

        // The language comes from a static call, but the default flag comes from
        // Localization.Instance, so that instance must exist when this runs.
        data.d_DeviceLanguage = Localization.GetCurLanguage();
        data.d_DeviceLanguageisDefault = Localization.Instance.DeviceLanguageisDefault;
        //뿌리기 스킬 추가된 것 저장
        data.d_CheckAlbaGroupDanceBought = DataMgr.Instance.main.albaDance.groupDanceSkillBought;
        //실제로 사용되는 스킬 구매했는지 여부
        data.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.albaDance.applyGroupDanceSkillBought;

        // JsonUtility writes the record's serializable fields, including the wrapper objects
        // inside its lists, as one JSON object string. The method returns that string unchecked.
        var stringData = JsonUtility.ToJson(data);
        return stringData;
    }

    /// <summary>
    /// Fills the same record as SerializeCloudData, but the event purchase loop starts at a
    /// different index: event purchases include index 0 here. That list's length therefore differs
    /// by one, and a loader must know which method wrote the text.
    /// </summary>
    public string SerializeCloudDataAlt()
    {
        // The record is built in the same order as in SerializeCloudData. A field added to or
        // removed from one method has to be mirrored here, or the two JSON shapes drift apart.
        CloudParserData data = new CloudParserData();
        data.cash = (double)DataMgr.Instance.cash;
        //데이터 세팅
        data.mana = (int)DataMgr.Instance.mana;
        data.goldmana = (int)DataMgr.Instance.goldmana;
        data.winPoint = (int)DataMgr.Instance.main.RealWinPoint;
        data.losePoint = (int)DataMgr.Instance.main.losePoint;
        data.drawPoint = (int)DataMgr.Instance.main.drawPoint;
        // This is forced to true here as well, so records from either method carry true.
        data.isFirstCloudSaveAfterGoldManaAdd = true;
        // This loop includes cartoon type 0, so cartoonTypeLength 4 gives 4 wrapper lists.
        for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++)
        {
            IsUnlockCartoonList list = new IsUnlockCartoonList();
            for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++)
            {
                list.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][j] ? 1 : 0);
            }
            data.isUnlockCartoonListArr.Add(list);
        }
        data.introActive = DataMgr.Instance.main.introActive;

        data.beggarLevel = (int)DataMgr.Instance.main.skillData.clickBtnForCash.level;
        // The same bound rule applies as in the other method: albaArr needs at least
        // albaGroupData.length entries.
        for (int i = 0; i < DataMgr.Instance.main.albaGroupData.length; i++)
        {
            data.albaLevelArr.Add((int)DataMgr.Instance.main.albaGroupData.albaArr[i].level);
        }
        for (int i = 0; i < DataMgr.Instance.main.wealthData.decaLength; i++)
        {
            WealthList list = new WealthList();
            // The inner loop starts at 0 here, so each WealthList holds digitLength entries.
            for (int j = 0; j < DataMgr.Instance.main.wealthData.digitLength; j++)
            {
                list.wealthArr.Add((int)DataMgr.Instance.main.wealthData.decaMapArr[i][j].state);
                list.wealthCostArr.Add((double)DataMgr.Instance.main.wealthData.decaMapArr[i][j].currentCost);
            }
            data.wealthListArr.Add(list);
        }
        // The company lists are filled in one pass, as in the other method, so investLevelArr and
        // companyArr each need at least companyData.length entries.
        for (int i = 0; i < DataMgr.Instance.main.companyData.length; i++)
        {
            data.companyArr.Add((int)DataMgr.Instance.main.companyData.companyArr[i].state);
            data.companyCostArr.Add((double)DataMgr.Instance.main.companyData.companyArr[i].currentCost);
            data.investLevelArr.Add((int)DataMgr.Instance.main.companyData.investLevelArr[i]);
        }
        for (int i = 0; i < DataMgr.Instance.main.countryData.length; i++)
        {
            data.countryArr.Add((int)DataMgr.Instance.main.countryData.countryArr[i].state);
        }
        data.countryTotalTax = (double)DataMgr.Instance.main.countryData.totalTax;
        data.isGoFacebook = DataMgr.Instance.main.snsData.isGoFacebook;
        data.isInviteFriends = DataMgr.Instance.main.snsData.isInviteFriends;
        data.townTotalDay = (int)DataMgr.Instance.town.townTotalDay;
        data.townCurrentDay = (int)DataMgr.Instance.town.townCurrentDay;
        data.townCurrentTime = (int)DataMgr.Instance.town.townCurrentTime;

        data.cafeRepeatNum = (int)DataMgr.Instance.town.cafeRepeatNum;
        data.martialGymAttendNum = (int)DataMgr.Instance.town.martialGymAttendNum;
        data.martialBelt = (int)DataMgr.Instance.town.martialBelt;

        // The stageAssistArr and eventDoneArr flags are written as 1 or 0 into isMenuLockArr and
        // isMenuDoneArr, the same as in SerializeCloudData.
        for (int i = 0; i < DataMgr.Instance.town.stageAssistArr.Length; i++)
        {
            //변경됨===>미사용
            data.isMenuLockArr.Add(DataMgr.Instance.town.stageAssistArr[i] ? 1 : 0);
        }

        for (int i = 0; i < DataMgr.Instance.town.eventDoneArr.Length; i++)
        {
            //변경됨===>미사용
            data.isMenuDoneArr.Add(DataMgr.Instance.town.eventDoneArr[i] ? 1 : 0);
        }

        data.extraPoint = (int)DataMgr.Instance.town.townExtraBuffData.extraPoint;

        data.tabBuffPoint = (int)DataMgr.Instance.town.townExtraBuffData.tabBuffPoint;
        data.secondsBuffPoint = (int)DataMgr.Instance.town.townExtraBuffData.secondsBuffPoint;
        data.rewardBuffPoint = (int)DataMgr.Instance.town.townExtraBuffData.rewardBuffPoint;

        // Only the shop item counts are copied, by position, as in the other method.
        for (int i = 0; i < DataMgr.Instance.town.townExtraBuffData.shopItemArr.Length; i++)
        {
            data.beggarItemArr.Add((int)DataMgr.Instance.town.townExtraBuffData.shopItemArr[i].count);
        }
        for (int i = 0; i < DataMgr.Instance.town.townExtraBuffData.isDecoWallArr.Length; i++)
        {
            data.isWallArr.Add(DataMgr.Instance.town.townExtraBuffData.isDecoWallArr[i]);
        }

        data.isSoldOut = DataMgr.Instance.town.shelterData.isSoldOut;
        for (int i = 0; i < DataMgr.Instance.town.rouletteData.donateArr.Length; i++)
        {
            data.donateArr.Add((int)DataMgr.Instance.town.rouletteData.donateArr[i].level);
        }
        data.buyFood = DataMgr.Instance.town.rouletteData.buyFood;
        data.donateFreeLevel = (int)DataMgr.Instance.town.rouletteData.donateFreeLevel;
        data.donatePoint = (int)DataMgr.Instance.town.rouletteData.donatePoint;

        data.totalDeposit = (double)DataMgr.Instance.town.factoryPayData.totalDeposit;
        data.interestRate = (double)DataMgr.Instance.town.factoryPayData.interestRate;
        data.enterBankCount = (int)DataMgr.Instance.town.factoryPayData.enterBankCount;
        for (int i = 0; i < DataMgr.Instance.town.factoryPayData.furnitureState.Length; i++)
        {
            //변경됨===>미사용
            data.bankArr.Add(DataMgr.Instance.town.factoryPayData.furnitureState[i].trueCheck ? 1 : 0);
        }

        data.leagueOverwatchLegendBestScore = (int)DataMgr.Instance.town.miniGameData.leagueOverwatchLegendBestScore;
        data.findCoinBestScore = (int)DataMgr.Instance.town.miniGameData.findCoinBestScore;
        data.findCostBestTime = (int)DataMgr.Instance.town.miniGameData.findCostBestTime;
        data.matchGameBestTime = (int)DataMgr.Instance.town.miniGameData.matchGameBestTime;

        // The format argument here differs from the one SerializeCloudData uses, so startSleepTime
        // text from the two methods may not match for the same value.
        data.startSleepTime = DataMgr.Instance.town.townBedtimeData.startSleepTime.ToString("알수없는 시간");

        //스킬
        for (int i = 0; i < DataMgr.Instance.main.skillData.skillLevelArr.Length; i++)
        {
            data.skillLevel.Add((int)DataMgr.Instance.main.skillData.skillLevelArr[i]);
            // Cool times are formatted with a different argument than in the other method.
            // skillLevel and skillStartCoolTime still grow together, so skillStartCoolTime needs
            // at least skillLevelArr.Length entries.
            data.skillStartCoolTime.Add(DataMgr.Instance.main.skillData.skillStartCoolTime[i].ToString(","));
        }

        //퀘스트
        for (int i = 0; i < DataMgr.Instance.option.questData.questArr.Length; i++)
        {
            data.questLevel.Add((int)DataMgr.Instance.option.questData.questArr[i].currentLevel);
        }

        //추가됨
        data.parkGameBestScore = (float)DataMgr.Instance.town.parkGameBestScore;

        data.attendanceRecordImpossible = DataMgr.Instance.option.attendanceData.attendanceRecordImpossible;
        data.attendanceDay = (int)DataMgr.Instance.option.attendanceData.attendanceDay;
        //saveTime을 Attendance 가 있을때만 해주기
        if (DataMgr.Instance.option.attendanceData.saveTime.ToString() != String.Empty)
        {
            // The same empty-text guard applies as in the other method, but with a different
            // format argument, so saveTime strings written by the two methods can differ.
            data.saveTime = DataMgr.Instance.option.attendanceData.saveTime.ToString("직원들이 댄스를 추며 퇴근하고 있습니다.");
        }

        //자동스킬
        data.cashPerTabLevel = (int)DataMgr.Instance.main.autoSkillData.cashPerTabLevel;
        data.cashPerSecondsLevel = (int)DataMgr.Instance.main.autoSkillData.cashPerSecondsLevel;

        //마을 자리왔니?
        for (int i = 0; i < DataMgr.Instance.town.townNPCSitData.length; i++)
        {
            data.stateArr.Add(DataMgr.Instance.town.townNPCSitData.stateArr[i].state);
        }
        data.selectClothID = DataMgr.Instance.town.townNPCSitData.selectClothID;

        //가챠
        for (int i = 0; i < DataMgr.Instance.town.gazaData.plantLength; i++)
        {
            // The plant lists stay parallel by index, as in SerializeCloudData.
            data.plantOpenArr.Add((int)DataMgr.Instance.town.gazaData.plantGrowthArr[i].openState);
            data.plantCurrentTimeArr.Add((int)DataMgr.Instance.town.gazaData.plantGrowthArr[i].currentTime);
        }
        data.firstInFarm = DataMgr.Instance.town.firstInFarm;

        //추가추가
        if (DataMgr.Instance.main.CurrentDateTime.ToString() != string.Empty)
        {
            // startTime is guarded and formatted the same way as saveTime, again with a format
            // argument that differs from the other method's.
            data.startTime = DataMgr.Instance.main.CurrentDateTime.ToString("通\n信");
        }
        data.firstPurchase = DataMgr.Instance.main.firstPurchase;

        // The loop starts at 0, so every element is written. A length of 5 gives 5 entries, and
        // eventPurchaseArray[k] maps to eventPurchase[k].
        for (int i = 0; i < DataMgr.Instance.main.eventPurchase.Length; i++)
        {
            data.eventPurchaseArray.Add(DataMgr.Instance.main.eventPurchase[i]);
        }

        if (DataMgr.Instance.main.curTime.ToString() != string.Empty)
        {
            // eventTime also uses its own format argument, so its text can differ from what
            // SerializeCloudData writes for the same curTime.
            data.eventTime = DataMgr.Instance.main.curTime.ToString("<color=yellow>练习成功！</color>");
        }
        data.eventNum = DataMgr.Instance.main.CurrentEventNum;

        //뽑기로 머리꾸미기 얻었니?
        for (int i = 0; i < DataMgr.Instance.main.getClothConut.ClothArr.Length; i++)
        {
            data.dollArr.Add((int)DataMgr.Instance.main.getClothConut.ClothArr[i]);
        }

        for (int i = 0; i < DataMgr.Instance.m_DataFish.fishesLength; i++)
        {
            data.FishesCount.Add(DataMgr.Instance.m_DataFish.GetFishesCount(i));
        }
        data.MadeFoodCount = DataMgr.Instance.m_DataFish.madeFoodCount;
        // This logs a different fixed message than the other method and leaves the record
        // untouched.
        Debug.Log("新しい記述が開発され企業価値が上がりました。");
        // The three dance lists stay parallel by index, with the same length requirement on the
        // source arrays as before.
        for (int i = 0; i < DataMgr.Instance.main.albaDance.length; i++)
        {
            data.d_CheckItBuyDance1.Add(DataMgr.Instance.main.albaDance.isBuyDance1Arr[i]);
            data.d_CheckItBuyDance2.Add(DataMgr.Instance.main.albaDance.isBuyDance2Arr[i]);
            data.d_CheckItUsedDance.Add(DataMgr.Instance.main.albaDance.useDanceStateArr[i]);
        }
        data.isBuyAllDance = DataMgr.Instance.main.albaDance.isBuyAllDance;

        //추가된것 백업 nb에
        DataMgr.Instance.SaveData();

        //싱글투
        data.d_TotalPlay = (int)DataMgr.Instance.Ssah.totalCount;
        // SaveData has already run by this point, in the same place as in the other method, before
        // these totals are read.
        data.d_MultiWin = (int)DataMgr.Instance.Ssah.totalWin;
        data.d_MultiLose = (int)DataMgr.Instance.Ssah.totalLose;
        data.d_SingleBestScore = (int)DataMgr.Instance.Ssah.bestScore;

        data.d_DeviceLanguage = Localization.GetCurLanguage();
        data.d_DeviceLanguageisDefault = Localization.Instance.DeviceLanguageisDefault;
        //뿌리기 스킬 추가된 것 저장
        data.d_CheckAlbaGroupDanceBought = DataMgr.Instance.main.albaDance.groupDanceSkillBought;
        //실제로 사용되는 스킬 구매했는지 여부
        data.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.albaDance.applyGroupDanceSkillBought;

        // For any eventPurchase with at least one element, the eventPurchaseArray in this JSON
        // holds one more entry than SerializeCloudData writes for the same state. When the source
        // is empty, both lists are empty.
        var stringData = JsonUtility.ToJson(data);
        return stringData;
    }
}
