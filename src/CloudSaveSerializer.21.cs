/*
 * Restores the game state from one JSON cloud-save string. LoadFromJson turns the text into a
 * CloudParserData object with JsonUtility. It then copies each field into the shared DataMgr,
 * CartoonMgr and Localization singletons, turning integer flags into booleans and en-US date
 * strings into DateTime values. The length of each saved list decides how many entries its loop
 * writes, so each live array must be at least as long as its saved list. At the end the restored
 * state is saved locally and the scene with build index 1 is loaded.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CloudSaveSerializer
{
	/// <summary>
	/// Every value below is read from the object made from the given json and written straight into
	/// the singletons. Nothing is returned, and the method ends by changing scene.
	/// </summary>
	public void LoadFromJson(string json)
	{
		CloudParserData cloudParserData = new CloudParserData();
		cloudParserData = JsonUtility.FromJson<CloudParserData>(json);
		DataMgr.Instance.cash = cloudParserData.cash;
		DataMgr.Instance.mana = cloudParserData.mana;
		DataMgr.Instance.main.winPoint = cloudParserData.winPoint;
		DataMgr.Instance.main.losePoint = cloudParserData.losePoint;
		DataMgr.Instance.main.drawPoint = cloudParserData.drawPoint;
		// When this flag is set, the saved goldmana is ignored and 4 is stored in its place.
		// Otherwise the saved value is copied as it is.
		if (cloudParserData.isFirstCloudSaveAfterGoldManaAdd)
		{
			DataMgr.Instance.goldmana = 4;
		}
		else
		{
			DataMgr.Instance.goldmana = cloudParserData.goldmana;
		}
		// A stored 1 becomes an unlocked (true) cartoon, and any other value becomes locked. The
		// target jagged array must be at least as large as the saved lists.
		for (int i = 0; i < cloudParserData.isUnlockCartoonListArr.Count; i++)
		{
			for (int j = 0; j < cloudParserData.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; j++)
			{
				if (cloudParserData.isUnlockCartoonListArr[i].isUnlockCartoonArr[j] != 1)
				{
					CartoonMgr.Instance.isUnlockCartoonArr[i][j] = false;
				}
				else
				{
					CartoonMgr.Instance.isUnlockCartoonArr[i][j] = true;
				}
			}
		}
		DataMgr.Instance.main.introActive = cloudParserData.introActive;
		DataMgr.Instance.main.beggarData.beggar.level = cloudParserData.beggarLevel;
		// Each saved level goes to the alba at the same index. Live albaArr entries past the end
		// of the saved list keep their current level.
		for (int k = 0; k < cloudParserData.albaLevelArr.Count; k++)
		{
			DataMgr.Instance.main.albaData.albaArr[k].level = cloudParserData.albaLevelArr[k];
		}
		for (int l = 0; l < cloudParserData.wealthListArr.Count; l++)
		{
			for (int m = 0; m < cloudParserData.wealthListArr[l].wealthArr.Count; m++)
			{
				// A cost is restored only for entries stored as 1. wealthCostArr must have at
				// least as many entries as wealthArr.
				if (cloudParserData.wealthListArr[l].wealthArr[m] == 1)
				{
					DataMgr.Instance.main.wealthData.wealthArr[l][m].state = 1;
					DataMgr.Instance.main.wealthData.wealthArr[l][m].currentCost = cloudParserData.wealthListArr[l].wealthCostArr[m];
				}
				else
				{
					DataMgr.Instance.main.wealthData.wealthArr[l][m].state = 0;
				}
			}
		}
		for (int n = 0; n < cloudParserData.companyArr.Count; n++)
		{
			// A stored 1 restores state 1, the saved cost and the invest level. Any other value is
			// copied as the state, and the invest level is reset to 0. companyCostArr and
			// investLevelArr must be at least as long as companyArr.
			if (cloudParserData.companyArr[n] == 1)
			{
				DataMgr.Instance.main.companyData.companyArr[n].state = 1;
				DataMgr.Instance.main.companyData.companyArr[n].currentCost = cloudParserData.companyCostArr[n];
				DataMgr.Instance.main.companyData.investLevelArr[n] = cloudParserData.investLevelArr[n];
			}
			else
			{
				DataMgr.Instance.main.companyData.companyArr[n].state = cloudParserData.companyArr[n];
				DataMgr.Instance.main.companyData.investLevelArr[n] = 0;
			}
		}
		// Country states are copied as stored, with no mapping from 1 or 0.
		for (int num = 0; num < cloudParserData.countryArr.Count; num++)
		{
			DataMgr.Instance.main.countryData.countryArr[num].state = cloudParserData.countryArr[num];
		}
		DataMgr.Instance.main.countryData.countryTotalTax = cloudParserData.countryTotalTax;
		DataMgr.Instance.main.socialData.isGoFacebook = cloudParserData.isGoFacebook;
		DataMgr.Instance.main.socialData.isInviteFriends = cloudParserData.isInviteFriends;
		DataMgr.Instance.town.townTotalDay = cloudParserData.townTotalDay;
		DataMgr.Instance.town.townCurrentDay = cloudParserData.townCurrentDay;
		DataMgr.Instance.town.townCurrentTime = cloudParserData.townCurrentTime;
		DataMgr.Instance.town.cafeRepeatNum = cloudParserData.cafeRepeatNum;
		DataMgr.Instance.town.martialGymAttendNum = cloudParserData.martialGymAttendNum;
		DataMgr.Instance.town.martialBelt = cloudParserData.martialBelt;
		// Here, unlike the cartoon flags, any nonzero value means true. For example, a stored 2
		// makes that menu locked, while only 0 unlocks it.
		for (int num2 = 0; num2 < cloudParserData.isMenuLockArr.Count; num2++)
		{
			if (cloudParserData.isMenuLockArr[num2] == 0)
			{
				DataMgr.Instance.town.isMenuLock[num2] = false;
			}
			else
			{
				DataMgr.Instance.town.isMenuLock[num2] = true;
			}
		}
		// The same rule applies to the done flags: 0 gives false and any other value gives true.
		for (int num3 = 0; num3 < cloudParserData.isMenuDoneArr.Count; num3++)
		{
			if (cloudParserData.isMenuDoneArr[num3] == 0)
			{
				DataMgr.Instance.town.isMenuDone[num3] = false;
			}
			else
			{
				DataMgr.Instance.town.isMenuDone[num3] = true;
			}
		}
		DataMgr.Instance.town.buffData.extraPoint = cloudParserData.extraPoint;
		DataMgr.Instance.town.buffData.tabBuffPoint = cloudParserData.tabBuffPoint;
		DataMgr.Instance.town.buffData.secondsBuffPoint = cloudParserData.secondsBuffPoint;
		DataMgr.Instance.town.buffData.rewardBuffPoint = cloudParserData.rewardBuffPoint;
		// Each saved integer becomes the item count at the same index.
		for (int num4 = 0; num4 < cloudParserData.beggarItemArr.Count; num4++)
		{
			DataMgr.Instance.town.buffData.beggarItemArr[num4].count = cloudParserData.beggarItemArr[num4];
		}
		for (int num5 = 0; num5 < cloudParserData.isWallArr.Count; num5++)
		{
			DataMgr.Instance.town.buffData.isWallArr[num5] = cloudParserData.isWallArr[num5];
		}
		DataMgr.Instance.town.storeData.isSoldOut = cloudParserData.isSoldOut;
		for (int num6 = 0; num6 < cloudParserData.donateArr.Count; num6++)
		{
			DataMgr.Instance.town.donateData.donateArr[num6].level = cloudParserData.donateArr[num6];
		}
		DataMgr.Instance.town.donateData.buyFood = cloudParserData.buyFood;
		DataMgr.Instance.town.donateData.donateFreeLevel = cloudParserData.donateFreeLevel;
		DataMgr.Instance.town.donateData.donatePoint = cloudParserData.donatePoint;
		DataMgr.Instance.town.bankData.totalDeposit = cloudParserData.totalDeposit;
		DataMgr.Instance.town.bankData.interestRate = cloudParserData.interestRate;
		DataMgr.Instance.town.bankData.enterBankCount = cloudParserData.enterBankCount;
		// The bank flags use the same rule: 0 gives false and anything else gives true.
		for (int num7 = 0; num7 < cloudParserData.bankArr.Count; num7++)
		{
			if (cloudParserData.bankArr[num7] == 0)
			{
				DataMgr.Instance.town.bankData.bankArr[num7].trueCheck = false;
			}
			else
			{
				DataMgr.Instance.town.bankData.bankArr[num7].trueCheck = true;
			}
		}
		DataMgr.Instance.town.miniGameData.leagueOverwatchLegendBestScore = cloudParserData.leagueOverwatchLegendBestScore;
		DataMgr.Instance.town.miniGameData.findCoinBestScore = cloudParserData.findCoinBestScore;
		DataMgr.Instance.town.miniGameData.findCostBestTime = cloudParserData.findCostBestTime;
		DataMgr.Instance.town.miniGameData.matchGameBestTime = cloudParserData.matchGameBestTime;
		// This date is parsed with no empty-string check. An empty or unparsable startSleepTime
		// makes DateTime.Parse throw a FormatException, which stops the rest of the restore,
		// including the save and the scene load.
		DataMgr.Instance.town.sleepData.startSleepTime = DateTime.Parse(cloudParserData.startSleepTime, CultureInfo.CreateSpecificCulture("en-US"));
		// skillLevel sets the loop count, so skillStartCoolTime must have at least as many
		// entries. Each entry is parsed with the en-US culture, like every date in this method.
		for (int num8 = 0; num8 < cloudParserData.skillLevel.Count; num8++)
		{
			DataMgr.Instance.main.beggarData.skillLevel[num8] = cloudParserData.skillLevel[num8];
			DataMgr.Instance.main.beggarData.skillStartCoolTime[num8] = DateTime.Parse(cloudParserData.skillStartCoolTime[num8], CultureInfo.CreateSpecificCulture("en-US"));
		}
		for (int num9 = 0; num9 < cloudParserData.questLevel.Count; num9++)
		{
			DataMgr.Instance.option.questData.questArr[num9].currentLevel = cloudParserData.questLevel[num9];
		}
		DataMgr.Instance.town.parkGameBestScore = cloudParserData.parkGameBestScore;
		DataMgr.Instance.option.attendanceData.attendanceRecordImpossible = cloudParserData.attendanceRecordImpossible;
		DataMgr.Instance.option.attendanceData.attendanceDay = cloudParserData.attendanceDay;
		// If saveTime is empty, the current server time from ServerTimer is stored instead, so the
		// attendance record starts from now.
		if (cloudParserData.saveTime != string.Empty)
		{
			DataMgr.Instance.option.attendanceData.saveTime = DateTime.Parse(cloudParserData.saveTime, CultureInfo.CreateSpecificCulture("en-US"));
		}
		else
		{
			DataMgr.Instance.option.attendanceData.saveTime = ServerTimer.Instance.currentTime;
		}
		DataMgr.Instance.main.cashUpgradeData.cashPerTabLevel = cloudParserData.cashPerTabLevel;
		DataMgr.Instance.main.cashUpgradeData.cashPerSecondsLevel = cloudParserData.cashPerSecondsLevel;
		// A non-empty stateArr restores each cloth state by index. An empty one sets the first 88
		// clothArr entries to state 1, so clothArr must have at least 88 entries.
		if (cloudParserData.stateArr.Count != 0)
		{
			for (int num10 = 0; num10 < cloudParserData.stateArr.Count; num10++)
			{
				DataMgr.Instance.town.clothData.clothArr[num10].state = cloudParserData.stateArr[num10];
			}
		}
		else
		{
			for (int num11 = 0; num11 < 88; num11++)
			{
				DataMgr.Instance.town.clothData.clothArr[num11].state = 1;
			}
		}
		DataMgr.Instance.town.clothData.selectClothID = cloudParserData.selectClothID;
		// Plants are restored only when more than one entry was saved. A list with 0 or 1 entries
		// leaves the farm data unchanged. plantCurrentTimeArr must be at least as long as
		// plantOpenArr.
		if (cloudParserData.plantOpenArr.Count > 1)
		{
			for (int num12 = 0; num12 < cloudParserData.plantOpenArr.Count; num12++)
			{
				DataMgr.Instance.town.farmData.plantArr[num12].openState = cloudParserData.plantOpenArr[num12];
				DataMgr.Instance.town.farmData.plantArr[num12].currentTime = cloudParserData.plantCurrentTimeArr[num12];
			}
		}
		// If startTime is empty, the current server time is used, as with saveTime.
		if (cloudParserData.startTime != string.Empty)
		{
			DataMgr.Instance.main.startTime = DateTime.Parse(cloudParserData.startTime, CultureInfo.CreateSpecificCulture("en-US"));
		}
		else
		{
			DataMgr.Instance.main.startTime = ServerTimer.Instance.currentTime;
		}
		DataMgr.Instance.main.firstPurchase = cloudParserData.firstPurchase;
		// Each saved flag overwrites the live flag at the same index. The live array must hold at
		// least as many entries as the saved list.
		for (int num14 = 0; num14 < cloudParserData.eventPurchaseArray.Count; num14++)
		{
			DataMgr.Instance.main.eventPurchaseArray[num14] = cloudParserData.eventPurchaseArray[num14];
		}
		// If eventTime is empty, the current server time is used, as with the other optional
		// dates.
		if (cloudParserData.eventTime != string.Empty)
		{
			DataMgr.Instance.main.eventTime = DateTime.Parse(cloudParserData.eventTime, CultureInfo.CreateSpecificCulture("en-US"));
		}
		else
		{
			DataMgr.Instance.main.eventTime = ServerTimer.Instance.currentTime;
		}
		DataMgr.Instance.main.eventNum = cloudParserData.eventNum;
		DataMgr.Instance.town.firstInFarm = cloudParserData.firstInFarm;
		for (int num15 = 0; num15 < cloudParserData.dollArr.Count; num15++)
		{
			DataMgr.Instance.main.dollData.dollArr[num15] = cloudParserData.dollArr[num15];
		}
		// Fish counts are set through SetFishCount with each index and its saved value, not by
		// writing to an array directly.
		for (int num16 = 0; num16 < cloudParserData.FishesCount.Count; num16++)
		{
			DataMgr.Instance.m_DataFish.SetFishCount(num16, cloudParserData.FishesCount[num16]);
		}
		DataMgr.Instance.m_DataFish.madeFoodCount = cloudParserData.MadeFoodCount;
		// The length of d_CheckItBuyDance1 drives all three dance lists, so d_CheckItBuyDance2 and
		// d_CheckItUsedDance must be at least that long.
		for (int num17 = 0; num17 < cloudParserData.d_CheckItBuyDance1.Count; num17++)
		{
			DataMgr.Instance.main.danceData.checkItBuyDance1[num17] = cloudParserData.d_CheckItBuyDance1[num17];
			DataMgr.Instance.main.danceData.checkItBuyDance2[num17] = cloudParserData.d_CheckItBuyDance2[num17];
			DataMgr.Instance.main.danceData.checkItUsedDance[num17] = cloudParserData.d_CheckItUsedDance[num17];
		}
		DataMgr.Instance.main.danceData.isBuyAllDance = cloudParserData.isBuyAllDance;
		// This call comes after the per-dance flags and isBuyAllDance are restored, so it works on
		// the loaded values. The two alba group dance flags are only set after it.
		DataMgr.Instance.main.danceData.UpdateDanceState();
		DataMgr.Instance.Ssah.totalPlay = cloudParserData.d_TotalPlay;
		DataMgr.Instance.Ssah.multiWin = cloudParserData.d_MultiWin;
		DataMgr.Instance.Ssah.multiLose = cloudParserData.d_MultiLose;
		DataMgr.Instance.Ssah.singleBestScore = cloudParserData.d_SingleBestScore;
		DataMgr.Instance.main.danceData.checkAlbaGroupDanceBought = cloudParserData.d_CheckAlbaGroupDanceBought;
		DataMgr.Instance.main.danceData.checkAlbaGroupDanceApply = cloudParserData.d_CheckAlbaGroupDanceApply;
		// The saved device language is applied directly, which overrides the language currently in
		// use.
		Localization.Instance.SetLanguage(cloudParserData.d_DeviceLanguage);
		// The state is saved after every field is restored, so the local save now holds the cloud
		// values.
		DataMgr.Instance.SaveData();
		// Scene build index 1 is loaded once the restore and the local save are done.
		SceneManager.LoadScene(1);
	}
}
