/*
 * Restores player progress from a cloud-save JSON string. The string is turned into a
 * CloudParserData with Unity's JsonUtility, and each field is then copied into the DataMgr
 * singleton's main, town, option, fish and Ssah sections, into CartoonMgr and into Localization.
 * Saved lists are copied by index up to the saved list's own length, so each target array must be
 * at least that long. Integer flags become bools, and blank timestamp strings fall back to
 * ServerTimer.Instance.currentTime. Once every field is assigned, DataMgr saves and scene 1 is
 * loaded, so the restored state is written locally before the game continues.
 */
using UnityEngine;

using GooglePlayGames;
using GooglePlayGames.BasicApi.SavedGame;

using System;

using CodeStage.AntiCheat.ObscuredTypes;
using ServerData;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps no fields of its own; all results land in other singletons, so calling the method twice
/// just overwrites the same state.
/// </summary>
public class CloudSaveSerializer {
	
	/// <summary>
	/// The loops below read .Count on every list field, so the JSON must yield non-null lists.
	/// Parallel lists such as companyCostArr and investLevelArr, or skillStartCoolTime, must be at
	/// least as long as the list that bounds their loop.
	/// </summary>
	public void Set_CloudParseData(string jsonString)
	{
		// 구글플레이 게임즈 클라우드 세이브 데이터에서 헤쉬 데이터로 전환시킴
		CloudParserData cloudParserData = new CloudParserData();

		cloudParserData = JsonUtility.FromJson<CloudParserData>(jsonString);

		// 캐쉬
		DataMgr.Instance.cash = cloudParserData.cash;
		DataMgr.Instance.mana = cloudParserData.mana;
		DataMgr.Instance.main.m_PointMe = cloudParserData.winPoint;
		DataMgr.Instance.main.m_PointOpp = cloudParserData.losePoint;
		DataMgr.Instance.main.m_PointBegin = cloudParserData.drawPoint;

		// When the flag is set, goldmana is forced to 1 and the saved goldmana is ignored;
		// otherwise the saved number is used as is.
		if (cloudParserData.isFirstCloudSaveAfterGoldManaAdd == true)
		{
			DataMgr.Instance.goldmana = 1;
		} 
		else
		{
			DataMgr.Instance.goldmana = cloudParserData.goldmana;
		}

		// 카툰 잠금 해제
		for (int i = 0 ; i < cloudParserData.isUnlockCartoonListArr.Count ; ++i)
		{
			// Any inner value other than 1 locks that cartoon.
			for (int j = 0; j < cloudParserData.isUnlockCartoonListArr [i].isUnlockCartoonArr.Count; ++j) {

				if (cloudParserData.isUnlockCartoonListArr [i].isUnlockCartoonArr [j] == 1) {
					CartoonMgr.Instance.isUnlockCartoonArr [i] [j] = true;
				} else {
					CartoonMgr.Instance.isUnlockCartoonArr [i] [j] = false;
				}
			}
		}

		DataMgr.Instance.main.m_IntroActive = cloudParserData.introActive;

		// 인간 개조
		DataMgr.Instance.main.m_PassiveSkill.beggar.level = cloudParserData.beggarLevel;

		// 알바 업그레이드
		for (int i = 0 ; i < cloudParserData.albaLevelArr.Count ; i++)
		{
			// Only the level is restored; entries past the saved list's length keep whatever level
			// they already had.
			DataMgr.Instance.main.alba.m_AlbaInfoList [i].level = cloudParserData.albaLevelArr [i];
		}

		// 고객들 상태
		for (int i = 0 ; i < cloudParserData.wealthListArr.Count ; ++i)
		{
			// wealthCostArr must be at least as long as
			// wealthArr.
			for (int j = 0 ; j < cloudParserData.wealthListArr[i].wealthArr.Count ; ++j)
			{								
				// A saved 1 sets state 1 and restores the cost. Any other value sets state 0 and
				// leaves currentCost unchanged.
				if (cloudParserData.wealthListArr[i].wealthArr[j] == 1)
				{					
					DataMgr.Instance.main.consumer.consumerList[i][j].state = 1;
					DataMgr.GetInstance().main.consumer.consumerList[i][j].currentCost = cloudParserData.wealthListArr[i].wealthCostArr[j];
				} else
				{
					DataMgr.Instance.main.consumer.consumerList[i][j].state = 0;
				}					
			}	
		}

		// 회사에 관한 데이터 로딩
		for (int i = 0 ; i < cloudParserData.companyArr.Count ; ++i)
		{
			// State 1 also restores the purchase cost and invest level from the parallel lists at
			// the same index. Any other state is copied unchanged, its invest level is reset to 0
			// and its cost is left alone. Example: [1, 2, 0] restores cost and level for company
			// 0, and gives companies 1 and 2 states 2 and 0 with invest level 0.
			if (cloudParserData.companyArr[i] == 1)
			{
				DataMgr.Instance.main.m_CompanyDataInfo.m_CompanyDataList[i].state = 1;
				DataMgr.GetInstance().main.m_CompanyDataInfo.m_CompanyDataList [i].currentCost = cloudParserData.companyCostArr[i];
				DataMgr.GetInstance().main.m_CompanyDataInfo.m_InvestLevelArr [i] = cloudParserData.investLevelArr [i];		
			}
			else
			{
				DataMgr.Instance.main.m_CompanyDataInfo.m_CompanyDataList [i].state = cloudParserData.companyArr [i];
				DataMgr.GetInstance().main.m_CompanyDataInfo.m_InvestLevelArr [i] = 0;
			}
		}

		//나라에 관한 데이터 로딩
		for (int i = 0; i < cloudParserData.countryArr.Count ; i++)
		{
			// The country state integer is copied directly, with no mapping to a bool.
			DataMgr.GetInstance().main.m_CountryData.m_StateArr[i].state = cloudParserData.countryArr[i];
		}

		DataMgr.GetInstance().main.m_CountryData.m_CountryTotalTax = cloudParserData.countryTotalTax;

		// 소셜 자유이용권
		DataMgr.GetInstance().main.m_SocialData.m_IsFacebookBasketball = cloudParserData.isGoFacebook;
		DataMgr.GetInstance().main.m_SocialData.m_IsFriendsInvite = cloudParserData.isInviteFriends;

		#region 퀘스트 시스템에 사용

		// 퀘스트 시스템에 이용
		DataMgr.GetInstance().town.m_TotalDay = cloudParserData.townTotalDay;
		DataMgr.GetInstance().town.m_CurrentDay = cloudParserData.townCurrentDay;
		DataMgr.GetInstance().town.m_CurrentTime = cloudParserData.townCurrentTime;

		DataMgr.GetInstance().town.m_CafeRepeatNum = cloudParserData.cafeRepeatNum;
		DataMgr.GetInstance().town.m_MartialGymAttendNum = cloudParserData.martialGymAttendNum;
		DataMgr.GetInstance().town.m_MartialBelt = cloudParserData.martialBelt;

		// Here any nonzero value counts as locked, unlike the cartoon loop where only 1 unlocks.
		// Example: [0, 2, 1] becomes false, true, true.
		for (int i = 0; i < cloudParserData.isMenuLockArr.Count; ++i)
		{
			if (cloudParserData.isMenuLockArr[i] == 0) {
				DataMgr.GetInstance().town.m_IslockMenuArr[i] = false;
			} else {
				DataMgr.GetInstance().town.m_IslockMenuArr[i] = true;
			}
		}

		// Uses the same zero/nonzero rule as the lock flags above.
		for (int i = 0; i < cloudParserData.isMenuDoneArr.Count; ++i)
		{
			if (cloudParserData.isMenuDoneArr[i] == 0) {
				DataMgr.GetInstance().town.m_IsDoneMenuArr[i] = false;
			} else {
				DataMgr.GetInstance().town.m_IsDoneMenuArr[i] = true;
			}
		}
		#endregion

		#region 거지 배율 보너스 포인트
		DataMgr.GetInstance().town.m_BuffData.m_ExtraPoint = cloudParserData.extraPoint;
		DataMgr.GetInstance().town.m_BuffData.m_TabBuffPoint = cloudParserData.tabBuffPoint;
		DataMgr.GetInstance().town.m_BuffData.m_SecondsBuffPoint = cloudParserData.secondsBuffPoint;
		DataMgr.Instance.town.m_BuffData.m_RewardBuffPoint = cloudParserData.rewardBuffPoint;
		#endregion

		#region 거지 아이템 불러오기


		for (int i = 0 ; i < cloudParserData.beggarItemArr.Count ; ++i)
		{
			// Only the item count is restored; the other item data stays as it was.
			DataMgr.GetInstance().town.m_BuffData.m_BeggarItemArr[i].count = cloudParserData.beggarItemArr[i];
		}
		#endregion

		// 너구리 방해율 불러오기
		for (int i = 0 ; i < cloudParserData.isWallArr.Count ; ++i)
		{
			// These are already bools, so no conversion is needed.
			DataMgr.GetInstance().town.m_BuffData.m_IsWallArr [i] = cloudParserData.isWallArr [i];
		}


		// 기부하기 정보
		DataMgr.Instance.town.m_FoodStore.m_IsSoldOut = cloudParserData.isSoldOut;

		for (int i = 0 ; i < cloudParserData.donateArr.Count ; ++i)
		{
			// The donation level for slot i is restored by index.
			DataMgr.Instance.town.m_HolyCow.m_DonateInfoArr [i].level = cloudParserData.donateArr [i];
		}


		DataMgr.GetInstance().town.m_HolyCow.m_BuyFood = cloudParserData.buyFood;
		DataMgr.Instance.town.m_HolyCow.m_DonateFreeLevel = cloudParserData.donateFreeLevel;
		DataMgr.GetInstance().town.m_HolyCow.m_DonatePoint = cloudParserData.donatePoint;

		// 은행에 관한 데이터 불러오기
		DataMgr.Instance.town.m_SavingsBank.m_TotalDeposit = cloudParserData.totalDeposit;
		DataMgr.GetInstance().town.m_SavingsBank.m_InterestRate = cloudParserData.interestRate;
		DataMgr.Instance.town.m_SavingsBank.m_EnterBankCount = cloudParserData.enterBankCount;

		for (int i = 0 ; i < cloudParserData.bankArr.Count ; ++i)
		{
			// Only an exact 1 sets trueCheck, so a saved 2 reads as false.
			if (cloudParserData.bankArr [i] == 1) {
				DataMgr.Instance.town.m_SavingsBank.m_DepositInfoArr[i].trueCheck = true;
			} else {
				DataMgr.GetInstance().town.m_SavingsBank.m_DepositInfoArr[i].trueCheck = false;
			}
		}

		// 미니게임 기록
		DataMgr.GetInstance().town.m_MiniGameData.m_LeagueOverwatchLegendBestScore = cloudParserData.leagueOverwatchLegendBestScore;
		DataMgr.Instance.town.m_MiniGameData.m_FindCoinBestScore = cloudParserData.findCoinBestScore;
		DataMgr.Instance.town.m_MiniGameData.m_FindCostBestTime = cloudParserData.findCostBestTime;
		DataMgr.Instance.town.m_MiniGameData.m_MatchGameBestTime = cloudParserData.matchGameBestTime;

		// 잠 자야할 시간
		DataMgr.GetInstance().town.m_QuestStartSleepTime.startSleepTime = DateTime.Parse(cloudParserData.startSleepTime, System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));

