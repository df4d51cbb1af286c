/*
 * Restores the player's game state from a JSON cloud-save string. LoadCloudData parses the string
 * into a CloudParserData bundle with JsonUtility, then copies each field into the DataMgr
 * singleton's main, town, option, Ssah and fish sections, CartoonMgr's unlock grid and the
 * Localization language. Numbers are wrapped in ObscuredInt, ObscuredDouble or ObscuredFloat,
 * saved 0/1 integers become bools, and date strings are parsed with the ko-KR culture. The method
 * ends by calling DataMgr.Save() and then loading scene 0, so the restored values are saved before
 * the game restarts from the first scene in the build.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;
using System;
using System.Globalization;

public class CloudSaveSerializer
{
	/// <summary>
	/// st must be JSON shaped like CloudParserData. No exception is caught here, so an error
	/// part-way through (a bad date string or an index past a target array) stops the load with
	/// earlier fields already overwritten, and Save and LoadScene are never reached.
	/// </summary>
	public void LoadCloudData(string st)
    {
		// This instance is thrown away, because the next line assigns FromJson's result to bundle.
		CloudParserData bundle = new CloudParserData();
		bundle = JsonUtility.FromJson<CloudParserData>(st);

		DataMgr.Instance.cash = (ObscuredDouble)bundle.cash;
		DataMgr.Instance.mana = (ObscuredInt)bundle.mana;

		DataMgr.Instance.main.winPoint = (ObscuredInt)bundle.winPoint;
		DataMgr.Instance.main.losePoint = (ObscuredInt)bundle.losePoint;
		DataMgr.Instance.main.drawPoint = (ObscuredInt)bundle.drawPoint;

		// When this flag is set, the saved goldmana is ignored and the value is fixed at 8.
		if (bundle.isFirstCloudSaveAfterGoldManaAdd)
        {
			DataMgr.Instance.goldmana = (ObscuredInt)8;
        }
        else
        {
			DataMgr.Instance.goldmana = (ObscuredInt)bundle.goldmana;
		}

        // Each loop here and below is bounded by the saved list's Count, not by the target array's
        // size. A shorter saved list leaves the remaining target entries unchanged. A longer one
        // makes the target indexer throw.
        for (int i = 0; i < bundle.isUnlockCartoonListArr.Count;i++)
        {
            for (int j = 0; j <bundle.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; j++)
            {
                // Any nonzero value unlocks the entry, so both 1 and 2 become true.
                if (bundle.isUnlockCartoonListArr[i].isUnlockCartoonArr[j] == 0)
                    CartoonMgr.Instance.isUnlockCartoonArr[i][j] = false;
                else
                    CartoonMgr.Instance.isUnlockCartoonArr[i][j] = true;
            }
        }

		DataMgr.Instance.main.introActive = bundle.introActive;

        //거지
        DataMgr.Instance.main.beggar.beggarInfo.level = (ObscuredInt)bundle.beggarLevel;

        //알바
        for (int i = 0; i < bundle.albaLevelArr.Count; i++)
        {
            DataMgr.Instance.main.alba.albaArr[i].level = (ObscuredInt)bundle.albaLevelArr[i];
        }

        //재테크
        for (int i = 0; i < bundle.wealthListArr.Count; i++)
        {
            for (int j = 0; j < bundle.wealthListArr[i].wealthArr.Count; j++)
            {
                // Only exactly 1 counts as owned. Any other value, 2 included, sets state 0 and
                // keeps the entry's existing currentCost.
                if (bundle.wealthListArr[i].wealthArr[j] == 1)
                {
                   DataMgr.Instance.main.wealth.wealthListArr[i][j].state = (ObscuredInt)1;
                   // The saved cost is applied only for entries stored as 1.
                   DataMgr.Instance.main.wealth.wealthListArr[i][j].currentCost= (ObscuredDouble)bundle.wealthListArr[i].wealthCostArr[j];
                }
                else
                {
                    DataMgr.Instance.main.wealth.wealthListArr[i][j].state = (ObscuredInt)0;
                }
            }
        }

        //컴퍼니
        for (int i = 0; i < bundle.companyArr.Count; i++)
        {
            // State 1 also restores cost and invest level. Any other saved state is copied as-is
            // and resets the invest level. For example, a saved 2 gives state 2, investLevel 0 and
            // an unchanged currentCost.
            if (bundle.companyArr[i] == 1)
            {
                DataMgr.Instance.main.company.companyArr[i].state = (ObscuredInt)1;
                DataMgr.Instance.main.company.companyArr[i].currentCost = (ObscuredDouble)bundle.companyCostArr[i];
                DataMgr.Instance.main.company.investLevelArr[i] = (ObscuredInt)bundle.investLevelArr[i];
            }
            else
            {
                DataMgr.Instance.main.company.companyArr[i].state = (ObscuredInt)bundle.companyArr[i];
                DataMgr.Instance.main.company.investLevelArr[i] = (ObscuredInt)0;
            }
        }

		//나라
		for(int i = 0; i < bundle.countryArr.Count; i++)
        {
            // Country states are copied directly, with no 0/1 mapping.
            DataMgr.Instance.main.country.countryArr[i].state = (ObscuredInt)bundle.countryArr[i];
		}
		DataMgr.Instance.main.country.totalTax = (ObscuredDouble)bundle.countryTotalTax;

		//연동
		DataMgr.Instance.main.social.isGoFacebook = bundle.isGoFacebook;
		DataMgr.Instance.main.social.isInviteFriends = bundle.isInviteFriends;

		//현재 진행 시간
		DataMgr.Instance.town.totalDay = (ObscuredInt)bundle.townTotalDay;
		DataMgr.Instance.town.currentDay = (ObscuredInt)bundle.townCurrentDay;
		DataMgr.Instance.town.currentTime = (ObscuredInt)bundle.townCurrentTime;

		//카페
		DataMgr.Instance.town.cafeRepeatNum = (ObscuredInt)bundle.cafeRepeatNum;

		//도장
		DataMgr.Instance.town.martialGymAttendNum = (ObscuredInt)bundle.martialGymAttendNum;
		DataMgr.Instance.town.martialBelt = (ObscuredInt)bundle.martialBelt;

		for (int i = 0; i < bundle.isMenuLockArr.Count; i++)
        {
			// Any nonzero value means locked.
			if (bundle.isMenuLockArr[i] == 0)
			{
				DataMgr.Instance.town.isMenuLockArr[i] = false;
			}
			else
			{
				DataMgr.Instance.town.isMenuLockArr[i] = true;
			}		
		}

		// As in isMenuLockArr above, 0 means not done.
		for (int i = 0; i < bundle.isMenuDoneArr.Count; i++)
		{
			if (bundle.isMenuDoneArr[i] == 0)
			{
				DataMgr.Instance.town.isMenuDoneArr[i] = false;
			}
			else
			{
				DataMgr.Instance.town.isMenuDoneArr[i] = true;
			}
		}

		//주점 
		DataMgr.Instance.town.pub.extraPoint = (ObscuredInt)bundle.extraPoint;
		DataMgr.Instance.town.pub.tabBuffPoint = (ObscuredInt)bundle.tabBuffPoint;
		DataMgr.Instance.town.pub.secondsBuffPoint = (ObscuredInt)bundle.secondsBuffPoint;
		DataMgr.Instance.town.pub.rewardBuffPoint = (ObscuredInt)bundle.rewardBuffPoint;

		// This one and the wall loop below start at index 0.
		for (int i = 0; i < bundle.beggarItemArr.Count; i++)
        {
			DataMgr.Instance.town.pub.beggarItemArr[i].count = (ObscuredInt)bundle.beggarItemArr[i];
        }

		for (int i =0; i< bundle.isWallArr.Count;i++)
        {
			DataMgr.Instance.town.pub.isWallArr[i] = bundle.isWallArr[i];
        }

		DataMgr.Instance.town.shop.isSoldOut = bundle.isSoldOut;

		//기부
		for (int i =0; i<bundle.donateArr.Count; i++)
        {
			DataMgr.Instance.town.donate.donateArr[i].level = (ObscuredInt)bundle.donateArr[i];
        }
		DataMgr.Instance.town.donate.buyFood = bundle.buyFood;
		DataMgr.Instance.town.donate.donateFreeLevel = (ObscuredInt)bundle.donateFreeLevel;
		DataMgr.Instance.town.donate.donatePoint =  (ObscuredInt)bundle.donatePoint;

		//은행
		DataMgr.Instance.town.bank.totalDeposit = (ObscuredDouble)bundle.totalDeposit;
		DataMgr.Instance.town.bank.interestRate = (ObscuredDouble)bundle.interestRate;
		DataMgr.Instance.town.bank.enterBankCount =  (ObscuredInt)bundle.enterBankCount;

		for (int i =0; i < bundle.bankArr.Count; i++)
        {
			// Unlike the menu arrays, this test is == 1, so a saved 2 becomes false.
			if (bundle.bankArr[i] == 1)
			{
				DataMgr.Instance.town.bank.bankArr[i].trueCheck = true;
			}
			else
			{
				DataMgr.Instance.town.bank.bankArr[i].trueCheck = false;
			}
		}

		//연구
		DataMgr.Instance.town.research.leagueOverwatchLegendBestScore = (ObscuredInt)bundle.leagueOverwatchLegendBestScore;
		DataMgr.Instance.town.research.findCoinBestScore = (ObscuredInt)bundle.findCoinBestScore;
		DataMgr.Instance.town.research.findCostBestTime = (ObscuredInt)bundle.findCostBestTime;
		DataMgr.Instance.town.research.matchGameBestTime = (ObscuredInt)bundle.matchGameBestTime;

		//수면
		DataMgr.Instance.town.sleep.startSleepTime =  DateTime.Parse(bundle.startSleepTime, CultureInfo.CreateSpecificCulture("ko-KR"));
		
		//기술
		for (int i = 0; i < bundle.skillLevel.Count; i++)
		{
			// skillStartCoolTime is indexed with skillLevel's count, so it must have at least as
			// many entries. Its strings are parsed without the empty check used for saveTime, so
			// an empty entry throws FormatException.
			DataMgr.Instance.main.beggar.skillLevel[i] = (ObscuredInt)bundle.skillLevel[i];
            DataMgr.Instance.main.beggar.skillStartCoolTime[i] = DateTime.Parse(bundle.skillStartCoolTime[i], CultureInfo.CreateSpecificCulture("ko-KR"));   
		}

		//퀘스트
		for (int i = 0; i < bundle.questLevel.Count; i++)
        {
            DataMgr.Instance.option.quest.questArr[i].currentLevel = (ObscuredInt)bundle.questLevel[i];
        }

		//파크점 점수
		DataMgr.Instance.town.parkGameBestScore = (ObscuredFloat)bundle.parkGameBestScore;

		//옵션
		DataMgr.Instance.option.attendance.attendanceRecordImpossible =  bundle.attendanceRecordImpossible;
		// The saveTime branch below falls back to ServerTimer's current time only for
		// string.Empty. A null string does not equal string.Empty, so it reaches DateTime.Parse,
		// which throws ArgumentNullException.
		DataMgr.Instance.option.attendance.attendanceDay = (ObscuredInt)bundle.attendanceDay;

        //시간
        if (bundle.saveTime != string.Empty)
            DataMgr.Instance.option.attendance.saveTime = DateTime.Parse(bundle.saveTime, CultureInfo.CreateSpecificCulture("ko-KR"));
        else
            DataMgr.Instance.option.attendance.saveTime = ServerTimer.Instance.currentTime;
        
		//탭 부스트 
		DataMgr.Instance.main.upgrade.cashPerTabLevel = (ObscuredInt)bundle.cashPerTabLevel;
		DataMgr.Instance.main.upgrade.cashPerSecondsLevel = (ObscuredInt)bundle.cashPerSecondsLevel;

		if (bundle.stateArr.Count != 0)
		{
			for (int i = 0; i < bundle.stateArr.Count; i++)
			{
				DataMgr.Instance.town.wardrobe.clothArr[i].state = bundle.stateArr[i];
			}
		}
		// selectClothID is set even when stateArr is empty and no cloth states were restored.
		DataMgr.Instance.town.wardrobe.selectClothID = bundle.selectClothID;
        
		if (bundle.plantOpenArr.Count > 0)
		{
			for (int i = 0; i < bundle.plantOpenArr.Count;i++)
            {
				DataMgr.Instance.town.farm.plantArr[i].openState = (ObscuredInt)bundle.plantOpenArr[i];
				// plantCurrentTimeArr is read with plantOpenArr's indexes, so it must be at least
				// as long as plantOpenArr.
				DataMgr.Instance.town.farm.plantArr[i].currentTime = (ObscuredInt)bundle.plantCurrentTimeArr[i];
            }
		}

		// Same fallback as saveTime. An empty string takes the server's current time instead of
		// being parsed.
		if (bundle.startTime != string.Empty) DataMgr.Instance.main.startTime = DateTime.Parse(bundle.startTime, CultureInfo.CreateSpecificCulture("ko-KR"));
        else DataMgr.Instance.main.startTime = ServerTimer.Instance.currentTime;
		
		//첫 구매
		DataMgr.Instance.main.firstPurchase = bundle.firstPurchase;

		// This loop starts at 1, so element 0 of eventPurchaseArray keeps whatever value it
		// already had.
		for (int i = 1; i < bundle.eventPurchaseArray.Count; i++)
		{
			DataMgr.Instance.main.eventPurchaseArray[i] = bundle.eventPurchaseArray[i];
		}

		if (bundle.eventTime != string.Empty) DataMgr.Instance.main.eventTime = DateTime.Parse(bundle.eventTime, CultureInfo.CreateSpecificCulture("ko-KR"));
		else DataMgr.Instance.main.eventTime = ServerTimer.Instance.currentTime;

		DataMgr.Instance.main.eventNum = bundle.eventNum;
		DataMgr.Instance.town.firstInFarm = bundle.firstInFarm;

		//인형뽑기
		for (int i = 0; i < bundle.dollArr.Count;i++)
        {
			DataMgr.Instance.main.clawMachine.dollArr[i] = (ObscuredInt)bundle.dollArr[i];
        }

		//물고기
		for (int i = 0; i < bundle.FishesCount.Count; i++)
		{
            // Fish counts go through SetFishCount by index rather than by direct array assignment.
            DataMgr.Instance.m_DataFish.SetFishCount(i, bundle.FishesCount[i]);
		}
		DataMgr.Instance.m_DataFish.MadeFoodCount = bundle.MadeFoodCount;


		//작업방
		for (int i = 1; i < bundle.d_CheckItBuyDance1.Count; i++)
        {
			// This loop also starts at 1 and is bounded by d_CheckItBuyDance1's count.
			// d_CheckItBuyDance2 and d_CheckItUsedDance must be at least that long, and index 0 of
			// all three target arrays is left unchanged.
			DataMgr.Instance.main.dance.checkItBuyDance1[i] = bundle.d_CheckItBuyDance1[i];
			DataMgr.Instance.main.dance.checkItBuyDance2[i] = bundle.d_CheckItBuyDance2[i];
			DataMgr.Instance.main.dance.checkItUsedDance[i] = bundle.d_CheckItUsedDance[i];
        }

		DataMgr.Instance.main.dance.isBuyAllDance = bundle.isBuyAllDance;
		// UpdateDanceState runs after every dance flag and isBuyAllDance has been restored, so it
		// reads the loaded values rather than the old ones.
		DataMgr.Instance.main.dance.UpdateDanceState();

		DataMgr.Instance.Ssah.totalPlay = (ObscuredInt)bundle.d_TotalPlay;
		DataMgr.Instance.Ssah.multiWin = (ObscuredInt)bundle.d_MultiWin;
		DataMgr.Instance.Ssah.multiLose = (ObscuredInt)bundle.d_MultiLose;
		DataMgr.Instance.Ssah.singleBestScore = (ObscuredInt)bundle.d_SingleBestScore;
		// The group-dance flags are set after UpdateDanceState, so that call does not see their
		// new values.
		DataMgr.Instance.main.dance.checkAlbaGroupDanceBought = bundle.d_CheckAlbaGroupDanceBought;
		DataMgr.Instance.main.dance.checkAlbaGroupDanceApply = bundle.d_CheckAlbaGroupDanceApply;

		//옵션
		Localization.Instance.SetLanguage(bundle.d_DeviceLanguage);
		// The restored state is persisted before the scene change, and the language is applied
		// first so that it is in place by then.
		DataMgr.Instance.Save();

		// Build index 0 is reloaded, which discards the current scene's objects after all
		// singleton data has been replaced.
		SceneManager.LoadScene(0);
	}
}
