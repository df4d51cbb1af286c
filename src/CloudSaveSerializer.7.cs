/*
 * Builds a cloud-save snapshot by reading the DataMgr singleton, plus CartoonMgr and Localization,
 * field by field into a fresh CloudParserData and turning it into text with Unity's
 * JsonUtility.ToJson. Each public method makes its own new record, so the two share no state and
 * can be called in either order. Array-shaped game state becomes lists, many boolean flags become
 * 1/0 integers, and several pairs or triples of lists are filled in one loop so that one index
 * describes one object. Every value is read through an Instance property without null checks, so
 * the managers must already exist when either method runs.
 */
using UnityEngine;

/// <summary>
/// Gathers the player's progress from DataMgr, CartoonMgr and Localization into one CloudParserData
/// and returns it as JSON text for cloud saving. The two methods fill the same fields but differ in
/// where the dance loop starts. A reader must therefore use the layout of
/// the method that wrote the text.
/// </summary>
public class CloudSaveSerializer
{
    /// <summary>
    /// クラウドセーブ用のデータをJson形式にして取得
    /// </summary>
    /// <returns>The json cloud string.</returns>
    public string GetJsonCloudString()
    {
        //初期化
        CloudParserData data = new CloudParserData();

        // Currencies and match tallies are copied as single values, each cast to the type that
        // CloudParserData declares for it.
        data.cash = (double)DataMgr.Instance.cash;
        data.mana = (int)DataMgr.Instance.mana;
        data.goldmana = (int)DataMgr.Instance.goldmana;
        data.winPoint = (int)DataMgr.Instance.main.winPoint;
        data.losePoint = (int)DataMgr.Instance.main.losePoint;
        data.drawPoint = (int)DataMgr.Instance.main.drawPoint;
        // This flag is not read from game state, so every JSON produced here carries false for it.
        data.isFirstCloudSaveAfterGoldManaAdd = false;
        // Starts at 0, so cartoon type 0 is written and list k holds type k. With 4 types
        // the JSON has 4 lists.
        for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++)
        {
            // A new list per cartoon type keeps each type's unlock flags in a separate JSON array
            // inside isUnlockCartoonListArr.
            IsUnlockCartoonList cartoonList = new IsUnlockCartoonList();
            // The inner bound is the row's own length, so rows of different sizes stay different;
            // rows of 3 and 5 flags become lists of 3 and 5 entries.
            for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++)
            {
                // Unlocked is written as 1 and locked as 0, so a row of true, false, true becomes
                // 1, 0, 1.
                cartoonList.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][j] ? 1 : 0);
            }
            data.isUnlockCartoonListArr.Add(cartoonList);
        }
        data.introActive = DataMgr.Instance.main.introActive;
        data.beggarLevel = (int)DataMgr.Instance.main.beggar.levelData.level;
        // albaCount bounds the loop rather than the array length, so albas must hold at least
        // albaCount entries; entry k of albaLevelArr is the level of alba k.
        for (int i = 0; i < DataMgr.Instance.main.alba.albaCount; i++)
        {
            data.albaLevelArr.Add((int)DataMgr.Instance.main.alba.albas[i].level);
        }
        // Both indices start at 0, so row 0 and column 0 are written. With 4 types and 5 items
        // this writes 4 lists of 5 entries each.
        for (int i = 0; i < DataMgr.Instance.main.wealth.wealthTypeCount; i++)
        {
            // A new WealthList per wealth type keeps each type's items grouped, giving a list of
            // lists in the JSON.
            WealthList wealthList = new WealthList();
            for (int j = 0; j < DataMgr.Instance.main.wealth.wealthItemCount; j++)
            {
                // wealthArr and wealthCostArr are appended in the same step, so position j in both
                // lists describes the same item of this type.
                wealthList.wealthArr.Add((int)DataMgr.Instance.main.wealth.wealthItems[i][j].state);
                wealthList.wealthCostArr.Add((double)DataMgr.Instance.main.wealth.wealthItems[i][j].currentCost);
            }
            data.wealthListArr.Add(wealthList);
        }
        // All three company lists grow together, so index k in companyArr, companyCostArr and
        // investLevelArr describes company k; investLevels must have at least companyCount
        // entries.
        for (int i = 0; i < DataMgr.Instance.main.company.companyCount; i++)
        {
            data.companyArr.Add((int)DataMgr.Instance.main.company.companies[i].state);
            data.companyCostArr.Add((double)DataMgr.Instance.main.company.companies[i].currentCost);
            data.investLevelArr.Add((int)DataMgr.Instance.main.company.investLevels[i]);
        }
        // One state per country, indexed like countries; the total tax is stored once after the
        // loop rather than per country.
        for (int i = 0; i < DataMgr.Instance.main.country.countryCount; i++)
        {
            data.countryArr.Add((int)DataMgr.Instance.main.country.countries[i].state);
        }
        data.countryTotalTax = (double)DataMgr.Instance.main.country.totalTax;
        data.isGoFacebook = DataMgr.Instance.main.social.isGoFacebook;
        data.isInviteFriends = DataMgr.Instance.main.social.isInviteFriends;
        // The town's day and time counters are stored as integers alongside the cafe and martial
        // gym progress.
        data.townTotalDay = (int)DataMgr.Instance.town.totalDay;
        data.townCurrentDay = (int)DataMgr.Instance.town.currentDay;
        data.townCurrentTime = (int)DataMgr.Instance.town.currentTime;
        data.cafeRepeatNum = (int)DataMgr.Instance.town.cafeRepeatNum;
        data.martialGymAttendNum = (int)DataMgr.Instance.town.martialGymAttendNum;
        data.martialBelt = (int)DataMgr.Instance.town.martialBelt;
        // The open flags are inverted into lock flags: an open menu is written as 0 and a closed
        // one as 1, so open, closed becomes 0, 1. Recovering isMenuOpen means flipping each value
        // back.
        for (int i = 0; i < DataMgr.Instance.town.isMenuOpen.Length; i++)
        {
            data.isMenuLockArr.Add(DataMgr.Instance.town.isMenuOpen[i] ? 0 : 1);
        }
        // Unlike the menu locks, done flags keep their sense: a finished menu is written as 1.
        for (int i = 0; i < DataMgr.Instance.town.isMenuDone.Length; i++)
        {
            data.isMenuDoneArr.Add(DataMgr.Instance.town.isMenuDone[i] ? 1 : 0);
        }
        data.extraPoint = (int)DataMgr.Instance.town.buff.extraPoint;
        data.tabBuffPoint = (int)DataMgr.Instance.town.buff.tabBuffPoint;
        data.secondsBuffPoint = (int)DataMgr.Instance.town.buff.secondsBuffPoint;
        data.rewardBuffPoint = (int)DataMgr.Instance.town.buff.rewardBuffPoint;
        // One count per buff item, in the order of the items array.
        for (int i = 0; i < DataMgr.Instance.town.buff.items.Length; i++)
        {
            data.beggarItemArr.Add((int)DataMgr.Instance.town.buff.items[i].count);
        }
        // isWall flags are added as booleans unchanged, unlike the other flag arrays here that are
        // turned into 1/0 integers.
        for (int i = 0; i < DataMgr.Instance.town.buff.isWall.Length; i++)
        {
            data.isWallArr.Add(DataMgr.Instance.town.buff.isWall[i]);
        }
        data.isSoldOut = DataMgr.Instance.town.store.isSoldOut;
        // One level per donation entry, in array order, followed by the single donation values.
        for (int i = 0; i < DataMgr.Instance.town.donate.donations.Length; i++)
        {
            data.donateArr.Add((int)DataMgr.Instance.town.donate.donations[i].level);
        }
        data.buyFood = DataMgr.Instance.town.donate.buyFood;
        data.donateFreeLevel = (int)DataMgr.Instance.town.donate.freeLevel;
        data.donatePoint = (int)DataMgr.Instance.town.donate.donatePoint;
        // Bank amounts are stored as doubles; the slot flags below follow the same slot order.
        data.totalDeposit = (double)DataMgr.Instance.town.bank.totalDeposit;
        data.interestRate = (double)DataMgr.Instance.town.bank.interestRate;
        data.enterBankCount = (int)DataMgr.Instance.town.bank.enterBankCount;
        // A slot with trueCheck set is written as 1, and any other slot as 0.
        for (int i = 0; i < DataMgr.Instance.town.bank.slots.Length; i++)
        {
            data.bankArr.Add(DataMgr.Instance.town.bank.slots[i].trueCheck ? 1 : 0);
        }
        // Mini-game records are copied as integer best scores and best times.
        data.leagueOverwatchLegendBestScore = (int)DataMgr.Instance.town.miniGame.leagueOverwatchLegendBestScore;
        data.findCoinBestScore = (int)DataMgr.Instance.town.miniGame.findCoinBestScore;
        data.findCostBestTime = (int)DataMgr.Instance.town.miniGame.findCostBestTime;
        data.matchGameBestTime = (int)DataMgr.Instance.town.miniGame.matchGameBestTime;
        data.startSleepTime = DataMgr.Instance.town.sleep.startSleepTime.ToString("GameOver");
        // skillStartCoolTimes is read with the same index as skillLevels, so it needs at least as
        // many entries; skillLevel and skillStartCoolTime stay parallel, with each cool time
        // stored as text.
        for (int i = 0; i < DataMgr.Instance.main.beggar.skillLevels.Length; i++)
        {
            data.skillLevel.Add((int)DataMgr.Instance.main.beggar.skillLevels[i]);
            data.skillStartCoolTime.Add(DataMgr.Instance.main.beggar.skillStartCoolTimes[i].ToString("</color>                   \n<color=blue>寄付ポイント : "));
        }
        // One current level per quest, in quest order.
        for (int i = 0; i < DataMgr.Instance.option.quest.quests.Length; i++)
        {
            data.questLevel.Add((int)DataMgr.Instance.option.quest.quests[i].currentLevel);
        }
        // The park game score is the only score here stored as a float.
        data.parkGameBestScore = (float)DataMgr.Instance.town.parkGameBestScore;
        data.attendanceRecordImpossible = DataMgr.Instance.option.attendance.recordImpossible;
        data.attendanceDay = (int)DataMgr.Instance.option.attendance.attendanceDay;
        // saveTime is assigned only when this guard passes; when it fails the field keeps the
        // value CloudParserData gives it on construction.
        if (DataMgr.Instance.option.attendance.saveTime.ToString() != string.Empty)
        {
            data.saveTime = DataMgr.Instance.option.attendance.saveTime.ToString("ポーション５００個");
        }
        data.cashPerTabLevel = (int)DataMgr.Instance.main.upgrade.cashPerTabLevel;
        data.cashPerSecondsLevel = (int)DataMgr.Instance.main.upgrade.cashPerSecondsLevel;
        // Cloth states are added as they are, without a cast, and the selected ID follows as a
        // single value.
        for (int i = 0; i < DataMgr.Instance.town.cloth.clothCount; i++)
        {
            data.stateArr.Add(DataMgr.Instance.town.cloth.cloths[i].state);
        }
        data.selectClothID = DataMgr.Instance.town.cloth.selectClothID;
        // plantOpenArr and plantCurrentTimeArr stay parallel by plant.
        for (int i = 0; i < DataMgr.Instance.town.farm.plantCount; i++)
        {
            data.plantOpenArr.Add((int)DataMgr.Instance.town.farm.plants[i].openState);
            data.plantCurrentTimeArr.Add((int)DataMgr.Instance.town.farm.plants[i].currentTime);
        }
        data.firstInFarm = DataMgr.Instance.town.firstInFarm;
        // Same guard pattern as saveTime: startTime is set only when the check passes and
        // otherwise keeps its initial value.
        if (DataMgr.Instance.main.startTime.ToString() != string.Empty)
        {
            data.startTime = DataMgr.Instance.main.startTime.ToString("ポーランド");
        }
        data.firstPurchase = DataMgr.Instance.main.firstPurchase;
        // Event purchase entries are copied one by one in array order, so the list has the same
        // length as the array.
        for (int i = 0; i < DataMgr.Instance.main.eventPurchaseArray.Length; i++)
        {
            data.eventPurchaseArray.Add(DataMgr.Instance.main.eventPurchaseArray[i]);
        }
        // eventTime follows the same guard as startTime and saveTime.
        if (DataMgr.Instance.main.eventTime.ToString() != string.Empty)
        {
            data.eventTime = DataMgr.Instance.main.eventTime.ToString("Jumping jumping dance");
        }
        data.eventNum = DataMgr.Instance.main.eventNum;
        // Each doll value is cast to int before being added, one entry per doll.
        for (int i = 0; i < DataMgr.Instance.main.doll.dolls.Length; i++)
        {
            data.dollArr.Add((int)DataMgr.Instance.main.doll.dolls[i]);
        }

        // Each count is fetched through GetFishCount by index, so entry k is fish k.
        for (int i = 0; i < DataMgr.Instance.m_DataFish.fishCount; i++)
        {
            data.FishesCount.Add(DataMgr.Instance.m_DataFish.GetFishCount(i));
        }
        // The made-food total is a single value stored after the per-fish counts.
        data.MadeFoodCount = DataMgr.Instance.m_DataFish.madeFoodCount;
        UnityEngine.Debug.Log("塔桥");

        // The loop starts at 0, so every dance is written: with danceCount 5 each of the three
        // lists gets 5 entries and entry k is dance k. All three source arrays need at least
        // danceCount entries.
        for (int i = 0; i < DataMgr.Instance.main.dance.danceCount; i++)
        {
            data.d_CheckItBuyDance1.Add(DataMgr.Instance.main.dance.checkItBuyDance1[i]);
            data.d_CheckItBuyDance2.Add(DataMgr.Instance.main.dance.checkItBuyDance2[i]);
            data.d_CheckItUsedDance.Add(DataMgr.Instance.main.dance.checkItUsedDance[i]);
        }
        // The all-dances flag is copied as one value and does not depend on the loop above.
        data.isBuyAllDance = DataMgr.Instance.main.dance.isBuyAllDance;


        // UpdateSsahData runs just before the Ssah counters are read, so the four values copied
        // below are the ones it leaves in place.
        DataMgr.Instance.UpdateSsahData();
        data.d_TotalPlay = (int)DataMgr.Instance.Ssah.totalPlay;
        data.d_MultiWin = (int)DataMgr.Instance.Ssah.multiWin;
        data.d_MultiLose = (int)DataMgr.Instance.Ssah.multiLose;
        data.d_SingleBestScore = (int)DataMgr.Instance.Ssah.singleBestScore;

        // The language comes from a static call, while the default flag is read from the
        // Localization instance.
        data.d_DeviceLanguage = Localization.GetDeviceLanguage();
        data.d_DeviceLanguageisDefault = Localization.Instance.DeviceLanguageisDefault;

        // The alba group dance bought and applied values are copied as they are, after the
        // per-dance lists.
        data.d_CheckAlbaGroupDanceBought = DataMgr.Instance.main.dance.checkAlbaGroupDanceBought;
        data.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.dance.checkAlbaGroupDanceApply;

        //Json文字列として返す
        return JsonUtility.ToJson(data);
    }

    /// <summary>
    /// Same record as GetJsonCloudString, except that dances start at index 1.
    /// </summary>
    public string GetJsonCloudStringSingle()
    {
        //初期化
        CloudParserData data = new CloudParserData();

        // Up to the dance loop this reads the same fields in the same order as GetJsonCloudString,
        // so the JSON it produces has the same field set.
        data.cash = (double)DataMgr.Instance.cash;
        data.mana = (int)DataMgr.Instance.mana;
        data.goldmana = (int)DataMgr.Instance.goldmana;
        data.winPoint = (int)DataMgr.Instance.main.winPoint;
        data.losePoint = (int)DataMgr.Instance.main.losePoint;
        data.drawPoint = (int)DataMgr.Instance.main.drawPoint;
        // As in GetJsonCloudString, this flag is always written as false rather than read from
        // game state.
        data.isFirstCloudSaveAfterGoldManaAdd = false;
        // The cartoon lists have the same shape as in GetJsonCloudString: one list per type, from
        // type 0, each as long as its own row.
        for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++)
        {
            IsUnlockCartoonList cartoonList = new IsUnlockCartoonList();
            for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++)
            {
                cartoonList.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][j] ? 1 : 0);
            }
            data.isUnlockCartoonListArr.Add(cartoonList);
        }
        data.introActive = DataMgr.Instance.main.introActive;
        data.beggarLevel = (int)DataMgr.Instance.main.beggar.levelData.level;
        for (int i = 0; i < DataMgr.Instance.main.alba.albaCount; i++)
        {
            data.albaLevelArr.Add((int)DataMgr.Instance.main.alba.albas[i].level);
        }
        // Wealth lists start at type 0 and item 0, giving wealthTypeCount lists of wealthItemCount
        // entries each.
        for (int i = 0; i < DataMgr.Instance.main.wealth.wealthTypeCount; i++)
        {
            WealthList wealthList = new WealthList();
            for (int j = 0; j < DataMgr.Instance.main.wealth.wealthItemCount; j++)
            {
                wealthList.wealthArr.Add((int)DataMgr.Instance.main.wealth.wealthItems[i][j].state);
                wealthList.wealthCostArr.Add((double)DataMgr.Instance.main.wealth.wealthItems[i][j].currentCost);
            }
            data.wealthListArr.Add(wealthList);
        }
        // Company state, cost and invest level stay parallel by company index, as in
        // GetJsonCloudString.
        for (int i = 0; i < DataMgr.Instance.main.company.companyCount; i++)
        {
            data.companyArr.Add((int)DataMgr.Instance.main.company.companies[i].state);
            data.companyCostArr.Add((double)DataMgr.Instance.main.company.companies[i].currentCost);
            data.investLevelArr.Add((int)DataMgr.Instance.main.company.investLevels[i]);
        }
        for (int i = 0; i < DataMgr.Instance.main.country.countryCount; i++)
        {
            data.countryArr.Add((int)DataMgr.Instance.main.country.countries[i].state);
        }
        data.countryTotalTax = (double)DataMgr.Instance.main.country.totalTax;
        data.isGoFacebook = DataMgr.Instance.main.social.isGoFacebook;
        data.isInviteFriends = DataMgr.Instance.main.social.isInviteFriends;
        data.townTotalDay = (int)DataMgr.Instance.town.totalDay;
        data.townCurrentDay = (int)DataMgr.Instance.town.currentDay;
        data.townCurrentTime = (int)DataMgr.Instance.town.currentTime;
        data.cafeRepeatNum = (int)DataMgr.Instance.town.cafeRepeatNum;
        data.martialGymAttendNum = (int)DataMgr.Instance.town.martialGymAttendNum;
        data.martialBelt = (int)DataMgr.Instance.town.martialBelt;
        for (int i = 0; i < DataMgr.Instance.town.isMenuOpen.Length; i++)
        {
            // The same inversion applies: an open menu is written as 0 and a closed one as 1.
            data.isMenuLockArr.Add(DataMgr.Instance.town.isMenuOpen[i] ? 0 : 1);
        }
        for (int i = 0; i < DataMgr.Instance.town.isMenuDone.Length; i++)
        {
            data.isMenuDoneArr.Add(DataMgr.Instance.town.isMenuDone[i] ? 1 : 0);
        }
        data.extraPoint = (int)DataMgr.Instance.town.buff.extraPoint;
        data.tabBuffPoint = (int)DataMgr.Instance.town.buff.tabBuffPoint;
        data.secondsBuffPoint = (int)DataMgr.Instance.town.buff.secondsBuffPoint;
        data.rewardBuffPoint = (int)DataMgr.Instance.town.buff.rewardBuffPoint;
        for (int i = 0; i < DataMgr.Instance.town.buff.items.Length; i++)
        {
            data.beggarItemArr.Add((int)DataMgr.Instance.town.buff.items[i].count);
        }
        for (int i = 0; i < DataMgr.Instance.town.buff.isWall.Length; i++)
        {
            data.isWallArr.Add(DataMgr.Instance.town.buff.isWall[i]);
        }
        data.isSoldOut = DataMgr.Instance.town.store.isSoldOut;
        for (int i = 0; i < DataMgr.Instance.town.donate.donations.Length; i++)
        {
            data.donateArr.Add((int)DataMgr.Instance.town.donate.donations[i].level);
        }
        data.buyFood = DataMgr.Instance.town.donate.buyFood;
        data.donateFreeLevel = (int)DataMgr.Instance.town.donate.freeLevel;
        data.donatePoint = (int)DataMgr.Instance.town.donate.donatePoint;
        data.totalDeposit = (double)DataMgr.Instance.town.bank.totalDeposit;
        data.interestRate = (double)DataMgr.Instance.town.bank.interestRate;
        data.enterBankCount = (int)DataMgr.Instance.town.bank.enterBankCount;
        // A slot with trueCheck set becomes 1 and any other slot 0, in slot order.
        for (int i = 0; i < DataMgr.Instance.town.bank.slots.Length; i++)
        {
            data.bankArr.Add(DataMgr.Instance.town.bank.slots[i].trueCheck ? 1 : 0);
        }
        data.leagueOverwatchLegendBestScore = (int)DataMgr.Instance.town.miniGame.leagueOverwatchLegendBestScore;
        data.findCoinBestScore = (int)DataMgr.Instance.town.miniGame.findCoinBestScore;
        data.findCostBestTime = (int)DataMgr.Instance.town.miniGame.findCostBestTime;
        data.matchGameBestTime = (int)DataMgr.Instance.town.miniGame.matchGameBestTime;
        data.startSleepTime = DataMgr.Instance.town.sleep.startSleepTime.ToString("</color>");
        // skillStartCoolTimes must be at least as long as skillLevels, since both are read with
        // the same index.
        for (int i = 0; i < DataMgr.Instance.main.beggar.skillLevels.Length; i++)
        {
            data.skillLevel.Add((int)DataMgr.Instance.main.beggar.skillLevels[i]);
            data.skillStartCoolTime.Add(DataMgr.Instance.main.beggar.skillStartCoolTimes[i].ToString("在机器里存起来以后出去"));
        }
        for (int i = 0; i < DataMgr.Instance.option.quest.quests.Length; i++)
        {
            data.questLevel.Add((int)DataMgr.Instance.option.quest.quests[i].currentLevel);
        }
        data.parkGameBestScore = (float)DataMgr.Instance.town.parkGameBestScore;
        data.attendanceRecordImpossible = DataMgr.Instance.option.attendance.recordImpossible;
        data.attendanceDay = (int)DataMgr.Instance.option.attendance.attendanceDay;
        if (DataMgr.Instance.option.attendance.saveTime.ToString() != string.Empty)
        {
            data.saveTime = DataMgr.Instance.option.attendance.saveTime.ToString("구 매");
        }
        data.cashPerTabLevel = (int)DataMgr.Instance.main.upgrade.cashPerTabLevel;
        data.cashPerSecondsLevel = (int)DataMgr.Instance.main.upgrade.cashPerSecondsLevel;
        for (int i = 0; i < DataMgr.Instance.town.cloth.clothCount; i++)
        {
            data.stateArr.Add(DataMgr.Instance.town.cloth.cloths[i].state);
        }
        data.selectClothID = DataMgr.Instance.town.cloth.selectClothID;
        // Plant open state and current time are added together, so entry k of both lists belongs
        // to plant k.
        for (int i = 0; i < DataMgr.Instance.town.farm.plantCount; i++)
        {
            data.plantOpenArr.Add((int)DataMgr.Instance.town.farm.plants[i].openState);
            data.plantCurrentTimeArr.Add((int)DataMgr.Instance.town.farm.plants[i].currentTime);
        }
        data.firstInFarm = DataMgr.Instance.town.firstInFarm;
        if (DataMgr.Instance.main.startTime.ToString() != string.Empty)
        {
            data.startTime = DataMgr.Instance.main.startTime.ToString("martialGym");
        }
        data.firstPurchase = DataMgr.Instance.main.firstPurchase;
        for (int i = 0; i < DataMgr.Instance.main.eventPurchaseArray.Length; i++)
        {
            data.eventPurchaseArray.Add(DataMgr.Instance.main.eventPurchaseArray[i]);
        }
        if (DataMgr.Instance.main.eventTime.ToString() != string.Empty)
        {
            data.eventTime = DataMgr.Instance.main.eventTime.ToString("評価する");
        }
        data.eventNum = DataMgr.Instance.main.eventNum;
        for (int i = 0; i < DataMgr.Instance.main.doll.dolls.Length; i++)
        {
            data.dollArr.Add((int)DataMgr.Instance.main.doll.dolls[i]);
        }

        // Fish counts are fetched by index through GetFishCount, so entry k is fish k, starting
        // from 0.
        for (int i = 0; i < DataMgr.Instance.m_DataFish.fishCount; i++)
        {
            data.FishesCount.Add(DataMgr.Instance.m_DataFish.GetFishCount(i));
        }
        data.MadeFoodCount = DataMgr.Instance.m_DataFish.madeFoodCount;

        UnityEngine.Debug.Log("topBar");

        // Starting at 1 skips dance 0: with danceCount 5 the loop runs for 1 to 4, so each list
        // gets 4 entries and entry k holds dance k+1. With danceCount 1 or less the three lists
        // stay empty.
        for (int i = 1; i < DataMgr.Instance.main.dance.danceCount; i++)
        {
            data.d_CheckItBuyDance1.Add(DataMgr.Instance.main.dance.checkItBuyDance1[i]);
            data.d_CheckItBuyDance2.Add(DataMgr.Instance.main.dance.checkItBuyDance2[i]);
            data.d_CheckItUsedDance.Add(DataMgr.Instance.main.dance.checkItUsedDance[i]);
        }
        // isBuyAllDance is copied as a single value, so the skipped index does not affect it.
        data.isBuyAllDance = DataMgr.Instance.main.dance.isBuyAllDance;

        // As in GetJsonCloudString, the Ssah data is updated immediately before its four counters
        // are copied.
        DataMgr.Instance.UpdateSsahData();
        data.d_TotalPlay = (int)DataMgr.Instance.Ssah.totalPlay;
        data.d_MultiWin = (int)DataMgr.Instance.Ssah.multiWin;
        data.d_MultiLose = (int)DataMgr.Instance.Ssah.multiLose;
        data.d_SingleBestScore = (int)DataMgr.Instance.Ssah.singleBestScore;


        // Device language and its default flag are read at save time, so each JSON records the
        // setting that was current when it was built.
        data.d_DeviceLanguage = Localization.GetDeviceLanguage();
        data.d_DeviceLanguageisDefault = Localization.Instance.DeviceLanguageisDefault;

        // The group dance values are copied unchanged, exactly as in GetJsonCloudString.
        data.d_CheckAlbaGroupDanceBought = DataMgr.Instance.main.dance.checkAlbaGroupDanceBought;
        data.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.dance.checkAlbaGroupDanceApply;

        //Json文字列として返す
        return JsonUtility.ToJson(data);
    }
}
