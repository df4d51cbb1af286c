/*
 * Restores a cloud save by parsing the JSON text with JsonUtility into a CloudParserData object
 * and copying its fields, one group at a time, into the DataMgr singleton, CartoonMgr and
 * Localization. Integer flags become booleans and timestamps are parsed from strings. Some empty
 * values fall back to ServerTimer's current time or to fixed defaults. Each loop is bounded by the
 * saved list's length and writes the live arrays at the same positions, so those arrays must
 * already be at least that long. Once everything is assigned, the state is saved locally and scene
 * 1 is loaded.
 */
using UnityEngine;
using System;

public class CloudSaveSerializer
{
	public void LoadFromJson(string json)
	{
		CloudParserData parserData = new CloudParserData ();

		// JsonUtility fills the fields by matching JSON keys, so a key missing from the JSON
		// leaves that field at the default CloudParserData gives it.
		parserData = JsonUtility.FromJson<CloudParserData> (json);
		DataMgr.GetInstance().cash = parserData.cash;
		DataMgr.Instance.mana = parserData.mana;
		DataMgr.Instance.main.winPoint = parserData.winPoint;
		DataMgr.Instance.main.losePoint = parserData.losePoint;
		DataMgr.Instance.main.drawPoint = parserData.drawPoint;

		// When this flag is set, the saved goldmana is ignored and the player gets exactly 8.
		if(parserData.isFirstCloudSaveAfterGoldManaAdd)
		{
			DataMgr.GetInstance().goldmana = 8;
		}
		else
		{
			DataMgr.Instance.goldmana = parserData.goldmana;
		}

		for (int i = 0; i < parserData.isUnlockCartoonListArr.Count; i++)
		{
			for (int j = 0; j < parserData.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; j++)
			{
				// Only 0 locks a cartoon, and any other number, such as 2, unlocks it. The menu
				// arrays further down use the opposite test, where only 1 means true.
				if (parserData.isUnlockCartoonListArr [i].isUnlockCartoonArr [j] == 0) {
					CartoonMgr.Instance.isUnlockCartoonArr [i] [j] = false;
				} else {
					CartoonMgr.Instance.isUnlockCartoonArr [i] [j] = true;
				}
			}
		}

		DataMgr.GetInstance().main.introActive = parserData.introActive;

		DataMgr.GetInstance().main.beggar.beggarStat.level = parserData.beggarLevel;

		for (int i = 0; i < parserData.albaLevelArr.Count; i++)
		{			
			DataMgr.GetInstance().main.alba.albaArr[i].level = parserData.albaLevelArr[i];
		}

		for (int i = 0; i < parserData.wealthListArr.Count; i++) {
			for (int j = 0; j < parserData.wealthListArr [i].wealthArr.Count; j++) {
				// A saved 1 restores the owned state together with the cost at the same position
				// in wealthCostArr. Any other value resets the state to 0 and leaves currentCost
				// as it already was in memory.
				if (parserData.wealthListArr [i].wealthArr [j] == 1) {
					DataMgr.GetInstance().main.wealth.wealthArr[i][j].state = 1;
					DataMgr.Instance.main.wealth.wealthArr[i][j].currentCost = parserData.wealthListArr [i].wealthCostArr [j];
				} else {
					DataMgr.GetInstance().main.wealth.wealthArr[i][j].state = 0;
				}
			}
		}

		for (int i = 0; i < parserData.companyArr.Count; i++) {
			// An unowned company gets its raw stored state and its invest level reset to 0. Only
			// owned ones take the saved cost and level.
			if (parserData.companyArr [i] == 1) {
				DataMgr.GetInstance().main.company.companyArr[i].state = 1;
				DataMgr.Instance.main.company.companyArr[i].currentCost = parserData.companyCostArr [i];
				DataMgr.GetInstance().main.company.investLevelArr[i] = parserData.investLevelArr [i];
			} else {
				DataMgr.Instance.main.company.companyArr[i].state = parserData.companyArr[i];
				DataMgr.GetInstance().main.company.investLevelArr[i] = 0;
			}
		}

		for (int i = 0; i < parserData.countryArr.Count; i++) {
			DataMgr.GetInstance().main.country.countryArr[i].state = parserData.countryArr [i];
		}

		DataMgr.GetInstance().main.country.countryTotalTax = parserData.countryTotalTax;

		DataMgr.Instance.main.social.isGoFacebook = parserData.isGoFacebook;
		DataMgr.GetInstance().main.social.isFriendsInvite = parserData.isInviteFriends;

		DataMgr.Instance.town.totalDay = parserData.townTotalDay;
		DataMgr.GetInstance().town.currentDay = parserData.townCurrentDay;
		DataMgr.GetInstance().town.currentTime = parserData.townCurrentTime;

		DataMgr.GetInstance().town.cafeRepeatNum = parserData.cafeRepeatNum;

		DataMgr.Instance.town.martialGymAttendNum = parserData.martialGymAttendNum;
		DataMgr.GetInstance().town.martialBelt = parserData.martialBelt;

		for (int i = 0; i < parserData.isMenuLockArr.Count; i++) {
			// A stored 1 locks the menu, and 0, 2 or any other value leaves it unlocked.
			if (parserData.isMenuLockArr [i] == 1) {
				DataMgr.GetInstance().town.isMenuLockArr [i] = true;
			} else {
				DataMgr.GetInstance().town.isMenuLockArr [i] = false;
			}			
		}

		for (int i = 0; i < parserData.isMenuDoneArr.Count; i++) {
			if (parserData.isMenuDoneArr [i] == 1) {
				DataMgr.Instance.town.isMenuDoneArr[i] = true;
			} else {
				DataMgr.Instance.town.isMenuDoneArr[i] = false;
			}
		}

		DataMgr.Instance.town.buff.extraPoint = parserData.extraPoint;
		DataMgr.GetInstance().town.buff.tabBuffPoint = parserData.tabBuffPoint;
		DataMgr.Instance.town.buff.secondsBuffPoint = parserData.secondsBuffPoint;
		DataMgr.GetInstance().town.buff.rewardBuffPoint = parserData.rewardBuffPoint;
		for (int i = 0; i < parserData.beggarItemArr.Count; i++) {
			DataMgr.GetInstance().town.buff.beggarItemArr[i].count = parserData.beggarItemArr[i];
		}

		for (int i = 0; i < parserData.isWallArr.Count; i++) {
			DataMgr.GetInstance().town.buff.isWallArr[i] = parserData.isWallArr[i];
		}

		DataMgr.GetInstance().town.store.isSoldOut = parserData.isSoldOut;

		for (int i = 0; i < parserData.donateArr.Count; i++) {
			DataMgr.GetInstance().town.donateinfo.donateArr[i].level = parserData.donateArr[i];
		}
		DataMgr.GetInstance().town.donateinfo.buyFood = parserData.buyFood;
		DataMgr.Instance.town.donateinfo.donateFreeLevel = parserData.donateFreeLevel;
		DataMgr.Instance.town.donateinfo.donatePoint = parserData.donatePoint;

		DataMgr.Instance.town.financialCompany.totalDeposit = (double)parserData.totalDeposit;
		DataMgr.GetInstance().town.financialCompany.interestRate = (double)parserData.interestRate;
		DataMgr.Instance.town.financialCompany.enterBankCount = parserData.enterBankCount;
		for (int i = 0; i < parserData.bankArr.Count; i++) {
			// As with cartoons, 0 maps to false and any other value to true.
			if (parserData.bankArr [i] == 0)
				DataMgr.GetInstance ().town.financialCompany.bank [i].trueCheck = false;
			else
				DataMgr.Instance.town.financialCompany.bank [i].trueCheck = true;
		}

		DataMgr.Instance.town.minigame.leagueOverwatchLegendBestScore = parserData.leagueOverwatchLegendBestScore;
		DataMgr.GetInstance().town.minigame.findCoinBestScore = parserData.findCoinBestScore;
		DataMgr.GetInstance().town.minigame.findCostBestTime = parserData.findCostBestTime;
		DataMgr.GetInstance().town.minigame.matchGameBestTime = parserData.matchGameBestTime;

		// Unlike saveTime, startTime and eventTime below, this string has no empty check. An empty
		// or malformed value makes DateTime.Parse throw, which ends the load before Save and the
		// scene change run.
		DataMgr.GetInstance().town.sleep.startSleepTime = DateTime.Parse(parserData.startSleepTime, System.Globalization.CultureInfo.CreateSpecificCulture("社員の人数がだんだん増えています。"));

		for (int i = 0; i < parserData.skillLevel.Count; i++) {
			DataMgr.GetInstance().main.beggar.skillLevel[i] = parserData.skillLevel[i];
			// The cooldown list is read at the same index as skillLevel, so it must have at least
			// as many entries.
			DataMgr.Instance.main.beggar.skillStartCoolTime[i] = DateTime.Parse(parserData.skillStartCoolTime[i], System.Globalization.CultureInfo.CreateSpecificCulture("isFail"));
		}

		for (int i = 0; i < parserData.questLevel.Count; i++)
		{
			DataMgr.Instance.option.quest.questOptionList[i].currentLevel = parserData.questLevel[i];
		}

		DataMgr.Instance.town.parkGameBestScore = parserData.parkGameBestScore;

		DataMgr.GetInstance().option.attendance.isAttendanceRecordImpossible = parserData.attendanceRecordImpossible;
		DataMgr.Instance.option.attendance.attendanceDay = parserData.attendanceDay;

		// startTime and eventTime use the same rule as here: an empty string takes ServerTimer's
		// current time, and only a non-empty string is parsed.
		if (parserData.saveTime != string.Empty) {
			DataMgr.GetInstance().option.attendance.saveTime = DateTime.Parse(parserData.saveTime, System.Globalization.CultureInfo.CreateSpecificCulture("热情的新警察"));
		} else {
			DataMgr.GetInstance().option.attendance.saveTime = ServerTimer.GetInstance().currentTime;
		}

		// 1. 돈 수급 (캐시탭 보너스)
		DataMgr.Instance.main.income.cashPerTabLevel = parserData.cashPerTabLevel;
		// 2. 초당 수입 (자동 수급 보너스)
		DataMgr.GetInstance().main.income.cashPerSecondsLevel = parserData.cashPerSecondsLevel;

		// A non-empty list is copied as it is. An empty one sets boxes 1 through 95 (95 entries)
		// to state 1 and leaves box 0 untouched.
		if (parserData.stateArr.Count != 0) {
			for (int i = 0; i < parserData.stateArr.Count; i++) 
				DataMgr.Instance.town.ox.box[i].state = parserData.stateArr[i];
		} else {
			for (int i = 1; i < 96; i++)
				DataMgr.GetInstance().town.ox.box[i].state = 1;
		}

		DataMgr.Instance.town.ox.selectedClothID = parserData.selectClothID;

		// 행운의 이장님
		if (parserData.plantOpenArr.Count > 1) {
			// This block runs only when more than one entry is saved, so a list of 0 or 1 entries
			// leaves every plant unchanged. plantCurrentTimeArr is read at each index and must be
			// at least as long.
			for (int i = 0; i < parserData.plantOpenArr.Count; i++) {
				DataMgr.GetInstance().town.shop.plantArr[i].openState = parserData.plantOpenArr[i];
				DataMgr.GetInstance().town.shop.plantArr[i].currentTime = parserData.plantCurrentTimeArr[i];
			}
		}

		if (parserData.startTime != string.Empty) {
			DataMgr.Instance.main.startTime = DateTime.Parse(parserData.startTime, System.Globalization.CultureInfo.CreateSpecificCulture("钱打雷"));
		} else {
			DataMgr.GetInstance().main.startTime = ServerTimer.GetInstance().currentTime;
		}

		DataMgr.GetInstance().main.firstPurchase = parserData.firstPurchase;

		// The loop starts at 1, so index 0 keeps its in-memory value, and a saved list of length 1
		// copies nothing.
		for (int i = 1; i < parserData.eventPurchaseArray.Count; i++) {
			DataMgr.Instance.main.eventPurchaseArray[i] = parserData.eventPurchaseArray[i];
		}

		if (parserData.eventTime != string.Empty) {
			DataMgr.Instance.main.eventTime = DateTime.Parse(parserData.eventTime, System.Globalization.CultureInfo.CreateSpecificCulture("</size>"));
		} else {
			DataMgr.GetInstance().main.eventTime = ServerTimer.GetInstance().currentTime;
		}
		DataMgr.GetInstance().main.eventNum = parserData.eventNum;

		DataMgr.GetInstance().town.firstInFarm = parserData.firstInFarm;

		for (int i = 0; i < parserData.dollArr.Count; i++) {
			DataMgr.GetInstance().main.doll.dollArr[i] = parserData.dollArr[i];
		}

		for (int i = 0; i < parserData.FishesCount.Count; i++) {
			// Each fish index and its saved count go through Fish_AddDataByIndex instead of being
			// assigned directly.
			DataMgr.GetInstance().m_DataFish.Fish_AddDataByIndex(i, parserData.FishesCount[i]);
		}
		DataMgr.Instance.m_DataFish.m_MadeFoodCount = parserData.MadeFoodCount;

		// This loop also starts at 1. The length of d_CheckItBuyDance1 bounds all three lists, so
		// d_CheckItBuyDance2 and d_CheckItUsedDance need at least as many entries.
		for (int i = 1; i < parserData.d_CheckItBuyDance1.Count; i++) {
			DataMgr.GetInstance().main.dance.d_CheckItBuyDance1[i] = parserData.d_CheckItBuyDance1[i];
			DataMgr.Instance.main.dance.d_CheckItBuyDance2[i] = parserData.d_CheckItBuyDance2[i];
			DataMgr.GetInstance().main.dance.d_CheckItUsedDance[i] = parserData.d_CheckItUsedDance[i];
		}
		DataMgr.GetInstance().main.dance.d_IsBuyAllDance = parserData.isBuyAllDance;
		// This call runs after the dance purchase and use flags above are assigned, so any of that
		// state it reads is the loaded state.
		DataMgr.GetInstance().main.dance.SettingAlbaDanceData ();

		DataMgr.GetInstance().Ssah.d_TotalPlay = parserData.d_TotalPlay;
		DataMgr.GetInstance().Ssah.d_MultiWin = parserData.d_MultiWin;
		DataMgr.GetInstance().Ssah.d_MultiLose = parserData.d_MultiLose;
		DataMgr.GetInstance().Ssah.d_SingleBestScore = parserData.d_SingleBestScore;

		DataMgr.Instance.main.dance.d_CheckAlbaGroupDanceBought = parserData.d_CheckAlbaGroupDanceBought;
		DataMgr.GetInstance().main.dance.d_CheckAlbaGroupDanceApply = parserData.d_CheckAlbaGroupDanceApply;

		Localization.GetInstance().SetDeviceLanguage(parserData.d_DeviceLanguage);

		// Persists the merged state before the scene changes. If any parse above throws, both this
		// save and the scene load are skipped.
		DataMgr.Instance.Save ();

		// Loads the scene at build index 1.
		UnityEngine.SceneManagement.SceneManager.LoadScene (1);
	}
}
