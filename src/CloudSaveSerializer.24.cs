/*
 * Builds a CloudParserData snapshot of the player's progress by reading fields from DataMgr,
 * CartoonMgr and Localization, and returns it as the JSON string from JsonUtility.ToJson.
 * Serialize is the only method and keeps no state of its own, so each call starts from a fresh
 * data object. Most booleans that go into lists are stored as 1 or 0. Jagged arrays are wrapped in
 * per-row list objects, and time values are stored as their ToString text. The method also
 * triggers DataMgr's local save part way through.
 */
using UnityEngine;

public class CloudSaveSerializer {
    public string Serialize() {
		var data = new CloudParserData();

		// Each value is cast to the type of its CloudParserData field: double for cash, cost and
		// money fields, and int for counts, levels and points.
		data.cash = (double)DataMgr.GetInstance().cash;
		data.mana = (int)DataMgr.GetInstance().mana;
		data.goldmana = (int)DataMgr.Instance.goldmana;
		data.winPoint = (int)DataMgr.Get().main.winPoint;
		data.losePoint = (int)DataMgr.GetInstance().main.losePoint;
		data.drawPoint = (int)DataMgr.GetInstance().main.drawPoint;
		// This flag is written as false in every snapshot built here, whatever its earlier value
		// was.
		data.isFirstCloudSaveAfterGoldManaAdd = false;

        // カートゥーン
        for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++) {
            // JsonUtility cannot serialize nested lists or jagged arrays, so each row becomes its
            // own IsUnlockCartoonList object holding a flat list.
            var newData = new IsUnlockCartoonList();
            // Saved element k holds source index k, 1 for unlocked and 0 for locked.
            for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; ++j) {
                newData.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][j] ? 1 : 0);
            }

            data.isUnlockCartoonListArr.Add(newData);
        }

        data.introActive = DataMgr.GetInstance().main.introActive;
		
		data.beggarLevel = (int)DataMgr.GetInstance().main.beggar.stat.level;

        // The albas array must hold at least albaCount entries; saved element i is the level of
        // alba i.
        for (int i = 0; i < DataMgr.GetInstance().main.alba.albaCount; i++) { 
			data.albaLevelArr.Add((int)DataMgr.GetInstance().main.alba.albas[i].level);
		}
        // Every type keeps all wealthItemCount items, from index 0.
        for (int i = 0; i < DataMgr.GetInstance().main.wealth.wealthTypeCount; i++) {
			
			// This uses the same row wrapper as the cartoons; within one WealthList, wealthArr and
			// wealthCostArr are parallel lists indexed by item.
			var newD = new WealthList();
            for (int j = 0; j < DataMgr.Instance.main.wealth.wealthItemCount; j++) {
				newD.wealthArr.Add((int)DataMgr.GetInstance().main.wealth.wealthItems[i][j].state);
				newD.wealthCostArr.Add((double)DataMgr.Get().main.wealth.wealthItems[i][j].currentCost);

            }

			data.wealthListArr.Add(newD);
        }

        // These are three parallel lists sharing index i, so investLevels must also have at least
        // companyCount entries.
        for (int i = 0; i < DataMgr.Get().main.company.companyCount; i++) {
			data.companyArr.Add((int)DataMgr.Get().main.company.companies[i].state);
			data.companyCostArr.Add((double)DataMgr.GetInstance().main.company.companies[i].currentCost);
			data.investLevelArr.Add((int)DataMgr.Instance.main.company.investLevels[i]);
        }
        for (int i = 0; i < DataMgr.Get().main.country.countryCount; i++) {
			data.countryArr.Add((int)DataMgr.Instance.main.country.countries[i].state);
        }

        data.countryTotalTax = (double)DataMgr.Instance.main.country.totalTax;
        data.isGoFacebook = DataMgr.Instance.main.social.isGoFacebook;
        data.isInviteFriends = DataMgr.Instance.main.social.isInviteFriends;

        data.townTotalDay = (int)DataMgr.GetInstance().town.totalDay;
        data.townCurrentDay = (int)DataMgr.Get().town.currentDay;
        data.townCurrentTime = (int)DataMgr.GetInstance().town.currentTime;
        data.cafeRepeatNum = (int)DataMgr.GetInstance().town.cafeRepeatNum;
        data.martialGymAttendNum = (int)DataMgr.Instance.town.martialGymAttendNum;
        data.martialBelt = (int)DataMgr.Instance.town.martialBelt;

        // The lock and done flags go into separate 1/0 lists, and each list is sized by its own
        // source array.
        for (int i = 0; i < DataMgr.GetInstance().town.isMenuLock.Length; i++) {
			data.isMenuLockArr.Add(DataMgr.Get().town.isMenuLock[i] ? 1 : 0);
        }
        for (int i = 0; i < DataMgr.GetInstance().town.isMenuDone.Length; i++) {
			data.isMenuDoneArr.Add(DataMgr.GetInstance().town.isMenuDone[i] ? 1 : 0);
        }

        data.extraPoint = (int)DataMgr.Instance.town.shop.extraPoint;
        data.tabBuffPoint = (int)DataMgr.Instance.town.shop.tabBuffPoint;
        data.secondsBuffPoint = (int)DataMgr.Instance.town.shop.secondsBuffPoint;
        data.rewardBuffPoint = (int)DataMgr.GetInstance().town.shop.rewardBuffPoint;
        for (int i = 0; i < DataMgr.Get().town.shop.items.Length; i++) {
			data.beggarItemArr.Add((int)DataMgr.Instance.town.shop.items[i].count);
        }
        for (int i = 0; i < DataMgr.Instance.town.shop.isWall.Length; i++) {
			// Unlike the menu flags, isWall values are added unchanged instead of being converted
			// to 1 or 0.
			data.isWallArr.Add(DataMgr.Get().town.shop.isWall[i]);
        }
		data.isSoldOut = DataMgr.GetInstance().town.store.isSoldOut;

        for (int i = 0; i < DataMgr.Get().town.donate.donates.Length; i++) {
			data.donateArr.Add((int)DataMgr.Instance.town.donate.donates[i].level);
        }
		data.buyFood = DataMgr.GetInstance().town.donate.buyFood;
		data.donateFreeLevel = (int)DataMgr.Instance.town.donate.freeLevel;
		data.donatePoint = (int)DataMgr.Get().town.donate.donatePoint;

		data.totalDeposit = (double)DataMgr.Instance.town.bank.totalDeposit;
		data.interestRate = (double)DataMgr.Instance.town.bank.interestRate;
		data.enterBankCount = (int)DataMgr.Instance.town.bank.enterCount;

        for (int i = 0; i < DataMgr.Instance.town.bank.bankItems.Length; i++) {
			data.bankArr.Add(DataMgr.GetInstance().town.bank.bankItems[i].trueCheck ? 1 : 0);
        }

        data.leagueOverwatchLegendBestScore = (int)DataMgr.Instance.town.miniGame.leagueOverwatchLegendBestScore;
        data.findCoinBestScore = (int)DataMgr.GetInstance().town.miniGame.findCoinBestScore;
        data.findCostBestTime = (int)DataMgr.GetInstance().town.miniGame.findCostBestTime;
		data.matchGameBestTime = (int)DataMgr.Get().town.miniGame.matchGameBestTime;
		// The sleep start is stored as ToString text, not as a number.
		data.startSleepTime = DataMgr.Get().town.sleep.startSleepTime.ToString();

		// skillStartCoolTimes is indexed using the length of skillLevels, so it must be at least
		// as long; the two saved lists stay parallel.
		for (int i = 0; i < DataMgr.GetInstance().main.beggar.skillLevels.Length; i++) { 
			data.skillLevel.Add((int)DataMgr.Instance.main.beggar.skillLevels[i]);
			data.skillStartCoolTime.Add(DataMgr.GetInstance().main.beggar.skillStartCoolTimes[i].ToString());
		}
		for (int i = 0; i < DataMgr.GetInstance().option.quest.quests.Length; i++) { 
			data.questLevel.Add((int)DataMgr.Instance.option.quest.quests[i].currentLevel);
		}

        data.parkGameBestScore = (float)DataMgr.GetInstance().town.parkGameBestScore;
        data.attendanceRecordImpossible = DataMgr.GetInstance().option.attendance.recordImpossible;
        data.attendanceDay = (int)DataMgr.GetInstance().option.attendance.day;
		// When ToString gives an empty string, saveTime is not assigned and keeps the initial
		// value from CloudParserData.
		if (DataMgr.Get().option.attendance.saveTime.ToString() != string.Empty)
			data.saveTime = DataMgr.Get().option.attendance.saveTime.ToString();
			
		data.cashPerTabLevel = (int)DataMgr.Instance.main.cashLevel.perTabLevel;
		data.cashPerSecondsLevel = (int)DataMgr.Instance.main.cashLevel.perSecondsLevel;

        for (int i = 0; i < DataMgr.Get().town.cloth.clothCount; i++) {
			data.stateArr.Add(DataMgr.Get().town.cloth.clothes[i].state);
        }
        data.selectClothID = DataMgr.Instance.town.cloth.selectClothID;

        for (int i = 0; i < DataMgr.Instance.town.farm.plantCount; i++) {
			data.plantOpenArr.Add((int)DataMgr.GetInstance().town.farm.plants[i].openState);
			data.plantCurrentTimeArr.Add((int)DataMgr.Get().town.farm.plants[i].currentTime);
        }
        data.firstInFarm = DataMgr.Get().town.firstInFarm;


        // This uses the same empty-string guard as saveTime, so startTime keeps its initial value
        // when the text is empty.
        if (DataMgr.Get().main.startTime.ToString() != string.Empty)
            data.startTime = DataMgr.Get().main.startTime.ToString();
        data.firstPurchase = DataMgr.Instance.main.firstPurchase;

		// The loop starts at 1, so source index 0 is never saved and saved element k holds source
		// index k+1. For example, with Length 4 the list gets three entries, for indices 1, 2 and
		// 3.
		for (int i = 1; i < DataMgr.GetInstance().main.eventPurchases.Length; i++) {
			data.eventPurchaseArray.Add(DataMgr.Instance.main.eventPurchases[i]);
		}

		if (DataMgr.GetInstance().main.eventTime.ToString () != string.Empty)
			data.eventTime = DataMgr.GetInstance().main.eventTime.ToString ();
		data.eventNum = DataMgr.Get().main.eventNum;

		for (int i = 0; i < DataMgr.Instance.main.doll.dolls.Length; i++) {
			data.dollArr.Add((int)DataMgr.Get().main.doll.dolls [i]);
		}

        // Counts come from GetFishCount(i) for i from 0 to fishCount-1 rather than from a stored
        // array.
        for (int i = 0; i < DataMgr.GetInstance().m_DataFish.fishCount; i++) {
            data.FishesCount.Add(DataMgr.Instance.m_DataFish.GetFishCount(i));
        }
        data.MadeFoodCount = DataMgr.Instance.m_DataFish.madeFoodCount;

        Debug.Log("保存して出る");

        // These are three parallel bool lists, so isBuyDance1, isBuyDance2 and isUsedDance must
        // each have at least danceCount entries.
        for (int i = 0; i < DataMgr.Instance.main.dance.danceCount; i++) {
			data.d_CheckItBuyDance1.Add(DataMgr.GetInstance().main.dance.isBuyDance1[i]);
			data.d_CheckItBuyDance2.Add(DataMgr.GetInstance().main.dance.isBuyDance2[i]);
			data.d_CheckItUsedDance.Add(DataMgr.Instance.main.dance.isUsedDance[i]);
		}
		data.isBuyAllDance = DataMgr.Instance.main.dance.isBuyAllDance;
		// Every Serialize call also runs DataMgr's local save at this point. Fields above this
		// line are read before SaveData runs, and the ones below are read after it.
		DataMgr.Get().SaveData();

		data.d_TotalPlay = (int)DataMgr.Instance.Ssah.totalPlay;
		data.d_MultiWin = (int)DataMgr.GetInstance().Ssah.multiWin;
		data.d_MultiLose = (int)DataMgr.GetInstance().Ssah.multiLose;
		data.d_SingleBestScore = (int)DataMgr.Instance.Ssah.singleBestScore;
		// The language index comes from a static property, while the default-language flag comes
		// from the Localization instance.
		data.d_DeviceLanguage = Localization.CurrentLanguageIndex;
		data.d_DeviceLanguageisDefault = Localization.GetInstance().DeviceLanguageisDefault;

		data.d_CheckAlbaGroupDanceBought = DataMgr.Instance.main.dance.isAlbaGroupDanceBought;
		data.d_CheckAlbaGroupDanceApply = DataMgr.Get().main.dance.isAlbaGroupDanceApplied;

		// JsonUtility writes only the fields it can serialize, so the row types such as WealthList
		// must be serializable for their lists to appear in the output.
		return JsonUtility.ToJson(data);
	}
}
