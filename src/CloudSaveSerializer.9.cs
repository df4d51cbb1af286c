using UnityEngine;
using UnityEngine.SceneManagement;

public class CloudSaveSerializer {
	/// <summary>
	/// 주어진 파라미터에 조각의 데이터를 세팅함.
	/// 주어진 파라미터의 타입 중에 ObscuredInt같은 새로운 자료형이 존재할 시에는
	/// 반드시 이를 해당 변수의 타입에 명시적으로 형변환해 주어야 함.
	/// </summary>
	public void __BB_OBFUSCATOR_47(string aa_webdata)
    {
		CloudParserData _data = new CloudParserData();
		// FromJson builds a fresh CloudParserData from the text. Fields absent from the JSON keep
		// their declared defaults, and malformed JSON throws before any game state is touched.
		_data = JsonUtility.FromJson<CloudParserData>(aa_webdata);
		// Each value is cast into its ObscuredTypes wrapper as it is assigned: cash becomes
		// ObscuredDouble, while mana and the win, lose and draw counts become ObscuredInt.
		DataMgr.Instance.cash = (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)_data.cash;
		DataMgr.Instance.mana = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.mana;
		DataMgr.__BB_OBFUSCATOR_18().main.aa_win_point = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.winPoint;
		DataMgr.Instance.main.aa_lose_point = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.losePoint;
		DataMgr.__BB_OBFUSCATOR_0().main.aa_draw_point = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.drawPoint;
		// When isFirstCloudSaveAfterGoldManaAdd is set, the stored goldmana is ignored and a fixed
		// 5 is written instead. Otherwise the stored value is copied.
		if (_data.isFirstCloudSaveAfterGoldManaAdd) {
			DataMgr.__BB_OBFUSCATOR_0().goldmana = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)5;
		} else {
			DataMgr.__BB_OBFUSCATOR_0().goldmana = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.goldmana;
		}
		// Index i picks a list in isUnlockCartoonListArr and j an entry in it. CartoonMgr's
		// isUnlockCartoonArr[i][j] must exist for every saved pair, or an index exception stops
		// the restore here.
		for (int i = 0; i < _data.isUnlockCartoonListArr.Count; i++) {
			for (int j = 0; j < _data.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; j++) {
				// Only a stored 1 counts as unlocked.
				if (_data.isUnlockCartoonListArr[i].isUnlockCartoonArr[j] == 1)
					CartoonMgr.Instance.isUnlockCartoonArr[i][j] = true;
				else
					CartoonMgr.Instance.isUnlockCartoonArr[i][j] = false;
			}
		}
		DataMgr.__BB_OBFUSCATOR_18().main.aa_introActive = _data.introActive;
		DataMgr.__BB_OBFUSCATOR_0().main.aa_m_AlbaMgr.aa_m_Beggar.level = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.beggarLevel;
		// The beggar level is restored separately above.
		for (int i = 0; i < _data.albaLevelArr.Count; i++) {
			// Levels are copied by position, so albaLevelArr[k] goes to aa_m_AlbaListArr[k]. If
			// the save holds fewer entries than there are slots, the remaining slots keep their
			// current level.
			DataMgr.__BB_OBFUSCATOR_0().main.aa_m_AlbaList.aa_m_AlbaListArr[i].level = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.albaLevelArr[i];
		}
		// The two-level walk mirrors aa_m_DataWealthPartyInfoArr[i][j]. Entries beyond the saved
		// counts keep their state and cost.
		for (int i = 0; i < _data.wealthListArr.Count; i++) {
			for (int j = 0; j < _data.wealthListArr[i].wealthArr.Count; j++) {
				// A stored 1 sets state 1 and restores the cost from wealthCostArr. Any other
				// value sets state 0 and leaves currentCost as it was. wealthCostArr must be at
				// least as long as wealthArr.
				if (_data.wealthListArr[i].wealthArr[j] == 1) {
					DataMgr.__BB_OBFUSCATOR_18().main.aa_m_DataWealthParty.aa_m_DataWealthPartyInfoArr[i][j].state = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)1;
					DataMgr.__BB_OBFUSCATOR_0().main.aa_m_DataWealthParty.aa_m_DataWealthPartyInfoArr[i][j].currentCost = (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)_data.wealthListArr[i].wealthCostArr[j];
				} else {
					DataMgr.Instance.main.aa_m_DataWealthParty.aa_m_DataWealthPartyInfoArr[i][j].state = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)0;
				}
			}
		}
		// Example with companyArr [1, 0, 2]: slot 0 gets state 1 plus its cost and investment
		// level from the save. Slot 1 gets state 0 and level 0. Slot 2 gets state 2 and level 0,
		// and its cost is left as it was. companyCostArr and investLevelArr are read only at
		// indices holding 1.
		for (int i = 0; i < _data.companyArr.Count; i++) {
			if (_data.companyArr[i] == 1) {
				DataMgr.__BB_OBFUSCATOR_18().main.aa_m_DataInvestment.aa_m_DataInvestmentInfoArr[i].state = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)1;
				DataMgr.__BB_OBFUSCATOR_18().main.aa_m_DataInvestment.aa_m_DataInvestmentInfoArr[i].currentCost = (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)_data.companyCostArr[i];
				DataMgr.__BB_OBFUSCATOR_0().main.aa_m_DataInvestment.aa_m_MyInvestmentLevel[i] = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.investLevelArr[i];
			} else {
				DataMgr.Instance.main.aa_m_DataInvestment.aa_m_DataInvestmentInfoArr[i].state = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.companyArr[i];
				DataMgr.__BB_OBFUSCATOR_18().main.aa_m_DataInvestment.aa_m_MyInvestmentLevel[i] = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)0;
			}
		}
		// Building states are copied verbatim, with no 0/1 mapping, so any stored integer becomes
		// the state.
		for (int i = 0; i < _data.countryArr.Count; i++) {
			DataMgr.__BB_OBFUSCATOR_0().main.aa_m_Country.aa_DataCountryBuildingState[i].state = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.countryArr[i];
		}
		DataMgr.__BB_OBFUSCATOR_18().main.aa_m_Country.aa_LeftTax = (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)_data.countryTotalTax;
		DataMgr.Instance.main.aa_m_DataOption.aa_isGoFacebook = _data.isGoFacebook;
		DataMgr.__BB_OBFUSCATOR_0().main.aa_m_DataOption.aa_isReceiveInviteFriends = _data.isInviteFriends;
		DataMgr.__BB_OBFUSCATOR_0().town.aa_TownTotalDay = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.townTotalDay;
		DataMgr.Instance.town.aa_TownCurrentDay = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.townCurrentDay;
		DataMgr.__BB_OBFUSCATOR_18().town.aa_TownCurrentTime = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.townCurrentTime;
		DataMgr.__BB_OBFUSCATOR_18().town.aa_CafeRepeatNum = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.cafeRepeatNum;
		DataMgr.Instance.town.aa_AttendGymNum = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.martialGymAttendNum;
		DataMgr.__BB_OBFUSCATOR_18().town.aa_BeltNum = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.martialBelt;
		// Only a stored 1 marks the menu as bought. A stored 2 therefore gives false here.
		for (int i = 0; i < _data.isMenuLockArr.Count; i++) {
			if (_data.isMenuLockArr[i] == 1) {
				DataMgr.__BB_OBFUSCATOR_18().town.aa_isBuyMenuArr[i] = true;
			} else {
				DataMgr.Instance.town.aa_isBuyMenuArr[i] = false;
			}
		}
		// The mapping is the opposite way round: only 0 gives false, so a stored 2 gives true.
		for (int i = 0; i < _data.isMenuDoneArr.Count; i++) {
			if (_data.isMenuDoneArr[i] == 0) {
				DataMgr.Instance.town.aa_IsCurrentTimeMoreThan24MenuDone[i] = false;
			} else {
				DataMgr.__BB_OBFUSCATOR_0().town.aa_IsCurrentTimeMoreThan24MenuDone[i] = true;
			}
		}
		DataMgr.__BB_OBFUSCATOR_0().town.aa_m_DataTown.aa_ExtraRewardBuff = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.extraPoint;
		DataMgr.__BB_OBFUSCATOR_0().town.aa_m_DataTown.aa_RewardBuff = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.tabBuffPoint;
		DataMgr.__BB_OBFUSCATOR_18().town.aa_m_DataTown.aa_SecondsBuff = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.secondsBuffPoint;
		DataMgr.__BB_OBFUSCATOR_0().town.aa_m_DataTown.aa_TreasureBuff = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.rewardBuffPoint;
		// Ingredient counts are matched by position. Slots past the end of beggarItemArr keep
		// their counts.
		for (int i = 0; i < _data.beggarItemArr.Count; i++) {
			DataMgr.__BB_OBFUSCATOR_18().town.aa_m_DataTown.aa_m_IngredientArr[i].count = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.beggarItemArr[i];
		}
		for (int i = 0; i < _data.isWallArr.Count; i++) {
			// The wall flags are already booleans in the save and are assigned without conversion.
			DataMgr.__BB_OBFUSCATOR_0().town.aa_m_DataTown.aa_m_IsItemWallArr[i] = _data.isWallArr[i];
		}
		DataMgr.__BB_OBFUSCATOR_0().town.aa_m_DataMixturePill.aa_NightMarketSoldOut = _data.isSoldOut;
		for (int i = 0; i < _data.donateArr.Count; i++) {
			// Donate levels are matched by position, the same way as the alba levels.
			DataMgr.Instance.town.aa_m_DataDonate.aa_m_DonateLevelArr[i].level = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.donateArr[i];
		}
		DataMgr.__BB_OBFUSCATOR_18().town.aa_m_DataDonate.aa_isBuyFood = _data.buyFood;
		DataMgr.__BB_OBFUSCATOR_18().town.aa_m_DataDonate.aa_FreeDonationLevel = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.donateFreeLevel;
		DataMgr.__BB_OBFUSCATOR_0().town.aa_m_DataDonate.aa_DonatePoint = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.donatePoint;
		DataMgr.__BB_OBFUSCATOR_0().town.aa_m_DataAutoBank.aa_m_DepositMoney = (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)_data.totalDeposit;
		DataMgr.__BB_OBFUSCATOR_18().town.aa_m_DataAutoBank.aa_InterestRate = (CodeStage.AntiCheat.ObscuredTypes.ObscuredDouble)_data.interestRate;
		DataMgr.Instance.town.aa_m_DataAutoBank.aa_EnterCount = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.enterBankCount;
		// As with isMenuDoneArr, only 0 clears trueCheck; any other number sets it.
		for (int i = 0; i < _data.bankArr.Count; i++) {
			if (_data.bankArr[i] == 0) {
				DataMgr.__BB_OBFUSCATOR_0().town.aa_m_DataAutoBank.aa_m_DataBankPrice[i].trueCheck = false;
			} else {
				DataMgr.__BB_OBFUSCATOR_0().town.aa_m_DataAutoBank.aa_m_DataBankPrice[i].trueCheck = true;
			}
		}
		DataMgr.Instance.town.aa_m_DataLeague.aa_LeagueOverwatchLegendBestScore = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.leagueOverwatchLegendBestScore;
		DataMgr.__BB_OBFUSCATOR_18().town.aa_m_DataLeague.aa_FindCoinBestScore = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.findCoinBestScore;
		DataMgr.__BB_OBFUSCATOR_18().town.aa_m_DataLeague.aa_FindCostBestTime = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.findCostBestTime;
		DataMgr.Instance.town.aa_m_DataLeague.aa_MatchGameBestTime = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.matchGameBestTime;
		// Parsing with ko-KR means the stored text must be a date form that culture accepts. An
		// unparseable string throws FormatException, and the fields after this line stay
		// unwritten.
		DataMgr.Instance.town.aa_m_DataSleep.aa_StartSleepTime = System.DateTime.Parse(_data.startSleepTime, System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));
		// skillLevel's count drives the loop, so skillStartCoolTime must be at least as long. Each
		// of its entries goes through the same ko-KR parse.
		for (int i = 0; i < _data.skillLevel.Count; i++) {
			DataMgr.__BB_OBFUSCATOR_0().main.aa_m_AlbaMgr.aa_m_SkillLevel[i] = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.skillLevel[i];
			DataMgr.__BB_OBFUSCATOR_0().main.aa_m_AlbaMgr.aa_m_SkillStartCoolTime[i] = System.DateTime.Parse(_data.skillStartCoolTime[i], System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));
		}
		for (int i = 0; i < _data.questLevel.Count; i++) {
			// Quest levels are matched by position into aa_m_DataQuestArr.
			DataMgr.Instance.option.aa_m_Quest.aa_m_DataQuestArr[i].currentLevel = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.questLevel[i];
		}
		// This is the one value here wrapped as ObscuredFloat.
		DataMgr.__BB_OBFUSCATOR_18().town.aa_ParkGameBestScore = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)_data.parkGameBestScore;
		DataMgr.__BB_OBFUSCATOR_18().option.aa_DataAttendance.aa_isForpresent = _data.attendanceRecordImpossible;
		DataMgr.__BB_OBFUSCATOR_18().option.aa_DataAttendance.aa_attendanceDay = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.attendanceDay;
		// An empty saveTime skips parsing, and the attendance date takes ServerTimer's current
		// time instead.
		if (_data.saveTime != string.Empty)
			DataMgr.Instance.option.aa_DataAttendance.aa_currentDate = System.DateTime.Parse(_data.saveTime, System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));
		else
			DataMgr.Instance.option.aa_DataAttendance.aa_currentDate = ServerTimer.Instance.currentTime;
		DataMgr.__BB_OBFUSCATOR_18().main.aa_m_DataInvestmentLevel.aa_cashPerTabLevel = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.cashPerTabLevel;
		DataMgr.__BB_OBFUSCATOR_0().main.aa_m_DataInvestmentLevel.aa_cashPerSecondsLevel = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.cashPerSecondsLevel;
		// An empty list resets outfit slots 1 to 75 to state 0. A non-empty list writes from slot
		// 0 up to its count.
		if (_data.stateArr.Count != 0) {
			for (int i = 0; i < _data.stateArr.Count; i++) {
				// States are copied without a cast, so slot i receives stateArr[i] exactly.
				DataMgr.Instance.town.aa_OutfitClothState.aa_DataOutfitClothStateArr[i].state = _data.stateArr[i];
			}
		} else {
			for (int i = 1; i < 76; i++) {
				DataMgr.Instance.town.aa_OutfitClothState.aa_DataOutfitClothStateArr[i].state = 0;
			}
		}
		// selectClothID is written whichever branch ran above.
		DataMgr.Instance.town.aa_OutfitClothState.aa_currentClothState = _data.selectClothID;
		// Saved data writes from slot 0, while the
		// empty-list default opens slots 0 to 6 with time 0. plantCurrentTimeArr must be at least
		// as long as plantOpenArr.
		if (_data.plantOpenArr.Count > 0) {
			for (int i = 0; i < _data.plantOpenArr.Count; i++) {
				DataMgr.Instance.town.aa_m_DataPlantTime.aa_m_DataPlantTimeArr[i].openState = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.plantOpenArr[i];
				DataMgr.__BB_OBFUSCATOR_0().town.aa_m_DataPlantTime.aa_m_DataPlantTimeArr[i].currentTime = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.plantCurrentTimeArr[i];
			}
		} else {
			for (int i = 0; i < 7; i++) {
				DataMgr.__BB_OBFUSCATOR_18().town.aa_m_DataPlantTime.aa_m_DataPlantTimeArr[i].openState = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)1;
				DataMgr.Instance.town.aa_m_DataPlantTime.aa_m_DataPlantTimeArr[i].currentTime = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)0;
			}
		}
		if (_data.startTime != string.Empty)
			DataMgr.Instance.main.aa_StartTime = System.DateTime.Parse(_data.startTime, System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));
		else
			DataMgr.__BB_OBFUSCATOR_18().main.aa_StartTime = ServerTimer.__BB_OBFUSCATOR_40().currentTime;
		DataMgr.__BB_OBFUSCATOR_0().main.aa_IsFirstPickUpTheButton = _data.firstPurchase;
		for (int i = 0; i < _data.eventPurchaseArray.Count; i++) {
			// Event purchase entries are copied by position. Slots past the saved count keep their
			// values.
			DataMgr.Instance.main.aa_m_EventPurchaseArray[i] = _data.eventPurchaseArray[i];
		}
		// An empty eventTime likewise falls back to the server's current time instead of being
		// parsed.
		if (_data.eventTime != string.Empty)
			DataMgr.__BB_OBFUSCATOR_18().main.aa_m_EventDate = System.DateTime.Parse(_data.eventTime, System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));
		else
			DataMgr.Instance.main.aa_m_EventDate = ServerTimer.__BB_OBFUSCATOR_40().currentTime;
		DataMgr.__BB_OBFUSCATOR_18().main.aa_EventNum = _data.eventNum;
		DataMgr.Instance.town.aa_isFirstInFarm = _data.firstInFarm;
		for (int i = 0 ; i < _data.dollArr.Count ; i++)
		{
			// Each doll entry is cast to ObscuredInt and stored at the same index.
			DataMgr.__BB_OBFUSCATOR_18().main.aa_m_DataDoll.aa_m_DataDollArr[i] = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.dollArr[i];
		}

		for (int i = 0; i < _data.FishesCount.Count; i++)
		{
			DataMgr.__BB_OBFUSCATOR_0().m_DataFish.__BB_OBFUSCATOR_95(i, _data.FishesCount[i]);
		}
		DataMgr.__BB_OBFUSCATOR_0().m_DataFish.aa_MadeFoodCount = _data.MadeFoodCount;

		// The count of d_CheckItBuyDance1 drives all three assignments, so d_CheckItBuyDance2 and
		// d_CheckItUsedDance must be at least as long.
		for(int i=0;i<_data.d_CheckItBuyDance1.Count;i++) {
			DataMgr.Instance.main.aa_m_DataDanceMgr.aa_d_CheckItBuyDance1[i] = _data.d_CheckItBuyDance1[i];
			DataMgr.__BB_OBFUSCATOR_18().main.aa_m_DataDanceMgr.aa_d_CheckItBuyDance2[i] = _data.d_CheckItBuyDance2[i];
			DataMgr.__BB_OBFUSCATOR_0().main.aa_m_DataDanceMgr.aa_d_CheckItUsedDance[i] = _data.d_CheckItUsedDance[i];
		}

		DataMgr.__BB_OBFUSCATOR_18().main.aa_m_DataDanceMgr.aa_d_CheckItBoughtAll = _data.isBuyAllDance;
		// This call comes after the three dance arrays and aa_d_CheckItBoughtAll are restored. The
		// two AlbaGroupDance flags below are assigned only after it, so it runs with their
		// previous values.
		DataMgr.__BB_OBFUSCATOR_18().main.aa_m_DataDanceMgr.__BB_OBFUSCATOR_28();

		// The four Ssah counters are copied straight from the save as ObscuredInt.
		DataMgr.Instance.Ssah.aa_d_TotalPlay = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.d_TotalPlay;
		DataMgr.__BB_OBFUSCATOR_0().Ssah.aa_d_MultiWin = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.d_MultiWin;
		DataMgr.__BB_OBFUSCATOR_18().Ssah.aa_d_MultiLose = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.d_MultiLose;
		DataMgr.__BB_OBFUSCATOR_0().Ssah.aa_d_SingleBestScore = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)_data.d_SingleBestScore;

		DataMgr.__BB_OBFUSCATOR_18().main.aa_m_DataDanceMgr.aa_d_CheckAlbaGroupDanceBought = _data.d_CheckAlbaGroupDanceBought;
		DataMgr.__BB_OBFUSCATOR_0().main.aa_m_DataDanceMgr.aa_d_CheckAlbaGroupDanceApply = _data.d_CheckAlbaGroupDanceApply;
		Localization.__BB_OBFUSCATOR_50().__BB_OBFUSCATOR_2 (_data.d_DeviceLanguage);

		// This call comes only after every field above is in place. LoadScene(1) comes last and
		// loads build index 1 in the default single mode, which unloads the current scene.
		DataMgr.__BB_OBFUSCATOR_18().__BB_OBFUSCATOR_71();
		SceneManager.LoadScene(1);
	}
}
