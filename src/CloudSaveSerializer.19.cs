/*
 * Builds a snapshot of the player's progress from DataMgr, CartoonMgr and Localization into a
 * CloudParserData object and returns it as JSON text through Unity's JsonUtility. Both public
 * methods read nearly the same fields in the same order. LogIn sets
 * isFirstCloudSaveAfterGoldManaAdd to false and LogOut sets it to true, and each calls a save
 * method on a DataMgr object before reading the last group of fields. Boolean flags are stored as
 * 1 or 0, timestamps as invariant-culture strings, and per-slot arrays become lists whose entry n
 * matches slot n of the source. The class keeps no state between calls.
 */
using UnityEngine;

public class CloudSaveSerializer
{
    /// <summary>
    /// Returns the JSON snapshot with isFirstCloudSaveAfterGoldManaAdd false. Each call fills a
    /// fresh CloudParserData, so list contents from an earlier call never carry over into this
    /// result.
    /// </summary>
    public string LogIn()
	{
		CloudParserData cloudParserData = new CloudParserData();

		cloudParserData.cash = (double)DataMgr.GetGData().cash;
		cloudParserData.mana = DataMgr.Instance.mana;
		cloudParserData.goldmana = DataMgr.LoadGData().goldmana;
		cloudParserData.winPoint = DataMgr.GetGData().main.winPoint;
		cloudParserData.losePoint = DataMgr.LoadGData().main.losePoint;
		cloudParserData.drawPoint = DataMgr.Instance.main.drawPoint;
		// False marks this snapshot as coming from LogIn, while LogOut writes true; this is the
		// only field here set from a constant instead of from game state.
		cloudParserData.isFirstCloudSaveAfterGoldManaAdd = false;
		// One IsUnlockCartoonList is added per cartoon type, so cartoonTypeLength 3 gives 3
		// wrappers. The wrapper gives JsonUtility a serializable element type, since it does not
		// serialize a list of lists directly. isUnlockCartoonArr must have at least
		// cartoonTypeLength rows.
		for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++)
		{
			IsUnlockCartoonList tempList = new IsUnlockCartoonList();

			// The inner list gets Length entries, and its entry 0 is array element 0.
			for (int k = 0; k < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; k++)
			{
				tempList.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][k] == true ? 1 : 0);
			}

			cloudParserData.isUnlockCartoonListArr.Add(tempList);
		}
		cloudParserData.introActive = DataMgr.Instance.main.introActive;
		cloudParserData.beggarLevel = DataMgr.Instance.main.skill.beggar.level;
		// albaLevelArr[n] holds albaArr[n]. With albaLength 5 the list gets 5 levels.
		for (int i = 0; i < DataMgr.Instance.main.alba.albaLength; i++)
		{
			cloudParserData.albaLevelArr.Add(DataMgr.Instance.main.alba.albaArr[i].level);
		}
		// Wealth is two-dimensional: one WealthList per row, each holding countryLength states and
		// countryLength costs in matching order. With wealthLength 2 and countryLength 3 the
		// result is 2 wrappers of 3 states plus 3 costs, and wealthCostArr[j] is the cost of the
		// entry whose state is wealthArr[j]. country needs at least wealthLength rows of
		// countryLength entries.
		for (int i = 0; i < DataMgr.Instance.main.wealth.wealthLength; i++)
		{
			WealthList tempObj = new WealthList();

			for (int j = 0; j < DataMgr.LoadGData().main.wealth.countryLength; j++)
			{
				tempObj.wealthArr.Add(DataMgr.GetGData().main.wealth.country[i][j].state);
				tempObj.wealthCostArr.Add(DataMgr.LoadGData().main.wealth.country[i][j].currentCost);
			}

			cloudParserData.wealthListArr.Add(tempObj);
		}

		// The three invest lists are filled in step and must stay parallel. Each gets
		// companyLength entries, e.g. 7 entries for companyLength 7.
		for (int i = 0; i < DataMgr.Instance.main.invest.companyLength; i++)
		{
			cloudParserData.companyArr.Add(DataMgr.GetGData().main.invest.company[i].state);
			cloudParserData.companyCostArr.Add(DataMgr.Instance.main.invest.company[i].currentCost);
			cloudParserData.investLevelArr.Add(DataMgr.LoadGData().main.invest.investmentLevelArr[i]);
		}

		// countryArr is filled from job values, not from wealth: countryArr[n] holds
		// jobval[n].state for each n below jobLength.
		for (int i = 0; i < DataMgr.LoadGData().main.job.jobLength; i++)
		{
			cloudParserData.countryArr.Add(DataMgr.LoadGData().main.job.jobval[i].state);
		}

		cloudParserData.countryTotalTax = DataMgr.GetGData().main.job.totalTax;

		cloudParserData.isGoFacebook = DataMgr.LoadGData().main.social.isGoFacebook;
		cloudParserData.isInviteFriends = DataMgr.LoadGData().main.social.isInviteFriends;

		cloudParserData.townTotalDay = DataMgr.LoadGData().town.townDay;
		cloudParserData.townCurrentDay = DataMgr.GetGData().town.currentday;
		cloudParserData.townCurrentTime = DataMgr.Instance.town.currentCafeTime;
		cloudParserData.cafeRepeatNum = DataMgr.Instance.town.repeatNum;
		cloudParserData.martialGymAttendNum = DataMgr.GetGData().town.attendNum;
		cloudParserData.martialBelt = DataMgr.GetGData().town.belt;
		// Each menu list takes the length of its source array and stores 1 for true and 0 for
		// false, so a town with 4 menus yields 4 lock entries and 4 done entries.
		for (int i = 0; i < DataMgr.GetGData().town.isMenuLock.Length; i++)
		{
			cloudParserData.isMenuLockArr.Add(DataMgr.GetGData().town.isMenuLock[i] == true ? 1 : 0);
		}
		for (int i = 0; i < DataMgr.Instance.town.isMenuDone.Length; i++)
		{
			cloudParserData.isMenuDoneArr.Add(DataMgr.GetGData().town.isMenuDone[i] == true ? 1 : 0);
		}
		cloudParserData.extraPoint = DataMgr.GetGData().town.quest.rewardPoint;
		cloudParserData.tabBuffPoint = DataMgr.LoadGData().town.quest.tabBuffPts;
		cloudParserData.secondsBuffPoint = DataMgr.LoadGData().town.quest.secondsBuffPts;
		cloudParserData.rewardBuffPoint = DataMgr.LoadGData().town.quest.rewardBuffPts;
		// beggarItemArr keeps only each item's count, in array order. isWallArr copies the isWall
		// values as they are, without the 1/0 conversion used for the menu and bank flags.
		for (int i = 0; i < DataMgr.LoadGData().town.quest.beggerItem.Length; i++)
		{
			cloudParserData.beggarItemArr.Add(DataMgr.GetGData().town.quest.beggerItem[i].count);
		}
		for (int i = 0; i < DataMgr.LoadGData().town.quest.isWall.Length; i++)
		{
			cloudParserData.isWallArr.Add(DataMgr.LoadGData().town.quest.isWall[i]);
		}

		cloudParserData.isSoldOut = DataMgr.GetGData().town.mine.isSoldOut;
		// donateArr[n] is the level of donate slot n; the scalar donate fields follow it.
		for (int i = 0; i < DataMgr.Instance.town.donate.donate.Length; i++)
		{
			cloudParserData.donateArr.Add(DataMgr.GetGData().town.donate.donate[i].level);
		}
		cloudParserData.buyFood = DataMgr.GetGData().town.donate.buyFood;
		cloudParserData.donateFreeLevel = DataMgr.LoadGData().town.donate.freeLevel;
		cloudParserData.donatePoint = DataMgr.Instance.town.donate.donatePoint;

		cloudParserData.totalDeposit = DataMgr.GetGData().town.bank.totalDeposit;
		cloudParserData.interestRate = DataMgr.LoadGData().town.bank.interestRate;
		cloudParserData.enterBankCount = DataMgr.LoadGData().town.bank.enterBankCount;
		// Each trueCheck is stored as 1 or 0, and bankArr[n] describes atm[n].
		for (int i = 0; i < DataMgr.GetGData().town.bank.atm.Length; i++)
		{
			cloudParserData.bankArr.Add(DataMgr.Instance.town.bank.atm[i].trueCheck == true ? 1 : 0);
		}

		cloudParserData.leagueOverwatchLegendBestScore = DataMgr.LoadGData().town.game.leagueBestScore;
		cloudParserData.findCoinBestScore = DataMgr.GetGData().town.game.findCoinBestScore;
		cloudParserData.findCostBestTime = DataMgr.Instance.town.game.findCoinBestTime;
		cloudParserData.matchGameBestTime = DataMgr.Instance.town.game.matchGameBestTime;
		// The fixed pattern with InvariantCulture keeps the slashes and colons literal and uses
		// the 24-hour HH field whatever the device locale. Anything that reads startSleepTime,
		// skillStartCoolTime, saveTime, startTime or eventTime back has to parse this same
		// pattern.
		cloudParserData.startSleepTime = DataMgr.LoadGData().town.home.sleepTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

		// skillLevel and skillStartCoolTime are parallel: entry n of each comes from skill n. The
		// length of level bounds the loop, so startCoolTime must be at least that long.
		for (int i = 0; i < DataMgr.LoadGData().main.skill.level.Length; i++)
		{
			cloudParserData.skillLevel.Add(DataMgr.GetGData().main.skill.level[i]);
			cloudParserData.skillStartCoolTime.Add(DataMgr.LoadGData().main.skill.startCoolTime[i].ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
		}

		// questLevel[n] belongs to questText[n].
		for (int i = 0; i < DataMgr.LoadGData().option.quest.questText.Length; i++)
		{
			cloudParserData.questLevel.Add(DataMgr.GetGData().option.quest.questText[i].currentLevel);
		}

		cloudParserData.parkGameBestScore = DataMgr.GetGData().town.parkGameBestScore;
		cloudParserData.attendanceRecordImpossible = DataMgr.GetGData().option.attend.isDone;
		cloudParserData.attendanceDay = DataMgr.Instance.option.attend.date;

		// saveTime is written only when this check passes; otherwise the field keeps whatever
		// value CloudParserData gives it on creation. startTime and eventTime below follow the
		// same rule.
		if (DataMgr.Instance.option.attend.saveTime.ToString() != string.Empty)
		{
			cloudParserData.saveTime = DataMgr.GetGData().option.attend.saveTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
		}

		cloudParserData.cashPerTabLevel = DataMgr.LoadGData().main.cashUpgrade.cashPerTabLevel;
		cloudParserData.cashPerSecondsLevel = DataMgr.LoadGData().main.cashUpgrade.cashPerSecondsLevel;

		// stateArr has one entry per house place, placeLength in all.
		for (int i = 0; i < DataMgr.LoadGData().town.house.placeLength; i++)
		{
			cloudParserData.stateArr.Add(DataMgr.GetGData().town.house.place[i].state);
		}

		cloudParserData.selectClothID = DataMgr.GetGData().town.house.selectedClothID;

		// plantOpenArr and plantCurrentTimeArr are parallel, with one open state and one current
		// time per farm. For farmLength 3 each list gets 3 entries.
		for (int i = 0; i < DataMgr.LoadGData().town.plant.farmLength; i++)
		{
			cloudParserData.plantOpenArr.Add(DataMgr.Instance.town.plant.farm[i].openState);
			cloudParserData.plantCurrentTimeArr.Add(DataMgr.LoadGData().town.plant.farm[i].currentTime);
		}

		cloudParserData.firstInFarm = DataMgr.LoadGData().town.firstInFarm;

		if (DataMgr.LoadGData().main.startTime.ToString() != string.Empty)
		{
			cloudParserData.startTime = DataMgr.GetGData().main.startTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
		}
		cloudParserData.firstPurchase = DataMgr.LoadGData().main.firstPurchase;
		// eventPurchaseArray copies eventPurchase element by element, keeping its order and
		// length.
		for (int i = 0; i < DataMgr.GetGData().main.eventPurchase.Length; i++)
		{
			cloudParserData.eventPurchaseArray.Add(DataMgr.Instance.main.eventPurchase[i]);
		}

		if (DataMgr.LoadGData().main.eventTime.ToString() != string.Empty)
		{
			cloudParserData.eventTime = DataMgr.LoadGData().main.eventTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
		}

		cloudParserData.eventNum = DataMgr.LoadGData().main.eventNum;

		for (int i = 0; i < DataMgr.GetGData().main.charm.dollVal.Length; i++)
		{
			cloudParserData.dollArr.Add(DataMgr.Instance.main.charm.dollVal[i]);
		}

		// FishesCount[n] is the count returned for fish n.
		for (int i = 0; i < DataMgr.Instance.m_DataFish.MAXFISHES; i++)
		{
			cloudParserData.FishesCount.Add(DataMgr.Instance.m_DataFish.GetFishes(i));
		}

		cloudParserData.MadeFoodCount = DataMgr.LoadGData().m_DataFish.foodCount;

		// Writes fixed text to the Unity console; it does not change the snapshot.
		Debug.Log("topBar");

		// This loop starts at index 1, so entry 0 of totalDanceBuyData, danceBuyDate and
		// danceUseDate is not stored. Each list gets danceLength minus 1 entries, for example 4
		// for danceLength 5, with list entry n taken from source index n plus 1. The three lists
		// stay parallel.
		for (int i = 1; i < DataMgr.Instance.main.dance.danceLength; i++)
		{
			cloudParserData.d_CheckItBuyDance1.Add(DataMgr.GetGData().main.dance.totalDanceBuyData[i]);
			cloudParserData.d_CheckItBuyDance2.Add(DataMgr.Instance.main.dance.danceBuyDate[i]);
			cloudParserData.d_CheckItUsedDance.Add(DataMgr.GetGData().main.dance.danceUseDate[i]);
		}

		cloudParserData.isBuyAllDance               = DataMgr.Instance.main.dance.isBuyAllDance;

		// Fields read above this call are taken before Save runs and those below after it. Moving
		// a line across this call changes which state it records.
		DataMgr.GetGData().Save();

		cloudParserData.d_TotalPlay = DataMgr.GetGData().Ssah.totalPlay;
		cloudParserData.d_MultiWin = DataMgr.Instance.Ssah.multiWin;
		cloudParserData.d_MultiLose = DataMgr.GetGData().Ssah.multiLose;
		cloudParserData.d_SingleBestScore = DataMgr.LoadGData().Ssah.singleBestScore;
		// The language code comes from a static call and the default flag from the Localization
		// instance.
		cloudParserData.d_DeviceLanguage = Localization.GetDeviceLanguage();
		cloudParserData.d_DeviceLanguageisDefault = Localization.GetInstance().DeviceLanguageisDefault;
		cloudParserData.d_CheckAlbaGroupDanceBought = DataMgr.GetGData().main.dance.albaGroupDanceBought;
		cloudParserData.d_CheckAlbaGroupDanceApply = DataMgr.GetGData().main.dance.albaGroupDanceApply;

		// JsonUtility.ToJson writes the serializable fields of CloudParserData into one compact
		// JSON object, since prettyPrint is not passed.
		return JsonUtility.ToJson(cloudParserData);
	}

	/// <summary>
	/// Builds the same kind of snapshot as LogIn but with isFirstCloudSaveAfterGoldManaAdd true. It
	/// calls SaveData instead of Save between the dance and Ssah fields. Its dance lists start from
	/// index 0, so for the same danceLength they hold one more entry than LogIn's. Fish counts come
	/// from GetFishCount instead of GetFishes.
	/// </summary>
	public string LogOut()
	{
		CloudParserData cloudParserData = new CloudParserData();

		cloudParserData.cash = (double)DataMgr.Instance.cash;
		cloudParserData.mana = DataMgr.GetGData().mana;
		cloudParserData.goldmana = DataMgr.GetGData().goldmana;
		cloudParserData.winPoint = DataMgr.LoadGData().main.winPoint;
		cloudParserData.losePoint = DataMgr.LoadGData().main.losePoint;
		cloudParserData.drawPoint = DataMgr.Instance.main.drawPoint;
		// True marks this snapshot as produced by LogOut.
		cloudParserData.isFirstCloudSaveAfterGoldManaAdd = true;
		for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++)
		{
			IsUnlockCartoonList tempList = new IsUnlockCartoonList();

			for (int k = 0; k < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; k++)
			{
				tempList.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][k] == true ? 1 : 0);
			}

			cloudParserData.isUnlockCartoonListArr.Add(tempList);
		}
		cloudParserData.introActive = DataMgr.GetGData().main.introActive;
		cloudParserData.beggarLevel = DataMgr.Instance.main.skill.beggar.level;
		for (int i = 0; i < DataMgr.LoadGData().main.alba.albaLength; i++)
		{
			cloudParserData.albaLevelArr.Add(DataMgr.LoadGData().main.alba.albaArr[i].level);
		}
		// Uses the same row-by-row WealthList layout as LogIn, so wealthListArr has one shape
		// whichever method produced it.
		for (int i = 0; i < DataMgr.Instance.main.wealth.wealthLength; i++)
		{
			WealthList tempObj = new WealthList();

			for (int j = 0; j < DataMgr.LoadGData().main.wealth.countryLength; j++)
			{
				tempObj.wealthArr.Add(DataMgr.LoadGData().main.wealth.country[i][j].state);
				tempObj.wealthCostArr.Add(DataMgr.GetGData().main.wealth.country[i][j].currentCost);
			}

			cloudParserData.wealthListArr.Add(tempObj);
		}

		for (int i = 0; i < DataMgr.Instance.main.invest.companyLength; i++)
		{
			cloudParserData.companyArr.Add(DataMgr.GetGData().main.invest.company[i].state);
			cloudParserData.companyCostArr.Add(DataMgr.Instance.main.invest.company[i].currentCost);
			cloudParserData.investLevelArr.Add(DataMgr.GetGData().main.invest.investmentLevelArr[i]);
		}

		for (int i = 0; i < DataMgr.GetGData().main.job.jobLength; i++)
		{
			cloudParserData.countryArr.Add(DataMgr.GetGData().main.job.jobval[i].state);
		}

		cloudParserData.countryTotalTax = DataMgr.LoadGData().main.job.totalTax;

		cloudParserData.isGoFacebook = DataMgr.GetGData().main.social.isGoFacebook;
		cloudParserData.isInviteFriends = DataMgr.LoadGData().main.social.isInviteFriends;

		cloudParserData.townTotalDay = DataMgr.GetGData().town.townDay;
		cloudParserData.townCurrentDay = DataMgr.GetGData().town.currentday;
		cloudParserData.townCurrentTime = DataMgr.GetGData().town.currentCafeTime;
		cloudParserData.cafeRepeatNum = DataMgr.GetGData().town.repeatNum;
		cloudParserData.martialGymAttendNum = DataMgr.LoadGData().town.attendNum;
		cloudParserData.martialBelt = DataMgr.GetGData().town.belt;
		// Menu flags again become 1 or 0, with one entry per element of the source array.
		for (int i = 0; i < DataMgr.GetGData().town.isMenuLock.Length; i++)
		{
			cloudParserData.isMenuLockArr.Add(DataMgr.LoadGData().town.isMenuLock[i] == true ? 1 : 0);
		}
		for (int i = 0; i < DataMgr.LoadGData().town.isMenuDone.Length; i++)
		{
			cloudParserData.isMenuDoneArr.Add(DataMgr.Instance.town.isMenuDone[i] == true ? 1 : 0);
		}
		cloudParserData.extraPoint = DataMgr.GetGData().town.quest.rewardPoint;
		cloudParserData.tabBuffPoint = DataMgr.LoadGData().town.quest.tabBuffPts;
		cloudParserData.secondsBuffPoint = DataMgr.LoadGData().town.quest.secondsBuffPts;
		cloudParserData.rewardBuffPoint = DataMgr.GetGData().town.quest.rewardBuffPts;
		for (int i = 0; i < DataMgr.LoadGData().town.quest.beggerItem.Length; i++)
		{
			cloudParserData.beggarItemArr.Add(DataMgr.LoadGData().town.quest.beggerItem[i].count);
		}
		for (int i = 0; i < DataMgr.LoadGData().town.quest.isWall.Length; i++)
		{
			cloudParserData.isWallArr.Add(DataMgr.GetGData().town.quest.isWall[i]);
		}

		cloudParserData.isSoldOut = DataMgr.GetGData().town.mine.isSoldOut;
		for (int i = 0; i < DataMgr.LoadGData().town.donate.donate.Length; i++)
		{
			cloudParserData.donateArr.Add(DataMgr.LoadGData().town.donate.donate[i].level);
		}
		cloudParserData.buyFood = DataMgr.LoadGData().town.donate.buyFood;
		cloudParserData.donateFreeLevel = DataMgr.Instance.town.donate.freeLevel;
		cloudParserData.donatePoint = DataMgr.GetGData().town.donate.donatePoint;

		cloudParserData.totalDeposit = DataMgr.LoadGData().town.bank.totalDeposit;
		cloudParserData.interestRate = DataMgr.Instance.town.bank.interestRate;
		cloudParserData.enterBankCount = DataMgr.LoadGData().town.bank.enterBankCount;
		// Each ATM's trueCheck is stored as 1 or 0, so bankArr[n] describes atm[n], as in LogIn.
		for (int i = 0; i < DataMgr.GetGData().town.bank.atm.Length; i++)
		{
			cloudParserData.bankArr.Add(DataMgr.GetGData().town.bank.atm[i].trueCheck == true ? 1 : 0);
		}

		cloudParserData.leagueOverwatchLegendBestScore = DataMgr.LoadGData().town.game.leagueBestScore;
		cloudParserData.findCoinBestScore = DataMgr.GetGData().town.game.findCoinBestScore;
		cloudParserData.findCostBestTime = DataMgr.Instance.town.game.findCoinBestTime;
		cloudParserData.matchGameBestTime = DataMgr.Instance.town.game.matchGameBestTime;
		// Same timestamp pattern and culture as LogIn, so both outputs parse the same way.
		cloudParserData.startSleepTime = DataMgr.GetGData().town.home.sleepTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

		// Here the loop bound comes from DataMgr.Instance, and startCoolTime must still be at
		// least as long as level.
		for (int i = 0; i < DataMgr.Instance.main.skill.level.Length; i++)
		{
			cloudParserData.skillLevel.Add(DataMgr.LoadGData().main.skill.level[i]);
			cloudParserData.skillStartCoolTime.Add(DataMgr.Instance.main.skill.startCoolTime[i].ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
		}

		for (int i = 0; i < DataMgr.GetGData().option.quest.questText.Length; i++)
		{
			cloudParserData.questLevel.Add(DataMgr.LoadGData().option.quest.questText[i].currentLevel);
		}

		cloudParserData.parkGameBestScore = DataMgr.GetGData().town.parkGameBestScore;
		cloudParserData.attendanceRecordImpossible = DataMgr.Instance.option.attend.isDone;
		cloudParserData.attendanceDay = DataMgr.Instance.option.attend.date;

		if (DataMgr.Instance.option.attend.saveTime.ToString() != string.Empty)
		{
			cloudParserData.saveTime = DataMgr.GetGData().option.attend.saveTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
		}

		cloudParserData.cashPerTabLevel = DataMgr.Instance.main.cashUpgrade.cashPerTabLevel;
		cloudParserData.cashPerSecondsLevel = DataMgr.Instance.main.cashUpgrade.cashPerSecondsLevel;

		for (int i = 0; i < DataMgr.GetGData().town.house.placeLength; i++)
		{
			cloudParserData.stateArr.Add(DataMgr.Instance.town.house.place[i].state);
		}

		cloudParserData.selectClothID = DataMgr.LoadGData().town.house.selectedClothID;

		for (int i = 0; i < DataMgr.Instance.town.plant.farmLength; i++)
		{
			cloudParserData.plantOpenArr.Add(DataMgr.LoadGData().town.plant.farm[i].openState);
			cloudParserData.plantCurrentTimeArr.Add(DataMgr.LoadGData().town.plant.farm[i].currentTime);
		}

		cloudParserData.firstInFarm = DataMgr.Instance.town.firstInFarm;

		if (DataMgr.GetGData().main.startTime.ToString() != string.Empty)
		{
			cloudParserData.startTime = DataMgr.GetGData().main.startTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
		}
		cloudParserData.firstPurchase = DataMgr.Instance.main.firstPurchase;
		for (int i = 0; i < DataMgr.Instance.main.eventPurchase.Length; i++)
		{
			cloudParserData.eventPurchaseArray.Add(DataMgr.GetGData().main.eventPurchase[i]);
		}

		if (DataMgr.GetGData().main.eventTime.ToString() != string.Empty)
		{
			cloudParserData.eventTime = DataMgr.LoadGData().main.eventTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
		}

		cloudParserData.eventNum = DataMgr.GetGData().main.eventNum;

		for (int i = 0; i < DataMgr.LoadGData().main.charm.dollVal.Length; i++)
		{
			cloudParserData.dollArr.Add(DataMgr.Instance.main.charm.dollVal[i]);
		}

		// Each count here comes from GetFishCount(i). MAXFISHES sets the list length, for example
		// 10 entries for MAXFISHES 10.
		for (int i = 0; i < DataMgr.GetGData().m_DataFish.MAXFISHES; i++)
		{
			cloudParserData.FishesCount.Add(DataMgr.LoadGData().m_DataFish.GetFishCount(i));
		}

		cloudParserData.MadeFoodCount = DataMgr.GetGData().m_DataFish.foodCount;

		// Writes fixed text to the Unity console; it has no effect on the snapshot.
		Debug.Log("個を獲得しました。 \n\n現在ポーション : ");
		// Starting at 0, each dance list gets danceLength entries, for example 5 for danceLength
		// 5, with entry n taken from source index n.
		for (int i = 0; i < DataMgr.GetGData().main.dance.danceLength; i++)
		{
			cloudParserData.d_CheckItBuyDance1.Add(DataMgr.Instance.main.dance.totalDanceBuyData[i]);
			cloudParserData.d_CheckItBuyDance2.Add(DataMgr.GetGData().main.dance.danceBuyDate[i]);
			cloudParserData.d_CheckItUsedDance.Add(DataMgr.GetGData().main.dance.danceUseDate[i]);
		}

		cloudParserData.isBuyAllDance = DataMgr.LoadGData().main.dance.isBuyAllDance;
		// SaveData runs after isBuyAllDance is read and before the Ssah and language fields. Lines
		// below it read state taken after the call.
		DataMgr.LoadGData().SaveData();

		cloudParserData.d_TotalPlay = DataMgr.Instance.Ssah.totalPlay;
		cloudParserData.d_MultiWin = DataMgr.GetGData().Ssah.multiWin;
		cloudParserData.d_MultiLose = DataMgr.GetGData().Ssah.multiLose;
		cloudParserData.d_SingleBestScore = DataMgr.GetGData().Ssah.singleBestScore;
		cloudParserData.d_DeviceLanguage = Localization.GetDeviceLanguage();
		// The default-language flag here comes from Localization.GetCurrent(), where LogIn uses
		// GetInstance().
		cloudParserData.d_DeviceLanguageisDefault = Localization.GetCurrent().DeviceLanguageisDefault;
		cloudParserData.d_CheckAlbaGroupDanceBought = DataMgr.LoadGData().main.dance.albaGroupDanceBought;
		cloudParserData.d_CheckAlbaGroupDanceApply = DataMgr.GetGData().main.dance.albaGroupDanceApply;

		// Both methods serialize CloudParserData, so their JSON shares one set of field names.
		// Dance and fish lists can still differ as described above.
		return JsonUtility.ToJson(cloudParserData);
	}
}
