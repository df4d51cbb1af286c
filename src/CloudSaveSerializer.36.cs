/*
 * Builds a snapshot of the game's progress for cloud saving by copying values out of the DataMgr,
 * CartoonMgr and Localization singletons into one CloudParserData object, then returns it as a
 * JSON string. Serialize reads the managers in a fixed sequence and appends to the snapshot's
 * lists as it goes, so each list keeps the index order of the array it was copied from. Flag
 * arrays are turned into 0/1 integers, and the nested cartoon and wealth tables become lists of
 * row objects. Partway through, before the last fields are read, it also calls DataMgr's Save.
 */
using UnityEngine;

public class CloudSaveSerializer
{
    public string Serialize()
	{
		// Each call starts from a fresh CloudParserData, so every list is filled from empty and
		// nothing carries over between calls.
		CloudParserData cloudParserData = new CloudParserData();
		cloudParserData.cash = (double)DataMgr.GetInstance().cash;
		cloudParserData.mana = (int)DataMgr.Instance.mana;
		cloudParserData.goldmana = (int)DataMgr.GetData().goldmana;
		cloudParserData.winPoint = (int)DataMgr.Instance.main.winPoint;
		cloudParserData.losePoint = (int)DataMgr.GetInstance().main.losePoint;
		cloudParserData.drawPoint = (int)DataMgr.GetInstance().main.drawPoint;
		// This flag is written as false in every snapshot, whatever its value was before.
		cloudParserData.isFirstCloudSaveAfterGoldManaAdd = false;
		// One IsUnlockCartoonList row is built per cartoon type, and each row is wrapped in its
		// own object because JsonUtility cannot serialize a list of lists directly.
		for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++)
		{
			IsUnlockCartoonList isUnlockCartoonList = new IsUnlockCartoonList();
			// Unlike the wealth table below, the inner bound is each row's own length, so rows of
			// different lengths are copied as they stand.
			for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++)
			{
				// An unlocked entry becomes 1 and a locked one becomes 0, so a row of true, false,
				// true is stored as 1, 0, 1.
				isUnlockCartoonList.isUnlockCartoonArr.Add((!CartoonMgr.Instance.isUnlockCartoonArr[i][j]) ? 0 : 1);
			}
			cloudParserData.isUnlockCartoonListArr.Add(isUnlockCartoonList);
		}
		cloudParserData.introActive = DataMgr.Instance.main.introActive;
		cloudParserData.beggarLevel = (int)DataMgr.Instance.main.beggar.beggarInfo.level;
		// albaLevelArr holds one level per alba in index order, bounded by albaLength rather than
		// by the array's own length.
		for (int k = 0; k < DataMgr.GetData().main.alba.albaLength; k++)
		{
			cloudParserData.albaLevelArr.Add((int)DataMgr.GetData().main.alba.albaArr[k].level);
		}
		// Every row takes wealthItemLength items. A row shorter than
		// that throws here and stops the whole snapshot.
		for (int l = 0; l < DataMgr.GetData().main.wealth.wealthTypeLength; l++)
		{
			// Each WealthList row carries two parallel lists, state and current cost, filled in
			// the same pass so that index m in both refers to the same item.
			WealthList wealthList = new WealthList();
			for (int m = 0; m < DataMgr.GetData().main.wealth.wealthItemLength; m++)
			{
				wealthList.wealthArr.Add((int)DataMgr.Instance.main.wealth.wealthArr[l][m].state);
				wealthList.wealthCostArr.Add((double)DataMgr.GetData().main.wealth.wealthArr[l][m].currentCost);
			}
			cloudParserData.wealthListArr.Add(wealthList);
		}
		// The three lists grow together and stay index-aligned.
		for (int n = 0; n < DataMgr.GetInstance().main.company.companyLength; n++)
		{
			cloudParserData.companyArr.Add((int)DataMgr.GetData().main.company.companyArr[n].state);
			cloudParserData.companyCostArr.Add((double)DataMgr.Instance.main.company.companyArr[n].currentCost);
			cloudParserData.investLevelArr.Add((int)DataMgr.Instance.main.company.investLevelArr[n]);
		}
		// Only each country's state is copied here, and total tax is stored once below as a single
		// value.
		for (int num = 0; num < DataMgr.Instance.main.country.countryLength; num++)
		{
			cloudParserData.countryArr.Add((int)DataMgr.GetInstance().main.country.countryArr[num].state);
		}
		cloudParserData.countryTotalTax = (double)DataMgr.Instance.main.country.totalTax;
		cloudParserData.isGoFacebook = DataMgr.GetInstance().main.social.isGoFacebook;
		cloudParserData.isInviteFriends = DataMgr.GetData().main.social.isInviteFriends;
		cloudParserData.townTotalDay = (int)DataMgr.GetData().town.totalDay;
		cloudParserData.townCurrentDay = (int)DataMgr.GetData().town.currentDay;
		cloudParserData.townCurrentTime = (int)DataMgr.GetInstance().town.currentTime;
		cloudParserData.cafeRepeatNum = (int)DataMgr.GetInstance().town.cafeRepeatNum;
		cloudParserData.martialGymAttendNum = (int)DataMgr.GetData().town.martialGymAttendNum;
		cloudParserData.martialBelt = (int)DataMgr.GetData().town.martialBelt;
		// 1 means the menu is locked, 0 means it is not locked.
		for (int num2 = 0; num2 < DataMgr.GetInstance().town.isMenuLockArr.Length; num2++)
		{
			cloudParserData.isMenuLockArr.Add((DataMgr.GetInstance().town.isMenuLockArr[num2]) ? 1 : 0);
		}
		// 1 means the menu is done.
		for (int num3 = 0; num3 < DataMgr.GetData().town.isMenuDoneArr.Length; num3++)
		{
			cloudParserData.isMenuDoneArr.Add((DataMgr.GetInstance().town.isMenuDoneArr[num3]) ? 1 : 0);
		}
		cloudParserData.extraPoint = (int)DataMgr.GetInstance().town.buff.extraPoint;
		cloudParserData.tabBuffPoint = (int)DataMgr.GetData().town.buff.tabBuffPoint;
		cloudParserData.secondsBuffPoint = (int)DataMgr.GetInstance().town.buff.secondsBuffPoint;
		cloudParserData.rewardBuffPoint = (int)DataMgr.Instance.town.buff.rewardBuffPoint;
		// Only the count of each buff item is kept, in array order.
		for (int num4 = 0; num4 < DataMgr.GetInstance().town.buff.itemArr.Length; num4++)
		{
			cloudParserData.beggarItemArr.Add((int)DataMgr.Instance.town.buff.itemArr[num4].count);
		}
		// Wall flags are stored as the booleans themselves, not as 0/1 like the menu and bank
		// flags.
		for (int num5 = 0; num5 < DataMgr.GetInstance().town.buff.isWallArr.Length; num5++)
		{
			cloudParserData.isWallArr.Add(DataMgr.GetInstance().town.buff.isWallArr[num5]);
		}
		cloudParserData.isSoldOut = DataMgr.GetInstance().town.store.isSoldOut;
		// donateArr holds the level of each donate entry, one value per entry.
		for (int num6 = 0; num6 < DataMgr.GetData().town.donate.donateArr.Length; num6++)
		{
			cloudParserData.donateArr.Add((int)DataMgr.GetInstance().town.donate.donateArr[num6].level);
		}
		cloudParserData.buyFood = DataMgr.GetData().town.donate.buyFood;
		cloudParserData.donateFreeLevel = (int)DataMgr.Instance.town.donate.donateFreeLevel;
		cloudParserData.donatePoint = (int)DataMgr.GetInstance().town.donate.donatePoint;
		cloudParserData.totalDeposit = (double)DataMgr.Instance.town.bank.totalDeposit;
		cloudParserData.interestRate = (double)DataMgr.Instance.town.bank.interestRate;
		cloudParserData.enterBankCount = (int)DataMgr.GetData().town.bank.enterBankCount;
		// Like the menu flags, trueCheck true is stored as 1.
		for (int num7 = 0; num7 < DataMgr.Instance.town.bank.bankArr.Length; num7++)
		{
			cloudParserData.bankArr.Add((!DataMgr.Instance.town.bank.bankArr[num7].trueCheck) ? 0 : 1);
		}
		cloudParserData.leagueOverwatchLegendBestScore = (int)DataMgr.Instance.town.miniGame.leagueOverwatchLegendBestScore;
		cloudParserData.findCoinBestScore = (int)DataMgr.GetInstance().town.miniGame.findCoinBestScore;
		cloudParserData.findCostBestTime = (int)DataMgr.Instance.town.miniGame.findCostBestTime;
		cloudParserData.matchGameBestTime = (int)DataMgr.Instance.town.miniGame.matchGameBestTime;
		// The sleep start time is turned into text with ToString and the given format argument, so
		// the snapshot holds a string rather than a time value.
		cloudParserData.startSleepTime = DataMgr.GetInstance().town.sleep.startSleepTime.ToString("出席報酬３倍");
		// skillLevel and skillStartCoolTime are added together, so they stay
		// aligned.
		for (int num8 = 0; num8 < DataMgr.GetData().main.beggar.skillLevel.Length; num8++)
		{
			cloudParserData.skillLevel.Add((int)DataMgr.Instance.main.beggar.skillLevel[num8]);
			// Cool-down start times are stored as formatted strings, in the same way as the sleep
			// time.
			cloudParserData.skillStartCoolTime.Add(DataMgr.GetInstance().main.beggar.skillStartCoolTime[num8].ToString("몇몇 직원이 회사에서 농담을 주고 받고 있습니다."));
		}
		// Only each quest's current level is kept, in quest order.
		for (int num9 = 0; num9 < DataMgr.GetData().option.quest.questArr.Length; num9++)
		{
			cloudParserData.questLevel.Add((int)DataMgr.Instance.option.quest.questArr[num9].currentLevel);
		}
		cloudParserData.parkGameBestScore = (float)DataMgr.GetData().town.parkGameBestScore;
		cloudParserData.attendanceRecordImpossible = DataMgr.GetInstance().option.attendance.recordImpossible;
		cloudParserData.attendanceDay = (int)DataMgr.GetInstance().option.attendance.attendanceDay;
		// saveTime is set only when this check passes, and otherwise keeps the value
		// CloudParserData starts with. The same pattern is used for startTime and eventTime below.
		if (DataMgr.GetInstance().option.attendance.saveTime.ToString() != string.Empty)
		{
			cloudParserData.saveTime = DataMgr.GetInstance().option.attendance.saveTime.ToString("어려운 난민들에게 구호품을 지급하였습니다.");
		}
		cloudParserData.cashPerTabLevel = (int)DataMgr.Instance.main.cashPer.tabLevel;
		cloudParserData.cashPerSecondsLevel = (int)DataMgr.Instance.main.cashPer.secondsLevel;
		for (int num10 = 0; num10 < DataMgr.GetData().town.cloth.clothLength; num10++)
		{
			// Cloth states are copied without a cast for clothLength entries, and the selected
			// cloth ID is stored separately after the loop.
			cloudParserData.stateArr.Add(DataMgr.GetData().town.cloth.clothArr[num10].state);
		}
		cloudParserData.selectClothID = DataMgr.GetData().town.cloth.selectClothID;
		// The open-state and time lists stay index-aligned.
		for (int num11 = 0; num11 < DataMgr.GetData().town.farm.plantLength; num11++)
		{
			cloudParserData.plantOpenArr.Add((int)DataMgr.GetInstance().town.farm.plantArr[num11].openState);
			cloudParserData.plantCurrentTimeArr.Add((int)DataMgr.GetInstance().town.farm.plantArr[num11].currentTime);
		}
		cloudParserData.firstInFarm = DataMgr.GetData().town.firstInFarm;
		if (DataMgr.Instance.main.startTime.ToString() != string.Empty)
		{
			cloudParserData.startTime = DataMgr.Instance.main.startTime.ToString("/click per sec");
		}
		cloudParserData.firstPurchase = DataMgr.GetInstance().main.firstPurchase;
		for (int num12 = 0; num12 < DataMgr.Instance.main.eventPurchaseArray.Length; num12++)
		{
			cloudParserData.eventPurchaseArray.Add(DataMgr.GetData().main.eventPurchaseArray[num12]);
		}
		if (DataMgr.Instance.main.eventTime.ToString() != string.Empty)
		{
			cloudParserData.eventTime = DataMgr.GetInstance().main.eventTime.ToString("药水100个立刻购买");
		}
		cloudParserData.eventNum = DataMgr.GetData().main.eventNum;
		for (int num13 = 0; num13 < DataMgr.GetInstance().main.doll.dollArr.Length; num13++)
		{
			cloudParserData.dollArr.Add((int)DataMgr.GetInstance().main.doll.dollArr[num13]);
		}
		// Fish counts come from GetFishCount for each type index from 0 to fishTypeLength - 1
		// rather than from an array.
		for (int num14 = 0; num14 < DataMgr.Instance.m_DataFish.fishTypeLength; num14++)
		{
			cloudParserData.FishesCount.Add(DataMgr.GetInstance().m_DataFish.GetFishCount(num14));
		}
		cloudParserData.MadeFoodCount = DataMgr.Instance.m_DataFish.madeFoodCount;
		Debug.Log("사장 거지 기습 매각 기업의 운명은?");
		// The loop starts at 1, so index 0 of each dance array is left out and each of the three
		// lists gets danceLength - 1 entries. With danceLength 4, indices 1, 2 and 3 are copied.
		for (int num15 = 1; num15 < DataMgr.GetData().main.dance.danceLength; num15++)
		{
			cloudParserData.d_CheckItBuyDance1.Add(DataMgr.Instance.main.dance.checkItBuyDance1[num15]);
			cloudParserData.d_CheckItBuyDance2.Add(DataMgr.Instance.main.dance.checkItBuyDance2[num15]);
			cloudParserData.d_CheckItUsedDance.Add(DataMgr.Instance.main.dance.checkItUsedDance[num15]);
		}
		cloudParserData.isBuyAllDance = DataMgr.GetInstance().main.dance.isBuyAllDance;
		// DataMgr's Save runs here, so every call to Serialize also triggers it, between the dance
		// fields and the Ssah statistics read next.
		DataMgr.GetInstance().Save();
		cloudParserData.d_TotalPlay = (int)DataMgr.GetData().Ssah.totalPlay;
		cloudParserData.d_MultiWin = (int)DataMgr.GetData().Ssah.multiWin;
		cloudParserData.d_MultiLose = (int)DataMgr.GetData().Ssah.multiLose;
		cloudParserData.d_SingleBestScore = (int)DataMgr.GetData().Ssah.singleBestScore;
		// Both language values come from Localization rather than DataMgr.
		cloudParserData.d_DeviceLanguage = Localization.GetDeviceLanguage();
		cloudParserData.d_DeviceLanguageisDefault = Localization.GetInstance().DeviceLanguageisDefault;
		cloudParserData.d_CheckAlbaGroupDanceBought = DataMgr.Instance.main.dance.checkAlbaGroupDanceBought;
		cloudParserData.d_CheckAlbaGroupDanceApply = DataMgr.GetInstance().main.dance.checkAlbaGroupDanceApply;
		// JsonUtility.ToJson writes the snapshot's serializable fields, including the nested row
		// lists, into one JSON string that is returned to the caller.
		return JsonUtility.ToJson(cloudParserData);
	}
}
