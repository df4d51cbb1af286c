/*
 * Restores the game's live state from a JSON cloud save. JsonUtility parses the text into a
 * CloudParserData, and each field is then copied into the DataMgr singleton, CartoonMgr's unlock
 * table, the fish data and the localization language. Many saved flags are integers that become
 * booleans, and each flag list has its own rule for which value means true. List loops run over
 * the saved list's length and index the live collections by position, so each live collection must
 * be at least as long as its saved list. The order is fixed: every field is written first, then
 * DataMgr.Save persists it, then scene 0 is reloaded.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CloudSaveSerializer
{
	public void ApplyCloudData(string json)
	{
		// The instance created here is discarded, because FromJson returns its own object.
		CloudParserData cloudParserData = new CloudParserData();
		cloudParserData = JsonUtility.FromJson<CloudParserData>(json);
		DataMgr.GetInstance().cash = cloudParserData.cash;
		DataMgr.GetData().mana = cloudParserData.mana;
		DataMgr.GetData().main.winPoint = cloudParserData.winPoint;
		DataMgr.GetData().main.losePoint = cloudParserData.losePoint;
		DataMgr.GetData().main.drawPoint = cloudParserData.drawPoint;
		// When this flag is set, the saved goldmana value is not read at all.
		if (cloudParserData.isFirstCloudSaveAfterGoldManaAdd)
		{
			DataMgr.Instance.goldmana = 7;
		}
		else
		{
			DataMgr.Instance.goldmana = cloudParserData.goldmana;
		}
		// The unlock table is saved as a list of integer lists, and only 1 unlocks. For example,
		// [[1,0],[0]] gives row 0 = {true,false} and row 1 = {false}. Entries beyond the saved
		// lengths keep their current values.
		for (int i = 0; i < cloudParserData.isUnlockCartoonListArr.Count; i++)
		{
			for (int j = 0; j < cloudParserData.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; j++)
			{
				if (cloudParserData.isUnlockCartoonListArr[i].isUnlockCartoonArr[j] == 1)
				{
					CartoonMgr.Instance.isUnlockCartoonArr[i][j] = true;
				}
				else
				{
					CartoonMgr.Instance.isUnlockCartoonArr[i][j] = false;
				}
			}
		}
		DataMgr.Instance.main.introActive = cloudParserData.introActive;
		DataMgr.GetData().main.skill.beggar.level = cloudParserData.beggarLevel;
		// Levels are matched to albaList by position, so live entries past the saved count keep
		// their current level.
		for (int k = 0; k < cloudParserData.albaLevelArr.Count; k++)
		{
			DataMgr.Instance.main.alba.albaList[k].level = cloudParserData.albaLevelArr[k];
		}
		// A cost is only read for entries with state 1, and other entries keep their current
		// cost. wealthCostArr[l] must be as long as wealthArr[l].
		for (int l = 0; l < cloudParserData.wealthListArr.Count; l++)
		{
			for (int m = 0; m < cloudParserData.wealthListArr[l].wealthArr.Count; m++)
			{
				if (cloudParserData.wealthListArr[l].wealthArr[m] == 1)
				{
					DataMgr.GetData().main.wealth.wealthList[l][m].state = 1;
					DataMgr.Instance.main.wealth.wealthList[l][m].currentCost = cloudParserData.wealthListArr[l].wealthCostArr[m];
				}
				else
				{
					DataMgr.GetData().main.wealth.wealthList[l][m].state = 0;
				}
			}
		}
		// A state-1 company gets its cost and invest level restored. Any other state is copied as
		// is and resets the invest level to 0. companyCostArr and investLevelArr must be at least
		// as long as companyArr.
		for (int n = 0; n < cloudParserData.companyArr.Count; n++)
		{
			if (cloudParserData.companyArr[n] == 1)
			{
				DataMgr.Instance.main.company.companyList[n].state = 1;
				DataMgr.Instance.main.company.companyList[n].currentCost = cloudParserData.companyCostArr[n];
				DataMgr.GetInstance().main.company.investLevel[n] = cloudParserData.investLevelArr[n];
			}
			else
			{
				DataMgr.GetData().main.company.companyList[n].state = cloudParserData.companyArr[n];
				DataMgr.GetData().main.company.investLevel[n] = 0;
			}
		}
		for (int num = 0; num < cloudParserData.countryArr.Count; num++)
		{
			DataMgr.Instance.main.country.countryList[num].state = cloudParserData.countryArr[num];
		}
		DataMgr.Instance.main.country.totalTax = cloudParserData.countryTotalTax;
		DataMgr.GetData().main.social.isGoFacebook = cloudParserData.isGoFacebook;
		DataMgr.Instance.main.social.isInviteFriends = cloudParserData.isInviteFriends;
		DataMgr.GetData().town.totalDay = cloudParserData.townTotalDay;
		DataMgr.GetData().town.currentDay = cloudParserData.townCurrentDay;
		DataMgr.Instance.town.currentTime = cloudParserData.townCurrentTime;
		DataMgr.GetData().town.cafeRepeatNum = cloudParserData.cafeRepeatNum;
		DataMgr.GetData().town.martialGymAttendNum = cloudParserData.martialGymAttendNum;
		DataMgr.GetData().town.martialBelt = cloudParserData.martialBelt;
		// The mapping is inverted because the save holds lock flags. A saved [1,0] gives
		// isMenuOpen = {false,true}.
		for (int num2 = 0; num2 < cloudParserData.isMenuLockArr.Count; num2++)
		{
			if (cloudParserData.isMenuLockArr[num2] == 1)
			{
				DataMgr.GetData().town.isMenuOpen[num2] = false;
			}
			else
			{
				DataMgr.GetData().town.isMenuOpen[num2] = true;
			}
		}
		// Here only 0 gives false and any non-zero value gives true, unlike the bank and cartoon
		// lists, which need exactly 1.
		for (int num3 = 0; num3 < cloudParserData.isMenuDoneArr.Count; num3++)
		{
			if (cloudParserData.isMenuDoneArr[num3] == 0)
			{
				DataMgr.Instance.town.isMenuDone[num3] = false;
			}
			else
			{
				DataMgr.GetInstance().town.isMenuDone[num3] = true;
			}
		}
		DataMgr.Instance.town.beggar.extraPoint = cloudParserData.extraPoint;
		DataMgr.Instance.town.beggar.tabBuffPoint = cloudParserData.tabBuffPoint;
		DataMgr.Instance.town.beggar.secondsBuffPoint = cloudParserData.secondsBuffPoint;
		DataMgr.GetInstance().town.beggar.rewardBuffPoint = cloudParserData.rewardBuffPoint;
		for (int num4 = 0; num4 < cloudParserData.beggarItemArr.Count; num4++)
		{
			DataMgr.GetData().town.beggar.items[num4].count = cloudParserData.beggarItemArr[num4];
		}
		for (int num5 = 0; num5 < cloudParserData.isWallArr.Count; num5++)
		{
			DataMgr.Instance.town.beggar.isWall[num5] = cloudParserData.isWallArr[num5];
		}
		DataMgr.GetData().town.shop.isSoldOut = cloudParserData.isSoldOut;
		for (int num6 = 0; num6 < cloudParserData.donateArr.Count; num6++)
		{
			DataMgr.GetData().town.donate.donateList[num6].level = cloudParserData.donateArr[num6];
		}
		DataMgr.Instance.town.donate.buyFood = cloudParserData.buyFood;
		DataMgr.GetData().town.donate.freeLevel = cloudParserData.donateFreeLevel;
		DataMgr.GetInstance().town.donate.donatePoint = cloudParserData.donatePoint;
		DataMgr.Instance.town.bank.totalDeposit = cloudParserData.totalDeposit;
		DataMgr.GetInstance().town.bank.interestRate = cloudParserData.interestRate;
		DataMgr.GetData().town.bank.enterBankCount = cloudParserData.enterBankCount;
		for (int num7 = 0; num7 < cloudParserData.bankArr.Count; num7++)
		{
			// Only a saved 1 gives true; any other value gives false.
			if (cloudParserData.bankArr[num7] == 1)
			{
				DataMgr.GetData().town.bank.bankList[num7].trueCheck = true;
			}
			else
			{
				DataMgr.GetInstance().town.bank.bankList[num7].trueCheck = false;
			}
		}
		DataMgr.GetInstance().town.miniGame.leagueOverwatchLegendBestScore = cloudParserData.leagueOverwatchLegendBestScore;
		DataMgr.Instance.town.miniGame.findCoinBestScore = cloudParserData.findCoinBestScore;
		DataMgr.Instance.town.miniGame.findCostBestTime = cloudParserData.findCostBestTime;
		DataMgr.GetInstance().town.miniGame.matchGameBestTime = cloudParserData.matchGameBestTime;
		// DateTime.Parse throws if the saved text cannot be read with the given culture. Nothing
		// here catches it, so the rest of the restore, the save and the scene load would not run.
		DataMgr.GetInstance().town.sleep.startSleepTime = DateTime.Parse(cloudParserData.startSleepTime, CultureInfo.CreateSpecificCulture("purchaseBulk"));
		// skillStartCoolTime is indexed by the same counter, so it must have at least as many
		// entries as skillLevel.
		for (int num8 = 0; num8 < cloudParserData.skillLevel.Count; num8++)
		{
			DataMgr.Instance.main.skill.skillLevel[num8] = cloudParserData.skillLevel[num8];
			DataMgr.GetInstance().main.skill.skillStartCoolTime[num8] = DateTime.Parse(cloudParserData.skillStartCoolTime[num8], CultureInfo.CreateSpecificCulture("kidsPosX"));
		}
		for (int num9 = 0; num9 < cloudParserData.questLevel.Count; num9++)
		{
			DataMgr.GetInstance().option.quest.questList[num9].currentLevel = cloudParserData.questLevel[num9];
		}
		DataMgr.GetData().town.parkGameBestScore = cloudParserData.parkGameBestScore;
		DataMgr.GetData().option.attendance.recordImpossible = cloudParserData.attendanceRecordImpossible;
		DataMgr.GetData().option.attendance.attendanceDay = cloudParserData.attendanceDay;
		// Only an exact empty string takes the fallback to the server's current time.
		if (cloudParserData.saveTime != string.Empty)
		{
			DataMgr.GetData().option.attendance.saveTime = DateTime.Parse(cloudParserData.saveTime, CultureInfo.CreateSpecificCulture("txt_level"));
		}
		else
		{
			DataMgr.GetData().option.attendance.saveTime = ServerTimer.GetInstance().currentTime;
		}
		DataMgr.GetInstance().main.cashUpgrade.cashPerTabLevel = cloudParserData.cashPerTabLevel;
		DataMgr.GetInstance().main.cashUpgrade.cashPerSecondsLevel = cloudParserData.cashPerSecondsLevel;
		// An empty clothing list resets entries 1 to 17 to state 0. Entry 0 is left as it is, and
		// selectClothID is still taken from the save.
		if (cloudParserData.stateArr.Count != 0)
		{
			for (int num10 = 0; num10 < cloudParserData.stateArr.Count; num10++)
			{
				DataMgr.Instance.town.cloth.clothList[num10].state = cloudParserData.stateArr[num10];
			}
		}
		else
		{
			for (int num11 = 1; num11 < 18; num11++)
			{
				DataMgr.GetInstance().town.cloth.clothList[num11].state = 0;
			}
		}
		DataMgr.Instance.town.cloth.selectClothID = cloudParserData.selectClothID;
		// plantCurrentTimeArr is read at the same index, so it must be as long as plantOpenArr. An
		// empty list sets plants 1 to 3 to openState 1 and currentTime 1, and plant 0 is
		// untouched.
		if (cloudParserData.plantOpenArr.Count > 0)
		{
			for (int num12 = 0; num12 < cloudParserData.plantOpenArr.Count; num12++)
			{
				DataMgr.Instance.town.farm.plantList[num12].openState = cloudParserData.plantOpenArr[num12];
				DataMgr.Instance.town.farm.plantList[num12].currentTime = cloudParserData.plantCurrentTimeArr[num12];
			}
		}
		else
		{
			for (int num13 = 1; num13 < 4; num13++)
			{
				DataMgr.GetData().town.farm.plantList[num13].openState = 1;
				DataMgr.GetData().town.farm.plantList[num13].currentTime = 1;
			}
		}
		if (cloudParserData.startTime != string.Empty)
		{
			DataMgr.GetInstance().main.startTime = DateTime.Parse(cloudParserData.startTime, CultureInfo.CreateSpecificCulture("目标达成"));
		}
		else
		{
			DataMgr.GetData().main.startTime = ServerTimer.GetTimer().currentTime;
		}
		DataMgr.GetInstance().main.firstPurchase = cloudParserData.firstPurchase;
		// The loop starts at 1, so eventPurchase[0] keeps its current value.
		for (int num14 = 1; num14 < cloudParserData.eventPurchaseArray.Count; num14++)
		{
			DataMgr.GetData().main.eventPurchase[num14] = cloudParserData.eventPurchaseArray[num14];
		}
		if (cloudParserData.eventTime != string.Empty)
		{
			DataMgr.Instance.main.eventTime = DateTime.Parse(cloudParserData.eventTime, CultureInfo.CreateSpecificCulture("잼베 구걸도사 스킬을 배웠습니다."));
		}
		else
		{
			DataMgr.Instance.main.eventTime = ServerTimer.GetCurrent().currentTime;
		}
		DataMgr.Instance.main.eventNum = cloudParserData.eventNum;
		DataMgr.GetInstance().town.firstInFarm = cloudParserData.firstInFarm;
		for (int num15 = 0; num15 < cloudParserData.dollArr.Count; num15++)
		{
			DataMgr.Instance.main.doll.dollList[num15] = cloudParserData.dollArr[num15];
		}
		// Fish counts go through SetFishCount instead of direct assignment, one call per saved
		// index.
		for (int num16 = 0; num16 < cloudParserData.FishesCount.Count; num16++)
		{
			DataMgr.Instance.m_DataFish.SetFishCount(num16, cloudParserData.FishesCount[num16]);
		}
		DataMgr.GetInstance().m_DataFish.madeFoodCount = cloudParserData.MadeFoodCount;
		// All three dance lists are read with the length of d_CheckItBuyDance1, so the other two
		// must be at least that long. Index 0 is skipped in all three.
		for (int num17 = 1; num17 < cloudParserData.d_CheckItBuyDance1.Count; num17++)
		{
			DataMgr.Instance.main.dance.checkBuyDance1[num17] = cloudParserData.d_CheckItBuyDance1[num17];
			DataMgr.Instance.main.dance.checkBuyDance2[num17] = cloudParserData.d_CheckItBuyDance2[num17];
			DataMgr.Instance.main.dance.checkUsedDance[num17] = cloudParserData.d_CheckItUsedDance[num17];
		}
		DataMgr.GetInstance().main.dance.isBuyAllDance = cloudParserData.isBuyAllDance;
		// This runs after the bought and used flags and isBuyAllDance are written, so it sees the
		// restored values. The two albaGroupDance fields are assigned after it.
		DataMgr.Instance.main.dance.ApplyDanceState();
		DataMgr.Instance.Ssah.totalPlay = cloudParserData.d_TotalPlay;
		DataMgr.GetInstance().Ssah.multiWin = cloudParserData.d_MultiWin;
		DataMgr.GetInstance().Ssah.multiLose = cloudParserData.d_MultiLose;
		DataMgr.GetInstance().Ssah.singleBestScore = cloudParserData.d_SingleBestScore;
		DataMgr.Instance.main.dance.albaGroupDanceBought = cloudParserData.d_CheckAlbaGroupDanceBought;
		DataMgr.Instance.main.dance.albaGroupDanceApply = cloudParserData.d_CheckAlbaGroupDanceApply;
		// The language is set before saving, so it is included in the data that Save writes.
		Localization.GetInstance().SetLanguage(cloudParserData.d_DeviceLanguage);
		// Save comes after every field is applied, so the persisted data matches the cloud copy.
		DataMgr.Instance.Save();
		// Loading build index 0 rebuilds the scene from the data just applied and saved.
		SceneManager.LoadScene(0);
	}
}
