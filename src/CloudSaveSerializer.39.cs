/*
 * Restores game state from a JSON cloud-save string. The single method parses the text into a
 * CloudParserData object, then copies its fields into the DataMgr singleton's sections (main,
 * town, option, Ssah, m_DataFish), CartoonMgr and Localization. Along the way it turns 0/1 integer
 * flags into booleans and date strings into DateTime values. Several lists and dates fall back to
 * defaults when they come back empty. It finishes by calling saveAllTypeData and then loading
 * scene index 1, so every assignment is done before the scene changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class CloudSaveSerializer {
//syncStart
	public void onSaveSyncData_temp(string data){
		CloudParserData dataParser = new CloudParserData ();
		// JsonUtility matches public fields by name, so any field absent from the JSON keeps its
		// default value in the parsed object.
		dataParser = JsonUtility.FromJson<CloudParserData> (data);
		DataMgr.Instance.cash = dataParser.cash;
		DataMgr.Instance.mana = dataParser.mana;
		DataMgr.Instance.main.score = dataParser.winPoint;
		DataMgr.Instance.main.helpbedPoint = dataParser.losePoint;
		DataMgr.Instance.main.drawpoint = dataParser.drawPoint;
		// When this flag is set, goldmana becomes 8 whatever value is stored in the save.
		if (dataParser.isFirstCloudSaveAfterGoldManaAdd) {
			DataMgr.Instance.goldmana = 8;
		}
		else {
			DataMgr.Instance.goldmana = dataParser.goldmana;
		}
		// Each target row must be at least as long as its stored row. Only the value 1 becomes
		// true; 0 or any other integer becomes false.
		for (int i = 0; i < dataParser.isUnlockCartoonListArr.Count; i++) {
			for (int j = 0; j < dataParser.isUnlockCartoonListArr [i].isUnlockCartoonArr.Count; j++) {
				if (dataParser.isUnlockCartoonListArr [i].isUnlockCartoonArr [j] == 1) {
					CartoonMgr.Instance.isUnlockCartoonArr [i] [j] = true;
				}
				else {
					CartoonMgr.Instance.isUnlockCartoonArr [i] [j] = false;
				}
			}
		}
		DataMgr.Instance.main.introActive = dataParser.introActive;
		DataMgr.Instance.main.clientMeta.beggar.level = dataParser.beggarLevel;
		for (int i = 0; i < dataParser.albaLevelArr.Count; i++) {
			DataMgr.Instance.main.albaTotal.albaArr [i].level = dataParser.albaLevelArr [i];
		}
		// Only a flag of 1 marks an investment as state 1 and restores its cost. Any other value
		// sets state 0 and leaves currentCost as it was.
		for (int i = 0; i < dataParser.wealthListArr.Count; i++) {
			for (int j = 0; j < dataParser.wealthListArr [i].wealthArr.Count; j++) {
				if (dataParser.wealthListArr [i].wealthArr [j] == 1) {
					DataMgr.Instance.main.investmenTotal.investmentArr [i] [j].state = 1;
					DataMgr.Instance.main.investmenTotal.investmentArr [i] [j].currentCost = dataParser.wealthListArr [i].wealthCostArr [j];
				}
				else {
					DataMgr.Instance.main.investmenTotal.investmentArr [i] [j].state = 0;
				}
			}
		}
		// For a flag of 1, the cost and invest level are both restored. Any other value is copied
		// into state as-is, so a stored 2 gives state 2, and the invest level is reset to 0.
		for (int i = 0; i < dataParser.companyArr.Count; i++) {
			if (dataParser.companyArr [i] == 1) {
				DataMgr.Instance.main.companyTotal.companyArr [i].state = 1;
				DataMgr.Instance.main.companyTotal.companyArr [i].currentCost = dataParser.companyCostArr [i];
				DataMgr.Instance.main.companyTotal.investLevelArr [i] = dataParser.investLevelArr [i];
			} else {
				DataMgr.Instance.main.companyTotal.companyArr [i].state = dataParser.companyArr [i];
				DataMgr.Instance.main.companyTotal.investLevelArr [i] = 0;
			}
		}
		for (int i = 0; i < dataParser.countryArr.Count; i++) {
			DataMgr.Instance.main.countryTotal.countryArr [i].state = dataParser.countryArr [i];
		}
		DataMgr.Instance.main.countryTotal.countryTotalTax = dataParser.countryTotalTax;
		DataMgr.Instance.main.community.isGoFacebook = dataParser.isGoFacebook;
		DataMgr.Instance.main.community.isInviteFriends = dataParser.isInviteFriends;
		DataMgr.Instance.town.townTotalDay = dataParser.townTotalDay;
		DataMgr.Instance.town.townCurrentDay = dataParser.townCurrentDay;
		DataMgr.Instance.town.townCurrentTime = dataParser.townCurrentTime;
		DataMgr.Instance.town.cafeRepeatNum = dataParser.cafeRepeatNum;
		DataMgr.Instance.town.martialGymAttendNum = dataParser.martialGymAttendNum;
		DataMgr.Instance.town.martialBelt = dataParser.martialBelt;
		// The mapping is inverted: a stored 1 means locked, so townTotalMenu[i] becomes false; 0
		// or any other value makes it true.
		for (int i = 0; i < dataParser.isMenuLockArr.Count; i++) {
			if (dataParser.isMenuLockArr [i] == 1) {
				DataMgr.Instance.town.townTotalMenu [i] = false;
			}
			else {
				DataMgr.Instance.town.townTotalMenu [i] = true;
			}
		}
		for (int i = 0; i < dataParser.isMenuDoneArr.Count; i++) {
			// Only 0 maps to false, so any nonzero value counts as done.
			if( dataParser.isMenuDoneArr[i] == 0) {
				DataMgr.Instance.town.townTodayMenuUpLockDone [i] = false;
			}
			else {
				DataMgr.Instance.town.townTodayMenuUpLockDone [i] = true;
			}
		}
		DataMgr.Instance.town.beggarBuffData.extraPoint = dataParser.extraPoint;
		DataMgr.Instance.town.beggarBuffData.tabBuffPoint = dataParser.tabBuffPoint;
		DataMgr.Instance.town.beggarBuffData.secondsBuffPoint = dataParser.secondsBuffPoint;
		DataMgr.Instance.town.beggarBuffData.rewardBuffPoint = dataParser.rewardBuffPoint;
		for (int i = 0; i < dataParser.beggarItemArr.Count; i++) {
			DataMgr.Instance.town.beggarBuffData.beggarItemArr [i].count = dataParser.beggarItemArr [i];
		}
		for (int i = 0; i < dataParser.isWallArr.Count; i++) {
			DataMgr.Instance.town.beggarBuffData.isWallArr [i] = dataParser.isWallArr [i];
		}
		DataMgr.Instance.town.cafeMenuSoldOut.isSoldOut = dataParser.isSoldOut;
		for (int i = 0; i < dataParser.donateArr.Count; i++) {
			DataMgr.Instance.town.donationData.donateArr [i].level = dataParser.donateArr [i];
		}
		DataMgr.Instance.town.donationData.buyFood = dataParser.buyFood;
		DataMgr.Instance.town.donationData.donateFreeLevel = dataParser.donateFreeLevel;
		DataMgr.Instance.town.donationData.donatePoint = dataParser.donatePoint;
		DataMgr.Instance.town.bankTutorial.totalDeposit = dataParser.totalDeposit;
		DataMgr.Instance.town.bankTutorial.interestRate = dataParser.interestRate;
		DataMgr.Instance.town.bankTutorial.enterBankCount = dataParser.enterBankCount;
		for (int i = 0; i < dataParser.bankArr.Count; i++) {
			// Only 1 becomes true; every other value sets trueCheck to false.
			if (dataParser.bankArr [i] == 1) {
				DataMgr.Instance.town.bankTutorial.bankResult [i].trueCheck = true;
			}
			else {
				DataMgr.Instance.town.bankTutorial.bankResult [i].trueCheck = false;
			}
		}
		DataMgr.Instance.town.miniGameData.leagueOverwatchLegendBestScore = dataParser.leagueOverwatchLegendBestScore;
		DataMgr.Instance.town.miniGameData.findCoinBestScore = dataParser.findCoinBestScore;
		DataMgr.Instance.town.miniGameData.findCostBestTime = dataParser.findCostBestTime;
		DataMgr.Instance.town.miniGameData.matchGameBestTime = dataParser.matchGameBestTime;
		// This string, like every date below, is parsed with the fixed "ko-KR" culture, so it must
		// be written in that culture's format. Unlike saveTime, startTime and eventTime, it is not
		// checked for emptiness first.
		DataMgr.Instance.town.morningPlay_temp.startSleepTime = DateTime.Parse (dataParser.startSleepTime, System.Globalization.CultureInfo.CreateSpecificCulture ("ko-KR"));
		// The loop count comes from skillLevel alone, so skillStartCoolTime must have at least as
		// many entries.
		for (int i = 0; i < dataParser.skillLevel.Count; i++) {
			DataMgr.Instance.main.clientMeta.skill_level [i] = dataParser.skillLevel [i];

			DataMgr.Instance.main.clientMeta.skill_start_cool_time [i] = DateTime.Parse (dataParser.skillStartCoolTime [i], System.Globalization.CultureInfo.CreateSpecificCulture ("ko-KR"));
		}
		for (int i = 0; i < dataParser.questLevel.Count; i++) {
			DataMgr.Instance.option.manageQuestData.questArr [i].currentLevel = dataParser.questLevel [i];
		}
		DataMgr.Instance.town.ParkGameBestScore = dataParser.parkGameBestScore;

		DataMgr.Instance.option.miniSmile.isRecordImpossible = dataParser.attendanceRecordImpossible;
		DataMgr.Instance.option.miniSmile.attendanceDay = dataParser.attendanceDay;
		// An empty string falls back to the server's current time instead of being parsed.
		if (dataParser.saveTime != string.Empty) {
			DataMgr.Instance.option.miniSmile.saveTime = DateTime.Parse (dataParser.saveTime, System.Globalization.CultureInfo.CreateSpecificCulture ("ko-KR"));
		}
		else {
			DataMgr.Instance.option.miniSmile.saveTime = ServerTimer.Instance.currentTime;
		}
		DataMgr.Instance.main.dataCocreTap.cashPerTabLevel = dataParser.cashPerTabLevel;
		DataMgr.Instance.main.dataCocreTap.cashPerSecondsLevel = dataParser.cashPerSecondsLevel;
		// With an empty list, entries 1 through 64 get state 1 and entry 0 keeps its existing
		// value.
		if (dataParser.stateArr.Count != 0) {
			for (int i = 0; i < dataParser.stateArr.Count; i++) {
				DataMgr.Instance.town.dataHumanCollector.humanData [i].state = dataParser.stateArr [i];
			}
		}
		else {
			for (int i = 1; i < 65; i++) {
				DataMgr.Instance.town.dataHumanCollector.humanData [i].state = 1;
			}
		}
		DataMgr.Instance.town.dataHumanCollector.setClothID = dataParser.selectClothID;
		// At least two entries are needed to restore plants, and plantCurrentTimeArr must be at
		// least as long. With 0 or 1 entries, the first eight plants are reset to openState 0 and
		// currentTime 1.
		if (dataParser.plantOpenArr.Count > 1) {
			for (int i = 0; i < dataParser.plantOpenArr.Count; i++) {
				DataMgr.Instance.town.plantCollector.plantDataArr [i].openState = dataParser.plantOpenArr [i];
				DataMgr.Instance.town.plantCollector.plantDataArr [i].currentTime = dataParser.plantCurrentTimeArr [i];
			}
		}
		else {
			for (int i = 0; i < 8; i++) {
				DataMgr.Instance.town.plantCollector.plantDataArr [i].openState = 0;
				DataMgr.Instance.town.plantCollector.plantDataArr [i].currentTime = 1;
			}
		}
		// Same empty-string rule as saveTime: an empty start time becomes the server's current
		// time.
		if (dataParser.startTime != string.Empty) {
			DataMgr.Instance.main.startTime = DateTime.Parse (dataParser.startTime, System.Globalization.CultureInfo.CreateSpecificCulture ("ko-KR"));
		}
		else {
			DataMgr.Instance.main.startTime = ServerTimer.Instance.currentTime;
		}
		DataMgr.Instance.main.firstPurchase = dataParser.firstPurchase;
		// Copying starts at index 1, so slot 0 of the local array keeps its current value.
		for (int i = 1; i < dataParser.eventPurchaseArray.Count; i++) {
			DataMgr.Instance.main.eventPurchaseArray [i] = dataParser.eventPurchaseArray [i];
		}
		// An empty event time also falls back to the server's current time.
		if (dataParser.eventTime != string.Empty) {
			DataMgr.Instance.main.eventTime = DateTime.Parse (dataParser.eventTime, System.Globalization.CultureInfo.CreateSpecificCulture ("ko-KR"));
		}
		else {
			DataMgr.Instance.main.eventTime = ServerTimer.Instance.currentTime;
		}
		DataMgr.Instance.main.eventNum = dataParser.eventNum;
		DataMgr.Instance.town.firstInFarm = dataParser.firstInFarm;
		for (int i = 0; i < dataParser.dollArr.Count; i++) {
			DataMgr.Instance.main.dollCreateTemp.dollCountArr [i] = dataParser.dollArr [i];
		}
		for (int i = 0; i < dataParser.FishesCount.Count; i++) {
			// Counts go through SetFishCount, not a direct array write, with the list index used
			// as the fish index.
			DataMgr.Instance.m_DataFish.SetFishCount (i, dataParser.FishesCount [i]);
		}
		DataMgr.Instance.m_DataFish.MadeFoodCount = dataParser.MadeFoodCount;
		// All three dance lists are indexed by the length of d_CheckItBuyDance1, so the other two
		// must be at least that long.
		for (int i = 0; i < dataParser.d_CheckItBuyDance1.Count; i++) {
			DataMgr.Instance.main.danceManager.checkItBuyDance1 [i] = dataParser.d_CheckItBuyDance1 [i];
			DataMgr.Instance.main.danceManager.checkItBuyDance2 [i] = dataParser.d_CheckItBuyDance2 [i];
			DataMgr.Instance.main.danceManager.checkItUsedDance [i] = dataParser.d_CheckItUsedDance [i];
		}
		DataMgr.Instance.main.danceManager.isBuyAllDance = dataParser.isBuyAllDance;
		// This call runs after the dance lists and isBuyAllDance have been assigned, so it sees
		// the restored values.
		DataMgr.Instance.main.danceManager.checkingNecessary ();
		DataMgr.Instance.Ssah.totalPlay = dataParser.d_TotalPlay;
		DataMgr.Instance.Ssah.multiWin = dataParser.d_MultiWin;
		DataMgr.Instance.Ssah.multipleLose = dataParser.d_MultiLose;
		DataMgr.Instance.Ssah.SingleBestScore = dataParser.d_SingleBestScore;
		DataMgr.Instance.main.danceManager.checkItBuyDanceAlbaGroup1 = dataParser.d_CheckAlbaGroupDanceBought;
		DataMgr.Instance.main.danceManager.checkItUsedDanceAlbaGroup = dataParser.d_CheckAlbaGroupDanceApply;
		// The language is restored from the cloud value before the data is saved and the scene is
		// reloaded.
		Localization.Instance.initLanguageFromCloud (dataParser.d_DeviceLanguage);
		// This is called once, after every field above has been assigned.
		DataMgr.Instance.saveAllTypeData ();
		// LoadScene in its default single mode unloads the current scene and opens build index 1.
		SceneManager.LoadScene (1);
	}
//syncEnd
}
