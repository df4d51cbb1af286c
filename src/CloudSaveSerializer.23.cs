/*
 * Captures the game's current progress from the DataMgr.Instance and CartoonMgr.Instance
 * singletons and from Localization into a new CloudParserData record, and returns it as a JSON
 * string through Unity's JsonUtility. Both methods read the same sources in the same order. They
 * differ only in where two loops begin: GetString2 starts its event-purchase and dance loops at
 * index 1. Bool arrays for cartoons, menus and the bank become 1/0 int lists, jagged arrays are
 * wrapped in one object per row, and every time value is written with the pattern yyyy/MM/dd
 * HH:mm:ss. Each method calls DataMgr.Instance.RefreshData partway through, after the dance data
 * is copied and before the Ssah statistics are copied.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no fields, so each call to either method starts from an empty CloudParserData. The
/// returned JSON depends only on the game state read during that call.
/// </summary>
public class CloudSaveSerializer
{
    /// <summary>
    /// Returns the full snapshot with every index-based loop starting at 0, so list position k in
    /// the JSON matches source index k. For example, with danceCount 3 the three dance lists each
    /// get entries for dances 0, 1 and 2.
    /// </summary>
    public string GetString()
    {
        // Sections below only call Add on this record's lists, so those lists must already exist
        // when the record is constructed. Each section appends its entries in source index order.
        CloudParserData data = new CloudParserData();

        // 仮想通貨
        data.cash = (double)DataMgr.Instance.cash;
        data.mana = (int)DataMgr.Instance.mana;
        data.goldmana = (int)DataMgr.Instance.goldmana;

        // ゲームポイント
        data.winPoint = (int)DataMgr.Instance.main.winPoint;
        data.losePoint = (int)DataMgr.Instance.main.losePoint;
        data.drawPoint = (int)DataMgr.Instance.main.drawPoint;

        // Set to true on every save, whatever the current game state, so any JSON produced here
        // carries the flag.
        data.isFirstCloudSaveAfterGoldManaAdd = true;

        // カートゥーン開放データ
        for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++)
        {
            // Each row gets its own IsUnlockCartoonList because JsonUtility does not serialize a
            // list of lists directly. Unlocked becomes 1 and locked 0, so a row {true, false,
            // true} is written as [1, 0, 1]. isUnlockCartoonArr must have at least
            // cartoonTypeLength rows.
            IsUnlockCartoonList cartoonList = new IsUnlockCartoonList();
            // A row of length 0 yields an empty list that is still added.
            for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++)
                cartoonList.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][j] ? 1 : 0);
            data.isUnlockCartoonListArr.Add(cartoonList);
        }

        data.introActive = DataMgr.Instance.main.introActive;

        // 物乞いレベル
        data.beggarLevel = (int)DataMgr.Instance.main.beggar.info.level;

        // アルバイト
        for (int i = 0; i < DataMgr.Instance.main.alba.albaCount; i++)
            data.albaLevelArr.Add((int)DataMgr.Instance.main.alba.albaArr[i].level);

        // 富豪
        for (int i = 0; i < DataMgr.Instance.main.wealth.wealthTypeCount; i++)
        {
            // The inner loop uses the same wealthItemCount for every type, so each row
            // wealthArr[i] needs at least that many items. With 3 types and 4 items this gives 3
            // WealthList objects of 4 entries each.
            WealthList wealthList = new WealthList();
            // wealthArr and wealthCostArr grow together, so index k in both lists describes the
            // same item. Each list holds wealthItemCount entries.
            for (int j = 0; j < DataMgr.Instance.main.wealth.wealthItemCount; j++)
            {
                wealthList.wealthArr.Add((int)DataMgr.Instance.main.wealth.wealthArr[i][j].state);
                wealthList.wealthCostArr.Add((double)DataMgr.Instance.main.wealth.wealthArr[i][j].currentCost);
            }
            data.wealthListArr.Add(wealthList);
        }

        // 会社
        for (int i = 0; i < DataMgr.Instance.main.company.companyCount; i++)
        {
            // These three lists are filled in lockstep from the same index i, so entry k in each
            // describes company k. investLevelArr must have at least companyCount entries.
            data.companyArr.Add((int)DataMgr.Instance.main.company.companyArr[i].state);
            data.companyCostArr.Add((double)DataMgr.Instance.main.company.companyArr[i].currentCost);
            data.investLevelArr.Add((int)DataMgr.Instance.main.company.investLevelArr[i]);
        }

        // 海外進出
        for (int i = 0; i < DataMgr.Instance.main.country.countryCount; i++)
            data.countryArr.Add((int)DataMgr.Instance.main.country.countryArr[i].state);
        // Only the first countryCount entries of countryArr are saved. totalTax is a single value
        // stored after that list.
        data.countryTotalTax = (double)DataMgr.Instance.main.country.totalTax;

        // ユニーク会社
        data.isGoFacebook = DataMgr.Instance.main.uniqueCompany.isGoFacebook;
        data.isInviteFriends = DataMgr.Instance.main.uniqueCompany.isInviteFriends;

        // 舞台
        data.townTotalDay = (int)DataMgr.Instance.town.totalDay;
        data.townCurrentDay = (int)DataMgr.Instance.town.currentDay;
        data.townCurrentTime = (int)DataMgr.Instance.town.currentTime;

        // カフェ
        data.cafeRepeatNum = (int)DataMgr.Instance.town.cafeRepeatNum;

        // 道場
        data.martialGymAttendNum = (int)DataMgr.Instance.town.martialGymAttendNum;
        data.martialBelt = (int)DataMgr.Instance.town.martialBelt;

        // 開店メニュー
        for (int i = 0; i < DataMgr.Instance.town.isMenuLockArr.Length; i++)
            data.isMenuLockArr.Add(DataMgr.Instance.town.isMenuLockArr[i] ? 1 : 0);
        // Lock and done flags go into two separate 1/0 lists, each sized by its own array's
        // Length. The two lists line up only if the source arrays have equal length.
        for (int i = 0; i < DataMgr.Instance.town.isMenuDoneArr.Length; i++)
            data.isMenuDoneArr.Add(DataMgr.Instance.town.isMenuDoneArr[i] ? 1 : 0);

        // 物乞い
        data.extraPoint = (int)DataMgr.Instance.town.beggar.extraPoint;
        data.tabBuffPoint = (int)DataMgr.Instance.town.beggar.tabBuffPoint;
        data.secondsBuffPoint = (int)DataMgr.Instance.town.beggar.secondsBuffPoint;
        data.rewardBuffPoint = (int)DataMgr.Instance.town.beggar.rewardBuffPoint;
        // Item counts and wall flags each use their own array's length. isWallArr values are added
        // unchanged rather than mapped to 1/0 like the menu flags.
        for (int i = 0; i < DataMgr.Instance.town.beggar.itemArr.Length; i++)
            data.beggarItemArr.Add((int)DataMgr.Instance.town.beggar.itemArr[i].count);
        for (int i = 0; i < DataMgr.Instance.town.beggar.isWallArr.Length; i++)
            data.isWallArr.Add(DataMgr.Instance.town.beggar.isWallArr[i]);

        // 来日配達夫
        data.isSoldOut = DataMgr.Instance.town.deliveryMan.isSoldOut;

        // レストラン
        for (int i = 0; i < DataMgr.Instance.town.restaurant.donateArr.Length; i++)
            data.donateArr.Add((int)DataMgr.Instance.town.restaurant.donateArr[i].level);
        data.buyFood = DataMgr.Instance.town.restaurant.buyFood;
        data.donateFreeLevel = (int)DataMgr.Instance.town.restaurant.donateFreeLevel;
        data.donatePoint = (int)DataMgr.Instance.town.restaurant.donatePoint;

        // 銀行
        data.totalDeposit = (double)DataMgr.Instance.town.bank.totalDeposit;
        data.interestRate = (double)DataMgr.Instance.town.bank.interestRate;
        data.enterBankCount = (int)DataMgr.Instance.town.bank.enterBankCount;
        // Only trueCheck of each bank entry is kept, as 1 or 0; no other part of the entry goes
        // into the save.
        for (int i = 0; i < DataMgr.Instance.town.bank.bankArr.Length; i++)
            data.bankArr.Add(DataMgr.Instance.town.bank.bankArr[i].trueCheck ? 1 : 0);

        // ミニゲーム
        data.leagueOverwatchLegendBestScore = (int)DataMgr.Instance.town.miniGame.leagueOverwatchLegendBestScore;
        data.findCoinBestScore = (int)DataMgr.Instance.town.miniGame.findCoinBestScore;
        data.findCostBestTime = (int)DataMgr.Instance.town.miniGame.findCostBestTime;
        data.matchGameBestTime = (int)DataMgr.Instance.town.miniGame.matchGameBestTime;

        // The custom pattern with InvariantCulture gives a 24-hour, culture-independent string
        // whose '/' separators stay '/' on any device locale. Fractions of a second are dropped,
        // so a reader gets the time back only to the whole second.
        data.startSleepTime = DataMgr.Instance.town.sleep.startSleepTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

        // 催眠術
        for (int i = 0; i < DataMgr.Instance.main.beggar.skillLevels.Length; i++)
        {
            // skillStartCoolTimes is indexed by the loop over skillLevels, so it must be at least
            // as long as skillLevels. Level k and cool-down start k end up at the same position in
            // their two lists.
            data.skillLevel.Add((int)DataMgr.Instance.main.beggar.skillLevels[i]);
            data.skillStartCoolTime.Add(DataMgr.Instance.main.beggar.skillStartCoolTimes[i].ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
        }

        // クエスト
        for (int i = 0; i < DataMgr.Instance.option.quest.questArr.Length; i++)
        {
            data.questLevel.Add((int)DataMgr.Instance.option.quest.questArr[i].currentLevel);
        }

        // ピンクちゃん
        data.parkGameBestScore = (float)DataMgr.Instance.town.parkGameBestScore;

        // 出席簿
        data.attendanceRecordImpossible = DataMgr.Instance.option.attendance.recordImpossible;
        data.attendanceDay = (int)DataMgr.Instance.option.attendance.attendanceDay;
        // data.saveTime is assigned only when this check passes; otherwise it keeps whatever
        // CloudParserData starts with. The same pattern applies to startTime and eventTime below.
        if (DataMgr.Instance.option.attendance.saveTime.ToString() != string.Empty)
        {
            data.saveTime = DataMgr.Instance.option.attendance.saveTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        data.cashPerTabLevel = (int)DataMgr.Instance.main.upgrade.cashPerTabLevel;
        data.cashPerSecondsLevel = (int)DataMgr.Instance.main.upgrade.cashPerSecondsLevel;

        // 舞台衣装
        for (int i = 0; i < DataMgr.Instance.town.cloth.clothCount; i++)
            data.stateArr.Add(DataMgr.Instance.town.cloth.clothArr[i].state);
        // Cloth states are added as they are, for the first clothCount entries of clothArr. The
        // selected cloth ID is saved as a separate field.
        data.selectClothID = DataMgr.Instance.town.cloth.selectClothID;

        // 畑
        for (int i = 0; i < DataMgr.Instance.town.farm.plantCount; i++)
        {
            // openState and currentTime of plant i share index i in their two lists, so plantArr
            // needs at least plantCount entries.
            data.plantOpenArr.Add((int)DataMgr.Instance.town.farm.plantArr[i].openState);
            data.plantCurrentTimeArr.Add((int)DataMgr.Instance.town.farm.plantArr[i].currentTime);
        }
        data.firstInFarm = DataMgr.Instance.town.firstInFarm;

        // 会社持株
        if (DataMgr.Instance.main.stockStartTime.ToString() != string.Empty)
        {
            data.startTime = DataMgr.Instance.main.stockStartTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        // イベント
        data.firstPurchase = DataMgr.Instance.main.firstPurchase;
        // Event purchase entries are copied from index 0 through Length - 1 here, so an array of
        // length 3 gives three entries.
        for (int i = 0; i < DataMgr.Instance.main.eventPurchaseArr.Length; i++)
            data.eventPurchaseArray.Add(DataMgr.Instance.main.eventPurchaseArr[i]);
        if (DataMgr.Instance.main.eventTime.ToString() != string.Empty)
        {
            data.eventTime = DataMgr.Instance.main.eventTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }
        data.eventNum = DataMgr.Instance.main.eventNum;

        // 女の子
        for (int i = 0; i < DataMgr.Instance.main.doll.dollArr.Length; i++)
            data.dollArr.Add((int)DataMgr.Instance.main.doll.dollArr[i]);

        // 釣り
        for (int i = 0; i < DataMgr.Instance.m_DataFish.fishTypeCount; i++)
            data.FishesCount.Add(DataMgr.Instance.m_DataFish.GetFishCount(i));
        // GetFishCount is called once per fish type, from 0 to fishTypeCount - 1, so FishesCount
        // has exactly fishTypeCount entries in index order.
        data.MadeFoodCount = DataMgr.Instance.m_DataFish.madeFoodCount;

        // A fixed log message; it has no effect on the returned JSON.
        Debug.Log("配達夫のおじさん");

        //ダンス
        for (int i = 0; i < DataMgr.Instance.main.dance.danceCount; i++)
        {
            // isBuyDance1, isBuyDance2 and isUsedDance are all read at index i, so each must have
            // at least danceCount entries. Position k in the three lists describes dance k.
            data.d_CheckItBuyDance1.Add(DataMgr.Instance.main.dance.isBuyDance1[i]);
            data.d_CheckItBuyDance2.Add(DataMgr.Instance.main.dance.isBuyDance2[i]);
            data.d_CheckItUsedDance.Add(DataMgr.Instance.main.dance.isUsedDance[i]);
        }
        data.isBuyAllDance = DataMgr.Instance.main.dance.isBuyAllDance;

        // RefreshData runs after every field above is copied and before the Ssah statistics below
        // are read. The four Ssah values reflect whatever this call updates, while the earlier
        // fields do not, so moving the call changes which values see its effect.
        DataMgr.Instance.RefreshData();

        data.d_TotalPlay = (int)DataMgr.Instance.Ssah.totalPlay;
        data.d_MultiWin = (int)DataMgr.Instance.Ssah.multiWin;
        data.d_MultiLose = (int)DataMgr.Instance.Ssah.multiLose;
        data.d_SingleBestScore = (int)DataMgr.Instance.Ssah.singleBestScore;

        // The language is read from Localization at save time, not from DataMgr.
        data.d_DeviceLanguage = Localization.GetDeviceLanguage();
        data.d_DeviceLanguageisDefault = Localization.Instance.DeviceLanguageisDefault ? true : false;

        data.d_CheckAlbaGroupDanceBought = DataMgr.Instance.main.dance.albaGroupDanceBought;
        data.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.dance.albaGroupDanceApply;

        // JsonUtility.ToJson writes the record's serializable fields, including the nested cartoon
        // and wealth row objects, as one compact JSON string.
        return JsonUtility.ToJson(data);
    }

    /// <summary>
    /// Fills the same record as GetString with different loop starts. Event purchases and dances
    /// start at index 1 here. Skills, quests, dolls and fish start at 0. A reader has to know which method produced the JSON to line up list indices.
    /// </summary>
    public string GetString2()
    {
        // Builds the same record from the same sources as GetString. Apart from the two loops that
        // start at 1 and the log text, everything up to the return matches, including the fixed
        // true flag and where RefreshData is called.
        CloudParserData data = new CloudParserData();

        // 仮想通貨
        data.cash = (double)DataMgr.Instance.cash;
        data.mana = (int)DataMgr.Instance.mana;
        data.goldmana = (int)DataMgr.Instance.goldmana;

        // ゲームポイント
        data.winPoint = (int)DataMgr.Instance.main.winPoint;
        data.losePoint = (int)DataMgr.Instance.main.losePoint;
        data.drawPoint = (int)DataMgr.Instance.main.drawPoint;

        data.isFirstCloudSaveAfterGoldManaAdd = true;

        // カートゥーン開放データ
        for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++)
        {
            IsUnlockCartoonList cartoonList = new IsUnlockCartoonList();
            for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++)
                cartoonList.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][j] ? 1 : 0);
            data.isUnlockCartoonListArr.Add(cartoonList);
        }

        data.introActive = DataMgr.Instance.main.introActive;

        // 物乞いレベル
        data.beggarLevel = (int)DataMgr.Instance.main.beggar.info.level;

        // アルバイト
        for (int i = 0; i < DataMgr.Instance.main.alba.albaCount; i++)
            data.albaLevelArr.Add((int)DataMgr.Instance.main.alba.albaArr[i].level);

        // 富豪
        for (int i = 0; i < DataMgr.Instance.main.wealth.wealthTypeCount; i++)
        {
            WealthList wealthList = new WealthList();
            for (int j = 0; j < DataMgr.Instance.main.wealth.wealthItemCount; j++)
            {
                wealthList.wealthArr.Add((int)DataMgr.Instance.main.wealth.wealthArr[i][j].state);
                wealthList.wealthCostArr.Add((double)DataMgr.Instance.main.wealth.wealthArr[i][j].currentCost);
            }
            data.wealthListArr.Add(wealthList);
        }

        // 会社
        for (int i = 0; i < DataMgr.Instance.main.company.companyCount; i++)
        {
            // Company state, cost and invest level keep position k equal to company k here, unlike
            // the event and dance lists further down.
            data.companyArr.Add((int)DataMgr.Instance.main.company.companyArr[i].state);
            data.companyCostArr.Add((double)DataMgr.Instance.main.company.companyArr[i].currentCost);
            data.investLevelArr.Add((int)DataMgr.Instance.main.company.investLevelArr[i]);
        }

        // 海外進出
        for (int i = 0; i < DataMgr.Instance.main.country.countryCount; i++)
            data.countryArr.Add((int)DataMgr.Instance.main.country.countryArr[i].state);
        data.countryTotalTax = (double)DataMgr.Instance.main.country.totalTax;

        // ユニーク会社
        data.isGoFacebook = DataMgr.Instance.main.uniqueCompany.isGoFacebook;
        data.isInviteFriends = DataMgr.Instance.main.uniqueCompany.isInviteFriends;

        // 舞台
        data.townTotalDay = (int)DataMgr.Instance.town.totalDay;
        data.townCurrentDay = (int)DataMgr.Instance.town.currentDay;
        data.townCurrentTime = (int)DataMgr.Instance.town.currentTime;

        // カフェ
        data.cafeRepeatNum = (int)DataMgr.Instance.town.cafeRepeatNum;

        // 道場
        data.martialGymAttendNum = (int)DataMgr.Instance.town.martialGymAttendNum;
        data.martialBelt = (int)DataMgr.Instance.town.martialBelt;

        // 開店メニュー
        for (int i = 0; i < DataMgr.Instance.town.isMenuLockArr.Length; i++)
            data.isMenuLockArr.Add(DataMgr.Instance.town.isMenuLockArr[i] ? 1 : 0);
        for (int i = 0; i < DataMgr.Instance.town.isMenuDoneArr.Length; i++)
            data.isMenuDoneArr.Add(DataMgr.Instance.town.isMenuDoneArr[i] ? 1 : 0);

        // 物乞い
        data.extraPoint = (int)DataMgr.Instance.town.beggar.extraPoint;
        data.tabBuffPoint = (int)DataMgr.Instance.town.beggar.tabBuffPoint;
        data.secondsBuffPoint = (int)DataMgr.Instance.town.beggar.secondsBuffPoint;
        data.rewardBuffPoint = (int)DataMgr.Instance.town.beggar.rewardBuffPoint;
        for (int i = 0; i < DataMgr.Instance.town.beggar.itemArr.Length; i++)
            data.beggarItemArr.Add((int)DataMgr.Instance.town.beggar.itemArr[i].count);
        for (int i = 0; i < DataMgr.Instance.town.beggar.isWallArr.Length; i++)
            data.isWallArr.Add(DataMgr.Instance.town.beggar.isWallArr[i]);

        // 来日配達夫
        data.isSoldOut = DataMgr.Instance.town.deliveryMan.isSoldOut;

        // レストラン
        for (int i = 0; i < DataMgr.Instance.town.restaurant.donateArr.Length; i++)
            data.donateArr.Add((int)DataMgr.Instance.town.restaurant.donateArr[i].level);
        data.buyFood = DataMgr.Instance.town.restaurant.buyFood;
        data.donateFreeLevel = (int)DataMgr.Instance.town.restaurant.donateFreeLevel;
        data.donatePoint = (int)DataMgr.Instance.town.restaurant.donatePoint;

        // 銀行
        data.totalDeposit = (double)DataMgr.Instance.town.bank.totalDeposit;
        data.interestRate = (double)DataMgr.Instance.town.bank.interestRate;
        data.enterBankCount = (int)DataMgr.Instance.town.bank.enterBankCount;
        for (int i = 0; i < DataMgr.Instance.town.bank.bankArr.Length; i++)
            data.bankArr.Add(DataMgr.Instance.town.bank.bankArr[i].trueCheck ? 1 : 0);

        // ミニゲーム
        data.leagueOverwatchLegendBestScore = (int)DataMgr.Instance.town.miniGame.leagueOverwatchLegendBestScore;
        data.findCoinBestScore = (int)DataMgr.Instance.town.miniGame.findCoinBestScore;
        data.findCostBestTime = (int)DataMgr.Instance.town.miniGame.findCostBestTime;
        data.matchGameBestTime = (int)DataMgr.Instance.town.miniGame.matchGameBestTime;

        // Same fixed time pattern as GetString, so time strings from either method parse with one
        // format.
        data.startSleepTime = DataMgr.Instance.town.sleep.startSleepTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

        // 催眠術
        for (int i = 0; i < DataMgr.Instance.main.beggar.skillLevels.Length; i++)
        {
            data.skillLevel.Add((int)DataMgr.Instance.main.beggar.skillLevels[i]);
            // The skill loop starts at 0 in both methods, so skill lists from GetString and
            // GetString2 line up index for index.
            data.skillStartCoolTime.Add(DataMgr.Instance.main.beggar.skillStartCoolTimes[i].ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
        }

        // クエスト
        for (int i = 0; i < DataMgr.Instance.option.quest.questArr.Length; i++)
        {
            data.questLevel.Add((int)DataMgr.Instance.option.quest.questArr[i].currentLevel);
        }

        // ピンクちゃん
        data.parkGameBestScore = (float)DataMgr.Instance.town.parkGameBestScore;

        // 出席簿
        data.attendanceRecordImpossible = DataMgr.Instance.option.attendance.recordImpossible;
        data.attendanceDay = (int)DataMgr.Instance.option.attendance.attendanceDay;
        // As in GetString, saveTime is only assigned when this check passes; otherwise the
        // record's initial value is serialized.
        if (DataMgr.Instance.option.attendance.saveTime.ToString() != string.Empty)
        {
            data.saveTime = DataMgr.Instance.option.attendance.saveTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        data.cashPerTabLevel = (int)DataMgr.Instance.main.upgrade.cashPerTabLevel;
        data.cashPerSecondsLevel = (int)DataMgr.Instance.main.upgrade.cashPerSecondsLevel;

        // 舞台衣装
        for (int i = 0; i < DataMgr.Instance.town.cloth.clothCount; i++)
            data.stateArr.Add(DataMgr.Instance.town.cloth.clothArr[i].state);
        data.selectClothID = DataMgr.Instance.town.cloth.selectClothID;

        // 畑
        for (int i = 0; i < DataMgr.Instance.town.farm.plantCount; i++)
        {
            data.plantOpenArr.Add((int)DataMgr.Instance.town.farm.plantArr[i].openState);
            data.plantCurrentTimeArr.Add((int)DataMgr.Instance.town.farm.plantArr[i].currentTime);
        }
        data.firstInFarm = DataMgr.Instance.town.firstInFarm;

        // 会社持株
        if (DataMgr.Instance.main.stockStartTime.ToString() != string.Empty)
        {
            data.startTime = DataMgr.Instance.main.stockStartTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        // イベント
        data.firstPurchase = DataMgr.Instance.main.firstPurchase;
        // Starting at 1 skips eventPurchaseArr[0]. An array of length 3 gives two entries, for
        // source indices 1 and 2, so list position k maps to source index k + 1. A length of 0 or
        // 1 adds nothing.
        for (int i = 1; i < DataMgr.Instance.main.eventPurchaseArr.Length; i++)
            data.eventPurchaseArray.Add(DataMgr.Instance.main.eventPurchaseArr[i]);
        if (DataMgr.Instance.main.eventTime.ToString() != string.Empty)
        {
            data.eventTime = DataMgr.Instance.main.eventTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }
        data.eventNum = DataMgr.Instance.main.eventNum;

        // 女の子
        for (int i = 0; i < DataMgr.Instance.main.doll.dollArr.Length; i++)
            data.dollArr.Add((int)DataMgr.Instance.main.doll.dollArr[i]);

        // 釣り
        for (int i = 0; i < DataMgr.Instance.m_DataFish.fishTypeCount; i++)
            data.FishesCount.Add(DataMgr.Instance.m_DataFish.GetFishCount(i));
        data.MadeFoodCount = DataMgr.Instance.m_DataFish.madeFoodCount;

        // Only the log text differs from GetString here; it does not reach the JSON.
        Debug.Log("/点击");

        //ダンス
        for (int i = 1; i < DataMgr.Instance.main.dance.danceCount; i++)
        {
            // With danceCount 5 the loop runs for i = 1 to 4, so each of the three dance lists
            // gets four entries and position k holds dance k + 1. Dance 0's bought and used flags
            // are left out, while isBuyAllDance below is still saved.
            data.d_CheckItBuyDance1.Add(DataMgr.Instance.main.dance.isBuyDance1[i]);
            data.d_CheckItBuyDance2.Add(DataMgr.Instance.main.dance.isBuyDance2[i]);
            data.d_CheckItUsedDance.Add(DataMgr.Instance.main.dance.isUsedDance[i]);
        }
        data.isBuyAllDance = DataMgr.Instance.main.dance.isBuyAllDance;

        // As in GetString, the Ssah values are read only after this call, so they reflect any
        // update it makes.
        DataMgr.Instance.RefreshData();

        data.d_TotalPlay = (int)DataMgr.Instance.Ssah.totalPlay;
        data.d_MultiWin = (int)DataMgr.Instance.Ssah.multiWin;
        data.d_MultiLose = (int)DataMgr.Instance.Ssah.multiLose;
        data.d_SingleBestScore = (int)DataMgr.Instance.Ssah.singleBestScore;

        data.d_DeviceLanguage = Localization.GetDeviceLanguage();
        // The ternary yields the same bool as DeviceLanguageisDefault itself.
        data.d_DeviceLanguageisDefault = Localization.Instance.DeviceLanguageisDefault ? true : false;

        data.d_CheckAlbaGroupDanceBought = DataMgr.Instance.main.dance.albaGroupDanceBought;
        data.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.dance.albaGroupDanceApply;

        // The output uses the same field names as GetString, so nothing in the JSON itself shows
        // which method built it.
        return JsonUtility.ToJson(data);
    }
}