		#region 스킬
		for (int i = 0; i < cloudParserData.skillLevel.Count; ++i)
		{
			DataMgr.GetInstance().main.m_PassiveSkill.skillLevelArr[i] = cloudParserData.skillLevel[i];
			// Cool-down start times are parsed with the en-US culture, so the month/day order is
			// read the same on any device locale. The index comes from skillLevel, so both lists
			// line up entry for entry.
			DataMgr.GetInstance().main.m_PassiveSkill.skillStartCoolTimeArr[i] = DateTime.Parse (cloudParserData.skillStartCoolTime[i], System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));
		}
		#endregion

		#region 특수 효과
		for (int i = 0; i < cloudParserData.questLevel.Count; ++i)
		{
			// questLevel values are applied to the option data entries by position.
			DataMgr.GetInstance().option.optionData.optionDataArray [i].currentLevel = cloudParserData.questLevel [i];
		}
		#endregion

		DataMgr.Instance.town.m_ParkGameBestScore = cloudParserData.parkGameBestScore;

		// 저장시간 기록
		DataMgr.Instance.option.m_AttendanceData.m_AttendanceRecordImpossible = cloudParserData.attendanceRecordImpossible;
		DataMgr.GetInstance().option.m_AttendanceData.m_AttendanceDay = cloudParserData.attendanceDay;

		// A non-empty string is parsed with the en-US culture; an empty one uses the current
		// server time instead.
		if (cloudParserData.saveTime != string.Empty)
			DataMgr.GetInstance().option.m_AttendanceData.m_SaveTime = DateTime.Parse(cloudParserData.saveTime, System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));
		else
			DataMgr.GetInstance().option.m_AttendanceData.m_SaveTime = ServerTimer.Instance.currentTime;

		DataMgr.GetInstance().main.m_CashInfoData.cashPerTabLevel = cloudParserData.cashPerTabLevel;
		DataMgr.Instance.main.m_CashInfoData.cashPerSecondsLevel = cloudParserData.cashPerSecondsLevel;

		#region 입점리스트
		// An empty list resets every farm consumer, QuestFarmData.consumerLength of them, to state
		// 0. A non-empty list only touches the indices it covers.
		if (cloudParserData.stateArr.Count != 0)
		{
			for (int i = 0; i < cloudParserData.stateArr.Count; ++i)
			{
			
				DataMgr.GetInstance().town.questFarmData.consumerDataList[i].state = cloudParserData.stateArr[i];
			}
		} 
		else
		{
			
			for (int i = 0; i < QuestFarmData.consumerLength; ++i)
			{				
				DataMgr.GetInstance().town.questFarmData.consumerDataList[i].state = 0;
			}
		}
			
		// 선택한 옷 그대로 가저오기
		DataMgr.Instance.town.questFarmData.selectedClothID = cloudParserData.selectClothID;
		#endregion

		#region 밭
		// At least two entries are needed to restore plots from the save. With 0 or 1 entries, the
		// first three plots are opened (openState 1) with currentTime 0. Each element is unboxed
		// with (int), so it must be a boxed int or the cast throws InvalidCastException.
		if (cloudParserData.plantOpenArr.Count > 1)
		{
			for (int i = 0; i < cloudParserData.plantOpenArr.Count; ++i)
			{
				DataMgr.GetInstance().town.questPlantData.plantInfoArr[i].openState = (int)cloudParserData.plantOpenArr[i];
				DataMgr.GetInstance().town.questPlantData.plantInfoArr[i].currentTime = (int)cloudParserData.plantCurrentTimeArr[i];
			}
		}
		else
		{
			for (int i = 0; i < 3; ++i)
			{
				DataMgr.GetInstance().town.questPlantData.plantInfoArr[i].openState = 1;
				DataMgr.GetInstance().town.questPlantData.plantInfoArr[i].currentTime = 0;	
			}
		}
		#endregion
		


		// 저장시간 기록
		if (cloudParserData.startTime != string.Empty)
			DataMgr.Instance.main.m_StartTime = DateTime.Parse(cloudParserData.startTime, System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));
		else
			DataMgr.Instance.main.m_StartTime = ServerTimer.Instance.currentTime;

		DataMgr.GetInstance().main.firstPurchase = cloudParserData.firstPurchase;

		// Event purchase values are copied by index into m_EventList.
		for (int i = 0; i < cloudParserData.eventPurchaseArray.Count; ++i) 
		{
			DataMgr.Instance.main.m_EventList[i] = cloudParserData.eventPurchaseArray[i]; 
		}

		// Uses the same blank-string fallback to server time as saveTime and startTime.
		if (cloudParserData.eventTime != string.Empty)
			DataMgr.GetInstance().main.m_EventTime = DateTime.Parse(cloudParserData.eventTime, System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));
		else
			DataMgr.Instance.main.m_EventTime = ServerTimer.Instance.currentTime;
		DataMgr.GetInstance().main.m_EventNum = cloudParserData.eventNum;

		DataMgr.Instance.town.firstInFarm = cloudParserData.firstInFarm;
		
		for (int i = 0 ; i < cloudParserData.dollArr.Count ; ++i)
		{
			DataMgr.GetInstance().main.m_Doll.m_DollArr[i] = cloudParserData.dollArr[i];
		}

		for (int i = 0 ; i < cloudParserData.FishesCount.Count ; ++i)
		{
			// Unlike the nearby loops, fish counts go through a method call with index and count
			// rather than a direct field assignment.
			DataMgr.GetInstance().m_DataFish.IncreaseFishVaildCount(i,cloudParserData.FishesCount[i]);
		}

		DataMgr.Instance.m_DataFish.madeFoodCount = cloudParserData.MadeFoodCount;
		
		// 춤에 관련한 로딩
		for (int i = 1 ; i < cloudParserData.d_CheckItBuyDance1.Count; ++i)
		{
			// The loop starts at 1, so index 0 of all three dance arrays is never taken from the
			// save. All three saved lists are indexed up to d_CheckItBuyDance1.Count.
			DataMgr.Instance.main.m_Dance.dance1[i] =  cloudParserData.d_CheckItBuyDance1 [i];
			DataMgr.GetInstance().main.m_Dance.dance2[i] =  cloudParserData.d_CheckItBuyDance2 [i];
			DataMgr.GetInstance().main.m_Dance.danceApply[i] =  cloudParserData.d_CheckItUsedDance [i];
		}

		DataMgr.Instance.main.m_Dance.isBuyAllDance = cloudParserData.isBuyAllDance;
		// Runs after the dance arrays and isBuyAllDance are assigned, so CloudLoad sees the
		// restored values.
		DataMgr.GetInstance().main.m_Dance.CloudLoad();

		DataMgr.GetInstance().Ssah.m_TotalPlay = cloudParserData.d_TotalPlay;
		DataMgr.Instance.Ssah.m_MultiWin = cloudParserData.d_MultiWin;
		DataMgr.GetInstance().Ssah.m_MultiLose = cloudParserData.d_MultiLose;
		DataMgr.Instance.Ssah.m_SingleBestScore = cloudParserData.d_SingleBestScore;

		DataMgr.GetInstance().main.m_Dance.danceAchievementCheck = cloudParserData.d_CheckAlbaGroupDanceBought;
		DataMgr.Instance.main.m_Dance.danceMergeAchievementCheck = cloudParserData.d_CheckAlbaGroupDanceApply;

		//로컬라이즈
		Localization.Instance.SetLanguage(cloudParserData.d_DeviceLanguage);

		// Runs only after every field is assigned, so the saved data includes the whole restored
		// state.
		DataMgr.Instance.Save();

		// Loads scene build index 1 as the last step, once the restored data is already in DataMgr
		// and saved.
		SceneManager.LoadScene(1);
	}
}
