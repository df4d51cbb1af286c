/*
 * Builds a cloud save snapshot by copying game progress from DataMgr, CartoonMgr and Localization
 * into one CloudParserData object, then returns it as JSON. Nested arrays become lists of row
 * objects, boolean flags become 1 or 0, and times become formatted strings. Several groups are
 * written as parallel lists that share an index, so code that reads the save must use the same
 * order and pairing. The only call made on game state is UpdateStatistics, which runs before the
 * statistics fields are read.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Holds no fields, so each call to Serialize works only from the current state of the managers it
/// reads.
/// </summary>
public class CloudSaveSerializer
{
    /// <summary>
    /// Returns a new snapshot on each call, filling every list by appending entries in index order.
    /// </summary>
    public string Serialize()
    {
        var saveData = new CloudParserData();

        saveData.cash = DataMgr.GetInstance().cash;
        saveData.mana = DataMgr.GetInstance().mana;
        saveData.goldmana = DataMgr.GetDataGameControl().goldmana;
        saveData.winPoint = DataMgr.GetInstance().main.winPoint;
        saveData.losePoint = DataMgr.GetDataGameControl().main.losePoint;
        saveData.drawPoint = DataMgr.GetInstance().main.drawPoint;

        // Set to true in every snapshot this method produces, whatever the current game state.
        saveData.isFirstCloudSaveAfterGoldManaAdd = true;

        // Each cartoon type becomes one IsUnlockCartoonList, and each inner flag becomes 1 or 0,
        // so a row {true, false, true} is stored as [1, 0, 1]. The inner bound is read per row, so
        // rows of different lengths are kept as they are.
        for (int k = 0; k < CartoonMgr.Instance.cartoonTypeLength; k++)
        {
            IsUnlockCartoonList list = new IsUnlockCartoonList();
            for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[k].Length; j++)
            {
                list.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[k][j] == true ? 1 : 0);
            }
            saveData.isUnlockCartoonListArr.Add(list);
        }

        saveData.introActive = DataMgr.GetInstance().main.introActive;
        saveData.beggarLevel = DataMgr.GetDataGameControl().main.beggar.beggarInfo.level;

        // The event purchase and dance loops below start at 1.
        for (int i = 0; i < DataMgr.Instance.main.alba.albaCount; i++)
        {
            // Entry i holds the level of alba i, so the list length equals albaCount.
            saveData.albaLevelArr.Add(DataMgr.GetDataGameControl().main.alba.albas[i].level);
        }

        // Within one inner list, wealthArr[n] and wealthCostArr[n] describe the same item.
        for (int i = 0; i < DataMgr.GetDataGameControl().main.wealth.wealthTypeCount; i++)
        {
            // One WealthList is saved per wealth type, and every row gets wealthItemCount states
            // and costs. For example, 3 types with 4 items each give 3 lists, each with 4 states
            // and 4 costs.
            WealthList tempList = new WealthList();
            for (int j = 0; j < DataMgr.GetDataGameControl().main.wealth.wealthItemCount; j++)
            {
                tempList.wealthArr.Add(DataMgr.Instance.main.wealth.wealths[i][j].state);
                tempList.wealthCostArr.Add(DataMgr.GetDataGameControl().main.wealth.wealths[i][j].currentCost);
            }
            saveData.wealthListArr.Add(tempList);
        }

        for (int i = 0; i < DataMgr.GetInstance().main.company.companyCount; i++)
        {
            // These three lists run in parallel: entry i of each describes company i, so 5
            // companies give 5 entries in each list.
            saveData.companyArr.Add(DataMgr.GetInstance().main.company.companies[i].state);
            saveData.companyCostArr.Add(DataMgr.GetInstance().main.company.companies[i].currentCost);
            saveData.investLevelArr.Add(DataMgr.Instance.main.company.investLevels[i]);
        }

        for (int i = 0; i < DataMgr.GetInstance().main.country.countryCount; i++)
        {
            // Entry i holds the state of country i.
            saveData.countryArr.Add(DataMgr.Instance.main.country.countries[i].state);
        }

        saveData.countryTotalTax = DataMgr.GetDataGameControl().main.country.totalTax;
        saveData.isGoFacebook = DataMgr.GetDataGameControl().main.social.isGoFacebook;
        saveData.isInviteFriends = DataMgr.Instance.main.social.isInviteFriends;
        saveData.townTotalDay = DataMgr.GetDataGameControl().town.totalDay;
        saveData.townCurrentDay = DataMgr.GetInstance().town.currentDay;
        saveData.townCurrentTime = DataMgr.Instance.town.currentTime;
        saveData.cafeRepeatNum = DataMgr.GetDataGameControl().town.cafeRepeatNum;
        saveData.martialGymAttendNum = DataMgr.Instance.town.martialGymAttendNum;
        saveData.martialBelt = DataMgr.GetDataGameControl().town.martialBelt;

        // The loop bound is the length of the isMenuLock array, so one 1-or-0 entry is written per
        // menu.
        for (int i = 0; i < DataMgr.GetDataGameControl().town.isMenuLock.Length; i++)
        {
            // A locked menu (true) is saved as 1 and an unlocked one as 0.
            saveData.isMenuLockArr.Add(DataMgr.GetInstance().town.isMenuLock[i] == true ? 1 : 0);
        }

        for (int i = 0; i < DataMgr.GetDataGameControl().town.isMenuDone.Length; i++)
        {
            // Done flags are stored the same way: 1 for true and 0 for false.
            saveData.isMenuDoneArr.Add(DataMgr.Instance.town.isMenuDone[i] == true ? 1 : 0);
        }

        saveData.extraPoint = DataMgr.GetDataGameControl().town.buff.extraPoint;
        saveData.tabBuffPoint = DataMgr.GetInstance().town.buff.tabBuffPoint;
        saveData.secondsBuffPoint = DataMgr.GetDataGameControl().town.buff.secondsBuffPoint;
        saveData.rewardBuffPoint = DataMgr.GetInstance().town.buff.rewardBuffPoint;

        for (int i = 0; i < DataMgr.GetDataGameControl().town.buff.items.Length; i++)
        {
            // Only the count of each buff item is saved, in item order.
            saveData.beggarItemArr.Add(DataMgr.Instance.town.buff.items[i].count);
        }

        for (int i = 0; i < DataMgr.GetDataGameControl().town.buff.isWall.Length; i++)
        {
            // Wall flags are added as they are, without the 1-or-0 conversion used for the menu
            // flags.
            saveData.isWallArr.Add(DataMgr.GetInstance().town.buff.isWall[i]);
        }

        saveData.isSoldOut = DataMgr.Instance.town.shop.isSoldOut;

        for (int i = 0; i < DataMgr.GetInstance().town.donate.donations.Length; i++)
        {
            // Entry i holds the level of donation i.
            saveData.donateArr.Add(DataMgr.GetInstance().town.donate.donations[i].level);
        }

        saveData.buyFood = DataMgr.Instance.town.donate.buyFood;
        saveData.donateFreeLevel = DataMgr.GetInstance().town.donate.freeLevel;
        saveData.donatePoint = DataMgr.GetInstance().town.donate.donatePoint;
        saveData.totalDeposit = DataMgr.GetInstance().town.bank.totalDeposit;
        saveData.interestRate = DataMgr.GetInstance().town.bank.interestRate;
        saveData.enterBankCount = DataMgr.GetInstance().town.bank.enterCount;

        for (int i = 0; i < DataMgr.Instance.town.bank.products.Length; i++)
        {
            // trueCheck true is saved as 1.
            saveData.bankArr.Add(DataMgr.GetInstance().town.bank.products[i].trueCheck == true ? 1 : 0);
        }

        saveData.leagueOverwatchLegendBestScore = DataMgr.GetDataGameControl().town.miniGame.leagueOverwatchLegendBestScore;
        saveData.findCoinBestScore = DataMgr.GetDataGameControl().town.miniGame.findCoinBestScore;
        saveData.findCostBestTime = DataMgr.GetInstance().town.miniGame.findCostBestTime;
        saveData.matchGameBestTime = DataMgr.GetInstance().town.miniGame.matchGameBestTime;
        // The sleep start time is saved as a string built from the given format pattern rather
        // than as a raw time value.
        saveData.startSleepTime = DataMgr.GetDataGameControl().town.sleep.startSleepTime.ToString("(条件:");

        for (int i = 0; i < DataMgr.Instance.main.beggar.skillLevels.Length; i++)
        {
            // Skill levels and cooldown start times are parallel lists. The bound comes from
            // skillLevels.Length, so skillStartCoolTimes is indexed up to that same count.
            saveData.skillLevel.Add(DataMgr.GetInstance().main.beggar.skillLevels[i]);
            saveData.skillStartCoolTime.Add(DataMgr.GetInstance().main.beggar.skillStartCoolTimes[i].ToString("."));
        }

        for (int i = 0; i < DataMgr.GetInstance().option.quest.quests.Length; i++)
        {
            saveData.questLevel.Add(DataMgr.GetInstance().option.quest.quests[i].currentLevel);
        }

        saveData.parkGameBestScore = DataMgr.Instance.town.parkGameBestScore;
        saveData.attendanceRecordImpossible = DataMgr.GetInstance().option.attendance.recordImpossible;
        saveData.attendanceDay = DataMgr.GetDataGameControl().option.attendance.day;

        // saveTime is written only when the attendance time's ToString result is not empty.
        // Otherwise the field keeps whatever value CloudParserData gives it by default.
        if (DataMgr.GetInstance().option.attendance.saveTime.ToString() != string.Empty)
        {
            saveData.saveTime = DataMgr.GetDataGameControl().option.attendance.saveTime.ToString("찢어지지 않는 특수 강화 섬유로 만든 양복");
        }

        saveData.cashPerTabLevel = DataMgr.GetDataGameControl().main.cashUpgrade.perTabLevel;
        saveData.cashPerSecondsLevel = DataMgr.GetDataGameControl().main.cashUpgrade.perSecondsLevel;

        for (int i = 0; i < DataMgr.GetInstance().town.cloth.clothCount; i++)
        {
            // Entry i holds the state of cloth i, so the list length equals clothCount.
            saveData.stateArr.Add(DataMgr.GetInstance().town.cloth.clothes[i].state);
        }

        saveData.selectClothID = DataMgr.Instance.town.cloth.selectClothID;

        for (int i = 0; i < DataMgr.GetInstance().town.farm.plantCount; i++)
        {
            // Open states and current times are parallel lists, and entry i of each belongs to
            // plant i.
            saveData.plantOpenArr.Add(DataMgr.GetInstance().town.farm.plants[i].openState);
            saveData.plantCurrentTimeArr.Add(DataMgr.Instance.town.farm.plants[i].currentTime);
        }

        saveData.firstInFarm = DataMgr.GetDataGameControl().town.firstInFarm;
        if (DataMgr.GetInstance().main.startTime.ToString() != string.Empty)
        {
            saveData.startTime = DataMgr.GetInstance().main.startTime.ToString("(条件:");
        }
        saveData.firstPurchase = DataMgr.GetInstance().main.firstPurchase;
        // Index 0 is skipped, so an array of length 4 gives 3 entries, and list entry n holds
        // eventPurchases[n + 1].
        for (int i = 1; i < DataMgr.GetInstance().main.eventPurchases.Length; i++)
        {
            saveData.eventPurchaseArray.Add(DataMgr.Instance.main.eventPurchases[i]);
        }
        if (DataMgr.GetDataGameControl().main.eventTime.ToString() != string.Empty)
        {
            saveData.eventTime = DataMgr.Instance.main.eventTime.ToString("I built a safe and clean house for families who have a hard time living in a falling house.");
        }
        saveData.eventNum = DataMgr.GetDataGameControl().main.eventNum;

        for (int i = 0; i < DataMgr.GetInstance().main.doll.dolls.Length; i++)
        {
            // Doll entries are copied element by element in array order.
            saveData.dollArr.Add(DataMgr.GetInstance().main.doll.dolls[i]);
        }

        for (int i = 0; i < DataMgr.Instance.m_DataFish.fishTypeCount; i++)
        {
            // The count for each fish type is taken through GetCountFish with the type index, so
            // list entry i belongs to type i.
            saveData.FishesCount.Add(DataMgr.Instance.m_DataFish.GetCountFish(i));
        }

        saveData.MadeFoodCount = DataMgr.Instance.m_DataFish.madeFoodCount;

        Debug.Log("AP.Unity : Pending Reward Info : ");

        // The loop starts at 1 and is bounded by danceCount, not by an array length. With
        // danceCount 6, each of the three parallel lists gets 5 entries, and list entry n
        // describes dance n + 1.
        for (int i = 1; i < DataMgr.GetDataGameControl().main.dance.danceCount; i++)
        {
            saveData.d_CheckItBuyDance1.Add(DataMgr.GetInstance().main.dance.checkItBuyDance1[i]);
            saveData.d_CheckItBuyDance2.Add(DataMgr.GetDataGameControl().main.dance.checkItBuyDance2[i]);
            saveData.d_CheckItUsedDance.Add(DataMgr.GetInstance().main.dance.checkItUsedDance[i]);
        }

        saveData.isBuyAllDance = DataMgr.GetInstance().main.dance.isBuyAllDance;

        // The Ssah values below are read only after this call, so any change it makes to them is
        // included in the snapshot.
        DataMgr.GetDataGameControl().UpdateStatistics();

        saveData.d_TotalPlay = DataMgr.GetDataGameControl().Ssah.totalPlay;
        saveData.d_MultiWin = DataMgr.GetInstance().Ssah.multiWin;
        saveData.d_MultiLose = DataMgr.GetDataGameControl().Ssah.multiLose;
        saveData.d_SingleBestScore = DataMgr.GetInstance().Ssah.singleBestScore;

        // The device language and whether it is the default are stored so they travel with the
        // save.
        saveData.d_DeviceLanguage = Localization.GetDeviceLanguage();
        saveData.d_DeviceLanguageisDefault = Localization.GetInstance().DeviceLanguageisDefault;

        saveData.d_CheckAlbaGroupDanceBought = DataMgr.GetInstance().main.dance.checkAlbaGroupDanceBought;
        saveData.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.dance.checkAlbaGroupDanceApply;

        // JsonUtility.ToJson is called without pretty printing, so the result is compact JSON text
        // of the whole snapshot.
        return JsonUtility.ToJson(saveData);
    }
}
