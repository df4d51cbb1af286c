/*
 * Restores the whole game state from a cloud-save JSON string. JsonUtility parses the string into
 * CloudParserData, and LoadFromCloud copies each field into the DataMgr singleton's sections
 * (main, town, option, m_DataFish, Ssah) and into CartoonMgr. Along the way it turns integer flags
 * into bools and parses date strings with the ko-KR culture. Most loops take their bound from a
 * list in the save, so each target array must be at least that long. The method then applies the
 * language, calls SaveData and loads scene 0 last.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Globalization;
using CodeStage.AntiCheat.ObscuredTypes;

#pragma warning disable 0162
#pragma warning disable 0414
#pragma warning disable 0219
#pragma warning disable 0642

public class CloudSaveSerializer
{
	public void LoadFromCloud(string json)
	{
		CloudParserData data = JsonUtility.FromJson<CloudParserData>(json);

		DataMgr.Instance.cash = data.cash;
		DataMgr.Instance.mana = data.mana;
		DataMgr.Instance.main.winPoint = data.winPoint;
		DataMgr.Instance.main.losePoint = data.losePoint;
		DataMgr.Instance.main.drawPoint = data.drawPoint;
		// When the save sets isFirstCloudSaveAfterGoldManaAdd, goldmana is set to 0 and the saved
		// goldmana value is ignored.
		if (data.isFirstCloudSaveAfterGoldManaAdd)
		{
			DataMgr.Instance.goldmana = 0;
		}
		else
		{
			DataMgr.Instance.goldmana = data.goldmana;
		}

		// Outer index i picks a list and inner index j an entry, filling a jagged array. Only the
		// value 1 unlocks: [[1,0,2]] sets [0][0] true and [0][1] and [0][2] false.
		for (int i = 0; i < data.isUnlockCartoonListArr.Count; i++)
		{
			for (int j = 0; j < data.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; j++)
			{
				CartoonMgr.Instance.isUnlockCartoonArr[i][j] = data.isUnlockCartoonListArr[i].isUnlockCartoonArr[j] == 1;
			}
		}

		DataMgr.Instance.main.introActive = data.introActive;
		DataMgr.Instance.main.beggar.info.level = data.beggarLevel;
		for (int i = 0; i < data.albaLevelArr.Count; i++)
		{
			DataMgr.Instance.main.alba.albas[i].level = data.albaLevelArr[i];
		}

		for (int i = 0; i < data.wealthListArr.Count; i++)
		{
			for (int j = 0; j < data.wealthListArr[i].wealthArr.Count; j++)
			{
				// Cost is restored only for items in state 1; items in state 0 keep their current
				// cost. wealthCostArr must cover every index of wealthArr.
				if (data.wealthListArr[i].wealthArr[j] == 1)
				{
					DataMgr.Instance.main.wealth.wealthItems[i][j].state = 1;
					DataMgr.Instance.main.wealth.wealthItems[i][j].currentCost = data.wealthListArr[i].wealthCostArr[j];
				}
				else
				{
					DataMgr.Instance.main.wealth.wealthItems[i][j].state = 0;
				}
			}
		}

		// A company in state 1 gets its saved cost and invest level. Any other state value is
		// copied as-is and its invest level is reset to 0. companyCostArr and investLevelArr are
		// only read at owned indices, but they must reach those indices.
		for (int i = 0; i < data.companyArr.Count; i++)
		{
			if (data.companyArr[i] == 1)
			{
				DataMgr.Instance.main.company.companies[i].state = 1;
				DataMgr.Instance.main.company.companies[i].currentCost = data.companyCostArr[i];
				DataMgr.Instance.main.company.investLevels[i] = data.investLevelArr[i];
			}
			else
			{
				DataMgr.Instance.main.company.companies[i].state = data.companyArr[i];
				DataMgr.Instance.main.company.investLevels[i] = 0;
			}
		}

		for (int i = 0; i < data.countryArr.Count; i++)
		{
			DataMgr.Instance.main.country.countries[i].state = data.countryArr[i];
		}
		DataMgr.Instance.main.country.totalTax = data.countryTotalTax;

		DataMgr.Instance.main.social.isGoFacebook = data.isGoFacebook;
		DataMgr.Instance.main.social.isInviteFriends = data.isInviteFriends;

		DataMgr.Instance.town.totalDay = data.townTotalDay;
		DataMgr.Instance.town.currentDay = data.townCurrentDay;
		DataMgr.Instance.town.currentTime = data.townCurrentTime;
		DataMgr.Instance.town.cafeRepeatNum = data.cafeRepeatNum;
		DataMgr.Instance.town.martialGymAttendNum = data.martialGymAttendNum;
		DataMgr.Instance.town.martialBelt = data.martialBelt;

		// isMenuLock is true only for 1, while isMenuDone below is true for any nonzero value. A
		// saved 2 therefore gives unlocked but done.
		for (int i = 0; i < data.isMenuLockArr.Count; i++)
		{
			DataMgr.Instance.town.isMenuLock[i] = data.isMenuLockArr[i] == 1;
		}
		for (int i = 0; i < data.isMenuDoneArr.Count; i++)
		{
			DataMgr.Instance.town.isMenuDone[i] = data.isMenuDoneArr[i] != 0;
		}

		DataMgr.Instance.town.beggarRoom.extraPoint = data.extraPoint;
		DataMgr.Instance.town.beggarRoom.tabBuffPoint = data.tabBuffPoint;
		DataMgr.Instance.town.beggarRoom.secondsBuffPoint = data.secondsBuffPoint;
		DataMgr.Instance.town.beggarRoom.rewardBuffPoint = data.rewardBuffPoint;
		for (int i = 0; i < data.beggarItemArr.Count; i++)
		{
			DataMgr.Instance.town.beggarRoom.items[i].count = data.beggarItemArr[i];
		}
		for (int i = 0; i < data.isWallArr.Count; i++)
		{
			DataMgr.Instance.town.beggarRoom.isWall[i] = data.isWallArr[i];
		}

		DataMgr.Instance.town.shop.isSoldOut = data.isSoldOut;

		for (int i = 0; i < data.donateArr.Count; i++)
		{
			DataMgr.Instance.town.donation.donates[i].level = data.donateArr[i];
		}
		DataMgr.Instance.town.donation.buyFood = data.buyFood;
		DataMgr.Instance.town.donation.freeLevel = data.donateFreeLevel;
		DataMgr.Instance.town.donation.donatePoint = data.donatePoint;

		DataMgr.Instance.town.bank.totalDeposit = data.totalDeposit;
		DataMgr.Instance.town.bank.interestRate = data.interestRate;
		DataMgr.Instance.town.bank.enterBankCount = data.enterBankCount;
		for (int i = 0; i < data.bankArr.Count; i++)
		{
			DataMgr.Instance.town.bank.bankItems[i].trueCheck = data.bankArr[i] != 0;
		}

		DataMgr.Instance.town.miniGame.leagueOverwatchLegendBestScore = data.leagueOverwatchLegendBestScore;
		DataMgr.Instance.town.miniGame.findCoinBestScore = data.findCoinBestScore;
		DataMgr.Instance.town.miniGame.findCostBestTime = data.findCostBestTime;
		DataMgr.Instance.town.miniGame.matchGameBestTime = data.matchGameBestTime;

		// There is no empty-string check here, unlike saveTime, startTime and eventTime.
		// DateTime.Parse throws FormatException on an empty or unparsable string, which stops the
		// load before SaveData runs.
		DataMgr.Instance.town.sleep.startSleepTime = DateTime.Parse(data.startSleepTime, CultureInfo.CreateSpecificCulture("ko-KR"));

		// skillStartCoolTime is indexed with the bound of skillLevel, so it must be at least as
		// long.
		for (int i = 0; i < data.skillLevel.Count; i++)
		{
			DataMgr.Instance.main.beggar.skillLevels[i] = data.skillLevel[i];
			DataMgr.Instance.main.beggar.skillStartCoolTimes[i] = DateTime.Parse(data.skillStartCoolTime[i], CultureInfo.CreateSpecificCulture("ko-KR"));
		}

		for (int i = 0; i < data.questLevel.Count; i++)
		{
			DataMgr.Instance.option.quest.quests[i].currentLevel = data.questLevel[i];
		}

		DataMgr.Instance.town.parkGameBestScore = data.parkGameBestScore;

		DataMgr.Instance.option.attendance.recordImpossible = data.attendanceRecordImpossible;
		DataMgr.Instance.option.attendance.attendanceDay = data.attendanceDay;
		// An empty saveTime falls back to the server's current time instead of being parsed.
		if (data.saveTime != string.Empty)
		{
			DataMgr.Instance.option.attendance.saveTime = DateTime.Parse(data.saveTime, CultureInfo.CreateSpecificCulture("ko-KR"));
		}
		else
		{
			DataMgr.Instance.option.attendance.saveTime = ServerTimer.Instance.currentTime;
		}

		DataMgr.Instance.main.upgrade.cashPerTabLevel = data.cashPerTabLevel;
		DataMgr.Instance.main.upgrade.cashPerSecondsLevel = data.cashPerSecondsLevel;

		// When stateArr is empty, every cloth keeps its current state. selectClothID is still
		// overwritten in either case.
		if (data.stateArr.Count != 0)
		{
			for (int i = 0; i < data.stateArr.Count; i++)
			{
				DataMgr.Instance.town.cloth.clothes[i].state = data.stateArr[i];
			}
		}
		DataMgr.Instance.town.cloth.selectClothID = data.selectClothID;

		// Plant data is copied only when the save holds two or more entries. With zero or one
		// entry, only plants[0] is reset to closed with time 0. For example, a save of
		// plantOpenArr [1] leaves plants[0].openState at 0. plantCurrentTimeArr must be at least
		// as long as plantOpenArr.
		if (data.plantOpenArr.Count > 1)
		{
			for (int i = 0; i < data.plantOpenArr.Count; i++)
			{
				DataMgr.Instance.town.farm.plants[i].openState = data.plantOpenArr[i];
				DataMgr.Instance.town.farm.plants[i].currentTime = data.plantCurrentTimeArr[i];
			}
		}
		else
		{
			for (int i = 0; i < 1; i++)
			{
				DataMgr.Instance.town.farm.plants[i].openState = 0;
				DataMgr.Instance.town.farm.plants[i].currentTime = 0;
			}
		}

		// An empty startTime or eventTime falls back to the server's current time, in the same way
		// as saveTime.
		if (data.startTime != string.Empty)
		{
			DataMgr.Instance.main.startTime = DateTime.Parse(data.startTime, CultureInfo.CreateSpecificCulture("ko-KR"));
		}
		else
		{
			DataMgr.Instance.main.startTime = ServerTimer.Instance.currentTime;
		}

		DataMgr.Instance.main.firstPurchase = data.firstPurchase;
		for (int i = 0; i < data.eventPurchaseArray.Count; i++)
		{
			DataMgr.Instance.main.eventPurchases[i] = data.eventPurchaseArray[i];
		}
		if (data.eventTime != string.Empty)
		{
			DataMgr.Instance.main.eventTime = DateTime.Parse(data.eventTime, CultureInfo.CreateSpecificCulture("ko-KR"));
		}
		else
		{
			DataMgr.Instance.main.eventTime = ServerTimer.Instance.currentTime;
		}
		DataMgr.Instance.main.eventNum = data.eventNum;

		DataMgr.Instance.town.firstInFarm = data.firstInFarm;

		for (int i = 0; i < data.dollArr.Count; i++)
		{
			DataMgr.Instance.main.doll.dolls[i] = data.dollArr[i];
		}

		// Fish counts are set through SetFishCount for each index rather than by writing an array
		// directly.
		for (int i = 0; i < data.FishesCount.Count; i++)
		{
			DataMgr.Instance.m_DataFish.SetFishCount(i, data.FishesCount[i]);
		}
		DataMgr.Instance.m_DataFish.madeFoodCount = data.MadeFoodCount;

		// The loop starts at 1, so element 0 of the three dance arrays keeps its current value.
		// The length of d_CheckItBuyDance1 bounds all three lists.
		for (int i = 1; i < data.d_CheckItBuyDance1.Count; i++)
		{
			DataMgr.Instance.main.dance.checkItBuyDance1[i] = data.d_CheckItBuyDance1[i];
			DataMgr.Instance.main.dance.checkItBuyDance2[i] = data.d_CheckItBuyDance2[i];
			DataMgr.Instance.main.dance.checkItUsedDance[i] = data.d_CheckItUsedDance[i];
		}
		DataMgr.Instance.main.dance.isBuyAllDance = data.isBuyAllDance;
		// Refresh runs after the dance arrays and isBuyAllDance are written, but before the two
		// alba group dance flags below are set.
		DataMgr.Instance.main.dance.Refresh();

		DataMgr.Instance.Ssah.totalPlay = data.d_TotalPlay;
		DataMgr.Instance.Ssah.multiWin = data.d_MultiWin;
		DataMgr.Instance.Ssah.multiLose = data.d_MultiLose;
		DataMgr.Instance.Ssah.singleBestScore = data.d_SingleBestScore;

		DataMgr.Instance.main.dance.checkAlbaGroupDanceBought = data.d_CheckAlbaGroupDanceBought;
		DataMgr.Instance.main.dance.checkAlbaGroupDanceApply = data.d_CheckAlbaGroupDanceApply;

		// The restored state is written with SaveData before scene 0 is reloaded. Any exception
		// earlier in the method skips both steps.
		Localization.Instance.SetLanguage(data.d_DeviceLanguage);
		DataMgr.Instance.SaveData();
		SceneManager.LoadScene(0);
	}
}
