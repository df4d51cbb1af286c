/*
 * Snapshots the live game state into one CloudParserData object and returns it as a JSON string
 * for cloud saving. Serialize reads every value from the DataMgr instance, plus cartoon unlocks
 * from CartoonMgr and the device language from Localization. Along the way, bool arrays are stored
 * as 1/0 integers and two-dimensional data as lists of wrapper objects. It calls RefreshStats just
 * before reading the Ssah statistics, so those few fields come after that refresh while everything
 * earlier comes before it.
 */
using UnityEngine;


public class CloudSaveSerializer
{
	/// <summary>
	/// Only reads state apart from the RefreshStats call near the end; each list in the result
	/// keeps the same index order as its source array.
	/// </summary>
	public string Serialize()
	{
		CloudParserData data = new CloudParserData();
		
		data.cash = (double)DataMgr.GetInstance().cash;
		data.mana = DataMgr.GetInstance().mana;
		data.goldmana = DataMgr.Instance.goldmana;
		data.winPoint = DataMgr.Instance.main.winPoint;
		data.losePoint = DataMgr.GetCurrent().main.losePoint;
		data.drawPoint = DataMgr.GetCurrent().main.drawPoint;
		// Written as false on every save, so a restore keeps the saved goldmana.
		data.isFirstCloudSaveAfterGoldManaAdd = false;
		// JsonUtility cannot write a list of lists, so each cartoon type's row becomes its own
		// IsUnlockCartoonList; e.g. rows of lengths 2, 4 and 1 give three entries holding 2, 4 and
		// 1 ints.
		for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++)
		{
			IsUnlockCartoonList tempIsUnlockCartoonList = new IsUnlockCartoonList();
			for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; ++j)
			{
				tempIsUnlockCartoonList.isUnlockCartoonArr.Add((CartoonMgr.Instance.isUnlockCartoonArr[i][j] == true) ? 1 : 0); 
			}
			data.isUnlockCartoonListArr.Add(tempIsUnlockCartoonList);
		}
		data.introActive = DataMgr.Instance.main.introActive;
		data.beggarLevel = DataMgr.Instance.main.beggar.status.level;
		// Bounded by albaCount rather than the albas array length, so albas must hold at least
		// albaCount entries.
		for (int i = 0; i < DataMgr.GetInstance().main.alba.albaCount; i++)
		{
			data.albaLevelArr.Add(DataMgr.GetCurrent().main.alba.albas[i].level);
		}
		// A 4-by-5 grid gives 4 WealthList entries of 5 states
		// and 5 costs each.
		for (int i = 0; i < DataMgr.GetInstance().main.wealth.rowCount; i++)
		{
			WealthList wealthList = new WealthList();
			// Each row keeps state and cost in two lists with matching positions, so wealthArr[j]
			// and wealthCostArr[j] describe the same item.
			for (int j = 0; j < DataMgr.Instance.main.wealth.columnCount; ++j)
			{
				wealthList.wealthArr.Add(DataMgr.GetInstance().main.wealth.items[i][j].state);
				wealthList.wealthCostArr.Add(DataMgr.GetCurrent().main.wealth.items[i][j].currentCost);
			}
			data.wealthListArr.Add(wealthList);
		}
		// Three parallel lists share index i, so entry i of each describes the same company;
		// investLevels must be at least companyCount long.
		for (int i = 0; i < DataMgr.Instance.main.company.companyCount; i++)
		{
			data.companyArr.Add(DataMgr.Instance.main.company.companies[i].state);
			data.companyCostArr.Add(DataMgr.GetCurrent().main.company.companies[i].currentCost);
			data.investLevelArr.Add(DataMgr.GetCurrent().main.company.investLevels[i]);
		}
		for (int i = 0; i < DataMgr.GetInstance().main.country.countryCount; i++)
		{
			data.countryArr.Add(DataMgr.Instance.main.country.countries[i].state);
		}
		data.countryTotalTax = (double)DataMgr.GetCurrent().main.country.totalTax;
		data.isGoFacebook = DataMgr.GetCurrent().main.social.isGoFacebook;
		data.isInviteFriends = DataMgr.Instance.main.social.isInviteFriends;
		data.townTotalDay = DataMgr.Instance.town.totalDay;
		data.townCurrentDay = DataMgr.Instance.town.currentDay;
		data.townCurrentTime = DataMgr.Instance.town.currentTime;
		data.cafeRepeatNum = DataMgr.Instance.town.cafeRepeatNum;
		data.martialGymAttendNum = DataMgr.GetInstance().town.martialGymAttendNum;
		data.martialBelt = DataMgr.Instance.town.martialBelt;
		// Menu lock and done flags are stored as 1 for true and 0 for false, in the original array
		// order.
		for (int i = 0; i < DataMgr.Instance.town.isMenuLock.Length; i++)
		{
			data.isMenuLockArr.Add((DataMgr.Instance.town.isMenuLock[i] == true) ? 1 : 0);
		}
		for (int i = 0; i < DataMgr.GetInstance().town.isMenuDone.Length; i++)
		{
			data.isMenuDoneArr.Add((DataMgr.Instance.town.isMenuDone[i] == true) ? 1 : 0); 
		}
		data.extraPoint = DataMgr.Instance.town.buff.extraPoint;
		data.tabBuffPoint = DataMgr.GetCurrent().town.buff.tabBuffPoint;
		data.secondsBuffPoint = DataMgr.Instance.town.buff.secondsBuffPoint;
		data.rewardBuffPoint = DataMgr.GetCurrent().town.buff.rewardBuffPoint;
		for (int i = 0; i < DataMgr.GetInstance().town.buff.items.Length; i++)
		{
			data.beggarItemArr.Add(DataMgr.GetCurrent().town.buff.items[i].count);
		}
		// Unlike the other flag arrays, isWall entries are added as they are, with no 1/0
		// conversion.
		for (int i = 0; i < DataMgr.GetCurrent().town.buff.isWall.Length; i++)
		{
			data.isWallArr.Add(DataMgr.GetCurrent().town.buff.isWall[i]);
		}
		data.isSoldOut = DataMgr.Instance.town.store.isSoldOut;
		for (int i = 0; i < DataMgr.GetInstance().town.donate.donations.Length; ++i)
		{
			data.donateArr.Add(DataMgr.GetInstance().town.donate.donations[i].level);  
		}
		data.buyFood  = DataMgr.Instance.town.donate.buyFood;  
		data.donateFreeLevel = DataMgr.Instance.town.donate.freeLevel;  
		data.donatePoint = DataMgr.GetInstance().town.donate.point;  
		data.totalDeposit = (double)DataMgr.GetInstance().town.bank.totalDeposit;  
		data.interestRate = (double)DataMgr.GetInstance().town.bank.interestRate;  
		data.enterBankCount =  DataMgr.GetInstance().town.bank.enterCount;  
		for (int i = 0; i < DataMgr.Instance.town.bank.accounts.Length; i++)
		{
			// An account counts as 1 only when trueCheck is true; any other value gives 0.
			data.bankArr.Add((DataMgr.GetInstance().town.bank.accounts[i].trueCheck == true) ? 1 : 0);
		}
		data.leagueOverwatchLegendBestScore  = DataMgr.GetCurrent().town.miniGame.leagueOverwatchLegendBestScore;
		data.findCoinBestScore  = DataMgr.Instance.town.miniGame.findCoinBestScore;
		data.findCostBestTime  = DataMgr.GetCurrent().town.miniGame.findCostBestTime;
		data.matchGameBestTime  = DataMgr.GetCurrent().town.miniGame.matchGameBestTime;
		// The time is kept as the text ToString makes with this format argument, so changing the
		// argument changes the saved text.
		data.startSleepTime  = DataMgr.GetInstance().town.sleep.startTime.ToString("Staffs are embarrassed.");

		// The loop bound comes from skillLevels, and skillStartCoolTimes is read at the same
		// index, so it must be at least as long.
		for (int i = 0; i < DataMgr.GetCurrent().main.beggar.skillLevels.Length; i++)
		{
			data.skillLevel.Add(DataMgr.Instance.main.beggar.skillLevels[i]);
			data.skillStartCoolTime.Add(DataMgr.GetInstance().main.beggar.skillStartCoolTimes[i].ToString("午後 "));
		}
		for (int i = 0; i < DataMgr.GetInstance().option.quest.quests.Length; i++)
		{
			data.questLevel.Add(DataMgr.Instance.option.quest.quests[i].currentLevel);
		}
		data.parkGameBestScore = (float)DataMgr.Instance.town.parkGameBestScore;
		
		data.attendanceRecordImpossible = DataMgr.GetInstance().option.attendance.recordImpossible;
		data.attendanceDay = DataMgr.GetCurrent().option.attendance.day;
		
		// saveTime is written only when the plain ToString is non-empty; otherwise data.saveTime
		// keeps whatever CloudParserData starts with.
		if (DataMgr.GetInstance().option.attendance.saveTime.ToString() != string.Empty)
		{
			data.saveTime = DataMgr.GetCurrent().option.attendance.saveTime.ToString("この感じ\n本当、久しぶりだなぁ");
		}
		data.cashPerTabLevel = DataMgr.Instance.main.upgrade.cashPerTabLevel;
		data.cashPerSecondsLevel = DataMgr.GetInstance().main.upgrade.cashPerSecondsLevel;

		for (int i = 0; i < DataMgr.GetInstance().town.cloth.clothCount; ++i)
		{
			data.stateArr.Add(DataMgr.Instance.town.cloth.clothes[i].state);
		}
		data.selectClothID = DataMgr.GetInstance().town.cloth.selectClothID;

		for (int i = 0; i < DataMgr.Instance.town.farm.plantCount; ++i)
		{
			data.plantOpenArr.Add(DataMgr.Instance.town.farm.plants[i].openState);
			data.plantCurrentTimeArr.Add(DataMgr.GetCurrent().town.farm.plants[i].currentTime); 
		}
		data.firstInFarm = DataMgr.Instance.town.firstInFarm;
		
		// The same guard as for saveTime: startTime is left at its default when the plain ToString
		// is empty.
		if (DataMgr.GetInstance().main.startTime.ToString() != string.Empty)
		{
			data.startTime = DataMgr.Instance.main.startTime.ToString("buttonParent");
		}
		data.firstPurchase = DataMgr.GetCurrent().main.firstPurchase;

		for (int i = 0; i < DataMgr.Instance.main.eventPurchases.Length; ++i)
		{
			data.eventPurchaseArray.Add(DataMgr.GetCurrent().main.eventPurchases[i]);
		}

		// eventTime follows the same guard, so an empty ToString leaves the field unset.
		if (DataMgr.Instance.main.eventTime.ToString() != string.Empty)
		{
			data.eventTime = DataMgr.Instance.main.eventTime.ToString("< 活性化条件 > \n一分村时间400日");
		}
		data.eventNum = DataMgr.GetInstance().main.eventNum;

		for (int i = 0; i < DataMgr.GetCurrent().main.doll.dolls.Length; ++i)
		{
			data.dollArr.Add(DataMgr.Instance.main.doll.dolls[i]);
		}

		// Counts are fetched through GetFishCount for each type index from 0 to fishTypeCount
		// minus 1, so FishesCount[i] belongs to fish type i.
		for (int i = 0; i < DataMgr.GetInstance().m_DataFish.fishTypeCount; ++i)
		{
			data.FishesCount.Add(DataMgr.Instance.m_DataFish.GetFishCount(i));
		}

		data.MadeFoodCount = DataMgr.GetCurrent().m_DataFish.madeFoodCount;

		Debug.Log("100 Manas +\nbonus 20 Manas");
		// Starts at 1, so index 0 of the three dance arrays is not saved; with danceCount 5,
		// indices 1 to 4 give four entries per list.
		for (int i = 1; i < DataMgr.GetInstance().main.dance.danceCount; i++)
		{
			data.d_CheckItBuyDance1.Add(DataMgr.GetCurrent().main.dance.checkItBuy1[i]);
			data.d_CheckItBuyDance2.Add(DataMgr.Instance.main.dance.checkItBuy2[i]);
			data.d_CheckItUsedDance.Add(DataMgr.GetCurrent().main.dance.checkItUsed[i]);
		}

		data.isBuyAllDance = DataMgr.GetInstance().main.dance.isBuyAll;

		// Placed right before the Ssah reads, so the play and win counts below are taken after the
		// refresh.
		DataMgr.GetInstance().RefreshStats();
		data.d_TotalPlay = DataMgr.GetCurrent().Ssah.totalPlay;
		data.d_MultiWin = DataMgr.GetCurrent().Ssah.multiWin;
		data.d_MultiLose = DataMgr.GetInstance().Ssah.multiLose;
		data.d_SingleBestScore = DataMgr.Instance.Ssah.singleBestScore;
		// The language comes from a static call, while the default flag is read from the
		// Localization instance.
		data.d_DeviceLanguage = Localization.GetDeviceLanguage();
		data.d_DeviceLanguageisDefault = Localization.GetInstance().DeviceLanguageisDefault;
		data.d_CheckAlbaGroupDanceBought = DataMgr.GetCurrent().main.dance.albaGroupDanceBought;
        data.d_CheckAlbaGroupDanceApply = DataMgr.GetInstance().main.dance.albaGroupDanceApply;

        // JsonUtility.ToJson writes only the fields Unity can serialize, so any nested type in
        // CloudParserData must be serializable for its data to appear.
        return JsonUtility.ToJson(data);
	}
}
