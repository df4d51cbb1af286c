/*
 * Gathers the player's progress from the game's data managers into one CloudParserData object and
 * returns it as a JSON string for cloud saving. Single values are copied field by field.
 * Collections are walked by index into lists, with boolean flags turned into 1 or 0. Several
 * groups fill parallel lists in one loop, so the same index in each list refers to the same item.
 * The whole snapshot is built in a single pass and handed to JsonUtility at the end.
 */
using UnityEngine;

/// <summary>
/// Holds no fields, so each Serialize call starts from a new CloudParserData and reads the live
/// game state at that moment.
/// </summary>
public class CloudSaveSerializer
{
    /// <summary>
    /// Reads state only, except for the UpdateDanceState call near the end.
    /// </summary>
    public string Serialize()
    {
        CloudParserData cpData = new CloudParserData();

        cpData.cash = DataMgr.GetInstance().cash;
        cpData.mana = DataMgr.Instance.mana;
        cpData.goldmana = DataMgr.GetInstance().goldmana;
        cpData.winPoint = DataMgr.Instance.main.winPoint;
        cpData.losePoint = DataMgr.Instance.main.losePoint;
        cpData.drawPoint = DataMgr.Instance.main.drawPoint;
        // Set to true in every snapshot this method builds, whatever the current state is.
        cpData.isFirstCloudSaveAfterGoldManaAdd = true;

        // Each cartoon type becomes one IsUnlockCartoonList, so the JSON holds a list of objects;
        // JsonUtility does not serialize a list of lists directly. The inner loop uses each row's
        // own length, so rows of 3 and 5 entries give lists of 3 and 5.
        for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++)
        {
            IsUnlockCartoonList isUnlockList = new IsUnlockCartoonList();
            for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++)
            {
                // True is stored as 1 and false as 0, so a row of unlocked, locked, unlocked
                // becomes 1, 0, 1.
                isUnlockList.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][j] ?1:0);
            }
            cpData.isUnlockCartoonListArr.Add(isUnlockList);
        }

        cpData.introActive = DataMgr.GetInstance().main.introActive;
        cpData.beggarLevel = DataMgr.GetInstance().main.skills.beggar.level;

        // Bounded by albaCount rather than the array length, so albaArr must hold at least
        // albaCount entries.
        for (int j = 0; j < DataMgr.GetCurrent().main.albas.albaCount; j++)
        {
            cpData.albaLevelArr.Add(DataMgr.GetInstance().main.albas.albaArr[j].level);
        }

        // Every wealth type uses the same wealthItemCount. With 2 types and 4 items the result is
        // 2 WealthList objects, each with 4 states and 4 costs, where state j and cost j describe
        // the same item.
        for (int i = 0; i < DataMgr.GetInstance().main.wealth.wealthTypeCount; i++)
        {
            WealthList wealthList = new WealthList();
            for (int j = 0; j < DataMgr.GetCurrent().main.wealth.wealthItemCount; j++)
            {
                wealthList.wealthArr.Add(DataMgr.GetCurrent().main.wealth.wealthArr[i][j].state);
                wealthList.wealthCostArr.Add(DataMgr.GetCurrent().main.wealth.wealthArr[i][j].currentCost);
            }
            cpData.wealthListArr.Add(wealthList);
        }

        // Company state, current cost and invest level go into three parallel lists, so
        // companyArr, companyCostArr and investLevelArr end up the same length and line up by
        // index.
        for (int i = 0; i < DataMgr.GetCurrent().main.company.companyCount; i++)
        {
            cpData.companyArr.Add(DataMgr.GetInstance().main.company.companyArr[i].state);
            cpData.companyCostArr.Add(DataMgr.Instance.main.company.companyArr[i].currentCost);
            cpData.investLevelArr.Add(DataMgr.GetInstance().main.company.investLevelArr[i]);
        }

        // Total tax is stored separately after the loop.
        for (int i = 0; i < DataMgr.GetCurrent().main.country.countryCount; i++)
        {
            cpData.countryArr.Add(DataMgr.GetCurrent().main.country.countryArr[i].state);
        }
        cpData.countryTotalTax = DataMgr.Instance.main.country.totalTax;

        cpData.isGoFacebook = DataMgr.Instance.main.social.isGoFacebook;
        cpData.isInviteFriends = DataMgr.GetCurrent().main.social.isInviteFriends;

        cpData.townTotalDay = DataMgr.GetCurrent().town.totalDay;
        cpData.townCurrentDay = DataMgr.GetCurrent().town.currentDay;
        cpData.townCurrentTime = DataMgr.GetCurrent().town.currentTime;

        cpData.cafeRepeatNum = DataMgr.GetCurrent().town.cafeRepeatNum;
        cpData.martialGymAttendNum = DataMgr.GetCurrent().town.martialGymAttendNum;
        cpData.martialBelt = DataMgr.GetCurrent().town.martialBelt;

        //Town
        for (int i = 0; i < DataMgr.GetInstance().town.isMenuLockArr.Length; i++)
        {
            cpData.isMenuLockArr.Add(DataMgr.Instance.town.isMenuLockArr[i] ?1:0);
        }
        for (int i = 0; i < DataMgr.GetInstance().town.isMenuDoneArr.Length; i++)
        {
            cpData.isMenuDoneArr.Add(DataMgr.Instance.town.isMenuDoneArr[i] ?1:0);
        }

        cpData.extraPoint = DataMgr.GetCurrent().town.buff.extraPoint;
        cpData.tabBuffPoint = DataMgr.GetCurrent().town.buff.tabBuffPoint;
        cpData.secondsBuffPoint = DataMgr.Instance.town.buff.secondsBuffPoint;
        cpData.rewardBuffPoint = DataMgr.GetInstance().town.buff.rewardBuffPoint;

        // Stores each item's count rather than the item itself, keeping array order.
        for (int i = 0; i < DataMgr.GetInstance().town.buff.itemArr.Length; i++)
        {
            cpData.beggarItemArr.Add(DataMgr.GetInstance().town.buff.itemArr[i].count);
        }
        // Wall flags, like beggar item counts above, keep every slot from 0.
        for (int i = 0; i < DataMgr.GetInstance().town.buff.isWallArr.Length; i++)
        {
            cpData.isWallArr.Add(DataMgr.GetInstance().town.buff.isWallArr[i]);
        }

        cpData.isSoldOut = DataMgr.GetInstance().town.shop.isSoldOut;

        // Only each donation entry's level is kept, one per slot.
        for (int i = 0; i < DataMgr.GetInstance().town.donation.donateArr.Length; i++)
        {
            cpData.donateArr.Add(DataMgr.GetInstance().town.donation.donateArr[i].level);
        }
        cpData.buyFood = DataMgr.Instance.town.donation.buyFood;
        cpData.donateFreeLevel = DataMgr.Instance.town.donation.freeLevel;
        cpData.donatePoint = DataMgr.Instance.town.donation.donatePoint;

        cpData.totalDeposit = DataMgr.GetCurrent().town.bank.totalDeposit;
        cpData.interestRate = DataMgr.Instance.town.bank.interestRate;
        cpData.enterBankCount = DataMgr.GetCurrent().town.bank.enterCount;
        // Each bank entry is reduced to its trueCheck flag, stored as 1 or 0.
        for (int i = 0; i < DataMgr.GetInstance().town.bank.bankArr.Length; i++)
        {
            cpData.bankArr.Add(DataMgr.Instance.town.bank.bankArr[i].trueCheck ?1:0);
        }

        cpData.leagueOverwatchLegendBestScore = DataMgr.Instance.town.miniGames.leagueOverwatchLegendBestScore;
        cpData.findCoinBestScore = DataMgr.GetInstance().town.miniGames.findCoinBestScore;
        cpData.findCostBestTime = DataMgr.GetInstance().town.miniGames.findCostBestTime;
        cpData.matchGameBestTime = DataMgr.GetCurrent().town.miniGames.matchGameBestTime;

        cpData.startSleepTime = DataMgr.GetCurrent().town.sleep.startSleepTime.ToString("在能源不足的地区建立了太阳能设施。");

        //Main.skills
        for(int i=0;i< DataMgr.GetInstance().main.skills.skillLevelArr.Length; i++)
        {
            cpData.skillLevel.Add(DataMgr.Instance.main.skills.skillLevelArr[i]);
            cpData.skillStartCoolTime.Add(DataMgr.GetInstance().main.skills.skillStartCoolTimeArr[i].ToString("動画を観覧\n報酬 : <color=blue>ポーション１個</color>"));
        }

        //option.quests
        for (int i = 0; i < DataMgr.GetInstance().option.quests.questArr.Length; i++)
        {
            cpData.questLevel.Add(DataMgr.Instance.option.quests.questArr[i].currentLevel);
        }

        cpData.parkGameBestScore = DataMgr.Instance.town.parkGameBestScore;

        cpData.attendanceRecordImpossible = DataMgr.Instance.option.attendance.recordImpossible;
        cpData.attendanceDay = DataMgr.GetInstance().option.attendance.day;

        if (DataMgr.GetCurrent().option.attendance.saveTime.ToString() != string.Empty)
            cpData.saveTime = DataMgr.GetInstance().option.attendance.saveTime.ToString(" / 15");

        cpData.cashPerTabLevel = DataMgr.GetInstance().main.cashUpgrade.cashPerTabLevel;
        cpData.cashPerSecondsLevel = DataMgr.GetCurrent().main.cashUpgrade.cashPerSecondsLevel;

        // The loop is bounded by clothCount rather than the array length. The
        // selected cloth ID is stored as is.
        for (int i = 0; i < DataMgr.Instance.town.clothes.clothCount; i++)
        {
            cpData.stateArr.Add(DataMgr.GetInstance().town.clothes.clothArr[i].state);
        }
        cpData.selectClothID = DataMgr.GetCurrent().town.clothes.selectClothID;

        //farm
        for (int i = 0; i < DataMgr.GetCurrent().town.farm.plantCount; i++)
        {
            cpData.plantOpenArr.Add(DataMgr.GetCurrent().town.farm.plantArr[i].openState);
            cpData.plantCurrentTimeArr.Add(DataMgr.GetInstance().town.farm.plantArr[i].currentTime);
        }
        cpData.firstInFarm = DataMgr.Instance.town.firstInFarm;

        if (DataMgr.GetInstance().main.startTime.ToString() != string.Empty)
            cpData.startTime = DataMgr.GetCurrent().main.startTime.ToString("showCouponDialog");
        cpData.firstPurchase = DataMgr.GetCurrent().main.firstPurchase;


        // Copied one entry at a time, so eventPurchaseArray in the snapshot has the same length
        // and order as the source array.
        for (int i = 0; i < DataMgr.GetInstance().main.eventPurchaseArray.Length; i++)
        {
            cpData.eventPurchaseArray.Add(DataMgr.GetInstance().main.eventPurchaseArray[i]);            
        }

        if (DataMgr.GetCurrent().main.eventTime.ToString() != string.Empty)
            cpData.eventTime = DataMgr.GetInstance().main.eventTime.ToString("fortune");
        cpData.eventNum = DataMgr.GetInstance().main.eventNum;
        for (int i = 0; i < DataMgr.GetInstance().main.dolls.dollArr.Length; i++)
        {
            cpData.dollArr.Add(DataMgr.Instance.main.dolls.dollArr[i]);
        }
        // Fish counts come through GetFishCount for each type index from 0 to fishTypeCount minus
        // 1, so FishesCount is indexed by fish type.
        for (int i = 0; i < DataMgr.GetInstance().m_DataFish.fishTypeCount; i++)
        {
            cpData.FishesCount.Add(DataMgr.Instance.m_DataFish.GetFishCount(i));
        }
        cpData.MadeFoodCount = DataMgr.GetInstance().m_DataFish.madeFoodCount;

        Debug.Log("开始");
        // The three dance lists are filled in the same loop and stay parallel by dance index, up
        // to danceCount.
        for (int i = 0; i < DataMgr.Instance.main.dance.danceCount; i++)
        {
            cpData.d_CheckItBuyDance1.Add(DataMgr.GetCurrent().main.dance.checkItBuyDance1[i]);
            cpData.d_CheckItBuyDance2.Add(DataMgr.Instance.main.dance.checkItBuyDance2[i]);
            cpData.d_CheckItUsedDance.Add(DataMgr.GetCurrent().main.dance.checkItUsedDance[i]);
        }
        cpData.isBuyAllDance = DataMgr.GetInstance().main.dance.isBuyAllDance;
        // Runs after the dance arrays and isBuyAllDance have been copied, so the snapshot keeps
        // the values from before this update. Moving this call above the dance loop would change
        // what gets saved.
        DataMgr.Instance.UpdateDanceState();

        cpData.d_TotalPlay = DataMgr.GetInstance().Ssah.totalPlay;
        cpData.d_MultiWin = DataMgr.GetCurrent().Ssah.multiWin;
        cpData.d_MultiLose = DataMgr.Instance.Ssah.multiLose;
        cpData.d_SingleBestScore = DataMgr.Instance.Ssah.singleBestScore;
        // The device language comes from the Localization class rather than from DataMgr. The next
        // line reads its default flag through the Localization instance.
        cpData.d_DeviceLanguage = Localization.GetDeviceLanguage();
        cpData.d_DeviceLanguageisDefault = Localization.GetInstance().DeviceLanguageisDefault;

        cpData.d_CheckAlbaGroupDanceBought = DataMgr.GetCurrent().main.dance.checkAlbaGroupDanceBought;
        cpData.d_CheckAlbaGroupDanceApply = DataMgr.GetCurrent().main.dance.checkAlbaGroupDanceApply;

        // JsonUtility writes the serializable fields of cpData, including the nested list wrappers
        // built above, into one JSON string.
        return JsonUtility.ToJson(cpData);
    }
    
}
