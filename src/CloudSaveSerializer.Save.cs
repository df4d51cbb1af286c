/*
 * Builds a snapshot of the current game state for cloud saving by reading the DataMgr, CartoonMgr
 * and Localization singletons into one CloudParserData object, then returns it as JSON through
 * Unity's JsonUtility. Scalars are copied with casts. Boolean arrays are mostly stored as 0/1
 * integers, and times are stored as invariant-culture strings. Array-backed state is flattened
 * into lists whose lengths come from each source's count or Length. Every singleton it touches
 * must already be set up, and DataMgr.Instance.Save() runs partway through as a side effect.
 */
using UnityEngine;

public partial class CloudSaveSerializer
{
	/// <summary>
	/// Each call builds a new CloudParserData and fills it in a fixed order. Entries are added to
	/// its lists straight away, so its constructor must leave every list non-null.
	/// </summary>
	public string SetCloudeParseData()
	{
		CloudParserData cloudParserData = new CloudParserData();
		cloudParserData.cash = (double)DataMgr.Instance.cash;
		cloudParserData.mana = (int)DataMgr.Instance.mana;
		cloudParserData.goldmana = (int)DataMgr.Instance.goldmana;
		cloudParserData.winPoint = (int)DataMgr.Instance.main.WinPoint;
		cloudParserData.losePoint = (int)DataMgr.Instance.main.LosePoint;
		cloudParserData.drawPoint = (int)DataMgr.Instance.main.DrawPoint;
		// The snapshot always carries false here, whatever the local state is.
		cloudParserData.isFirstCloudSaveAfterGoldManaAdd = false;
		// The outer loop runs cartoonTypeLength times and each inner loop runs to its own row's
		// Length, so rows may differ in size. For example, rows of 3 and 5 flags give inner lists
		// of 3 and 5 entries. isUnlockCartoonArr needs at least cartoonTypeLength rows.
		for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++)
		{
			// Each row is wrapped in its own object because JsonUtility does not serialize a list
			// of lists directly.
			IsUnlockCartoonList isUnlockCartoonList = new IsUnlockCartoonList();
			for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++)
			{
				// An unlocked flag is stored as 1 and a locked one as 0.
				isUnlockCartoonList.isUnlockCartoonArr.Add((!CartoonMgr.Instance.isUnlockCartoonArr[i][j]) ? 0 : 1);
			}
			cloudParserData.isUnlockCartoonListArr.Add(isUnlockCartoonList);
		}
		cloudParserData.introActive = DataMgr.Instance.main.IntroActive;
		cloudParserData.beggarLevel = (int)DataMgr.Instance.main.Progress.Character.level;
		// Albas is indexed up to SlotCount, so it must hold at least SlotCount entries.
		for (int k = 0; k < DataMgr.Instance.main.Items.SlotCount; k++)
		{
			cloudParserData.albaLevelArr.Add((int)DataMgr.Instance.main.Items.Albas[k].level);
		}
		// This yields rowCount WealthList entries, each holding parallel state and cost lists. For
		// example, a 2x3 grid gives 2 lists with 3 states and 3 costs each.
		for (int l = 0; l < DataMgr.Instance.main.Shop.rowCount; l++)
		{
			// WealthList wraps each row for the same JsonUtility reason. Every row gets exactly
			// columnCount entries, so wealthGrid[l] must hold at least that many.
			WealthList wealthList = new WealthList();
			for (int m = 0; m < DataMgr.Instance.main.Shop.columnCount; m++)
			{
				wealthList.wealthArr.Add((int)DataMgr.Instance.main.Shop.wealthGrid[l][m].state);
				wealthList.wealthCostArr.Add((double)DataMgr.Instance.main.Shop.wealthGrid[l][m].currentCost);
			}
			cloudParserData.wealthListArr.Add(wealthList);
		}
		for (int n = 0; n < DataMgr.Instance.main.Skills.CompanyCount; n++)
		{
			// These three lists run in parallel by index n. investLevels must be at least as long
			// as companies' count, CompanyCount.
			cloudParserData.companyArr.Add((int)DataMgr.Instance.main.Skills.companies[n].state);
			cloudParserData.companyCostArr.Add((double)DataMgr.Instance.main.Skills.companies[n].currentCost);
			cloudParserData.investLevelArr.Add((int)DataMgr.Instance.main.Skills.investLevels[n]);
		}
		// countries must have at least CountryCount entries.
		for (int num = 0; num < DataMgr.Instance.main.Donations.CountryCount; num++)
		{
			cloudParserData.countryArr.Add((int)DataMgr.Instance.main.Donations.countries[num].state);
		}
		cloudParserData.countryTotalTax = (double)DataMgr.Instance.main.Donations.PendingCash;
		cloudParserData.isGoFacebook = DataMgr.Instance.main.Boosters.IsGoFacebook;
		cloudParserData.isInviteFriends = DataMgr.Instance.main.Boosters.IsInviteFriends;
		cloudParserData.townTotalDay = (int)DataMgr.Instance.town.TownTotalDay;
		cloudParserData.townCurrentDay = (int)DataMgr.Instance.town.TownCurrentDay;
		cloudParserData.townCurrentTime = (int)DataMgr.Instance.town.TownCurrentTime;
		cloudParserData.cafeRepeatNum = (int)DataMgr.Instance.town.CafeRepeatNum;
		cloudParserData.martialGymAttendNum = (int)DataMgr.Instance.town.MartialGymAttendNum;
		cloudParserData.martialBelt = (int)DataMgr.Instance.town.MartialBelt;
        // Both menu lists take their length from their source arrays, so a restore can rely on the
        // saved list length matching the local array.
        for (int num = 0; num < DataMgr.Instance.town.IsMenuLocked.Length; num++)
        {
            cloudParserData.isMenuLockArr.Add((!DataMgr.Instance.town.IsMenuLocked[num]) ? 0 : 1);
        }
        for (int num = 0; num < DataMgr.Instance.town.IsMenuDone.Length; num++)
        {
            cloudParserData.isMenuDoneArr.Add((!DataMgr.Instance.town.IsMenuDone[num]) ? 0 : 1);
        }
        cloudParserData.extraPoint = (int)DataMgr.Instance.town.Cafe.ExtraPoint;
		cloudParserData.tabBuffPoint = (int)DataMgr.Instance.town.Cafe.TabBuffPoint;
		cloudParserData.secondsBuffPoint = (int)DataMgr.Instance.town.Cafe.SecondsBuffPoint;
		cloudParserData.rewardBuffPoint = (int)DataMgr.Instance.town.Cafe.RewardBuffPoint;
		// One count is stored per cafe item, in array order.
		for (int num2 = 0; num2 < DataMgr.Instance.town.Cafe.Items.Length; num2++)
		{
			cloudParserData.beggarItemArr.Add((int)DataMgr.Instance.town.Cafe.Items[num2].count);
		}
        // Unlike the other flag arrays, wall flags are added without a 0/1 conversion.
        for (int num = 0; num < DataMgr.Instance.town.Cafe.WallFlags.Length; num++)
        {
            cloudParserData.isWallArr.Add(DataMgr.Instance.town.Cafe.WallFlags[num]);
        }
        // The field named isSoldOut is filled from the farm's IsEnabled value.
        cloudParserData.isSoldOut = DataMgr.Instance.town.Farm.IsEnabled;
		for (int num3 = 0; num3 < DataMgr.Instance.town.Shop.Donates.Length; num3++)
		{
			cloudParserData.donateArr.Add((int)DataMgr.Instance.town.Shop.Donates[num3].level);
		}
		cloudParserData.buyFood = DataMgr.Instance.town.Shop.BuyFood;
		cloudParserData.donateFreeLevel = (int)DataMgr.Instance.town.Shop.FreeLevel;
		cloudParserData.donatePoint = (int)DataMgr.Instance.town.Shop.DonatePoint;
		cloudParserData.totalDeposit = (double)DataMgr.Instance.town.Gym.TotalDeposit;
		cloudParserData.interestRate = (double)DataMgr.Instance.town.Gym.InterestRate;
		cloudParserData.enterBankCount = (int)DataMgr.Instance.town.Gym.EnterBankCount;
		// Each bank button contributes 1 if its trueCheck is set and 0 otherwise.
		for (int num4 = 0; num4 < DataMgr.Instance.town.Gym.BankButtons.Length; num4++)
		{
			cloudParserData.bankArr.Add((!DataMgr.Instance.town.Gym.BankButtons[num4].trueCheck) ? 0 : 1);
		}
		cloudParserData.leagueOverwatchLegendBestScore = (int)DataMgr.Instance.town.Belt.LeagueBestScore;
		cloudParserData.findCoinBestScore = (int)DataMgr.Instance.town.Belt.FindCoinBestScore;
		cloudParserData.findCostBestTime = (int)DataMgr.Instance.town.Belt.FindCostBestTime;
		cloudParserData.matchGameBestTime = (int)DataMgr.Instance.town.Belt.MatchGameBestTime;
		// The invariant culture makes the '/' and ':' in the pattern print literally on any
		// device, and HH gives a 24-hour clock, so 2:05:09 PM appears as 14:05:09.
		cloudParserData.startSleepTime = DataMgr.Instance.town.TownMenu.SleepStartTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
		for (int num5 = 0; num5 < DataMgr.Instance.main.Progress.SkillLevels.Length; num5++)
		{
			// skillLevel and skillStartCoolTime stay index-aligned. SkillCoolTimes needs at least as
			// many entries as SkillLevels.
			cloudParserData.skillLevel.Add((int)DataMgr.Instance.main.Progress.SkillLevels[num5]);
			// Cool-down times use the same invariant pattern as the sleep time, so one parser can
			// read all of them back.
			cloudParserData.skillStartCoolTime.Add(DataMgr.Instance.main.Progress.SkillCoolTimes[num5].ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
		}
		for (int num6 = 0; num6 < DataMgr.Instance.option.Quests.QuestItems.Length; num6++)
		{
			cloudParserData.questLevel.Add((int)DataMgr.Instance.option.Quests.QuestItems[num6].currentLevel);
		}
		cloudParserData.parkGameBestScore = (float)DataMgr.Instance.town.ParkGameBestScore;
		cloudParserData.attendanceRecordImpossible = DataMgr.Instance.option.ExtraQuests.AttendanceRecordImpossible;
		cloudParserData.attendanceDay = (int)DataMgr.Instance.option.ExtraQuests.AttendanceDay;
		// saveTime is only assigned when this check passes; otherwise it keeps whatever value
		// CloudParserData starts with.
		if (DataMgr.Instance.option.ExtraQuests.SaveTime.ToString() != string.Empty)
		{
			cloudParserData.saveTime = DataMgr.Instance.option.ExtraQuests.SaveTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
		}
		cloudParserData.cashPerTabLevel = (int)DataMgr.Instance.main.Dolls.CashPerTabLevel;
		cloudParserData.cashPerSecondsLevel = (int)DataMgr.Instance.main.Dolls.CashPerSecondsLevel;
		// Cloths must hold at least ClothCount entries. States are copied as they are, without a
		// cast.
		for (int num7 = 0; num7 < DataMgr.Instance.town.MiniGame.ClothCount; num7++)
		{
			cloudParserData.stateArr.Add(DataMgr.Instance.town.MiniGame.Cloths[num7].state);
		}
		cloudParserData.selectClothID = DataMgr.Instance.town.MiniGame.SelectedClothIndex;
		// Open state and current time are stored in two parallel lists, one entry per preference
		// slot.
		for (int num8 = 0; num8 < DataMgr.Instance.town.Preference.SlotCount; num8++)
		{
			cloudParserData.plantOpenArr.Add((int)DataMgr.Instance.town.Preference.Slots[num8].openState);
			cloudParserData.plantCurrentTimeArr.Add((int)DataMgr.Instance.town.Preference.Slots[num8].currentTime);
		}
		cloudParserData.firstInFarm = DataMgr.Instance.town.FirstInFarm;
		// startTime follows the same conditional rule as saveTime above.
		if (DataMgr.Instance.main.StartTime.ToString() != string.Empty)
		{
			cloudParserData.startTime = DataMgr.Instance.main.StartTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
		}
		cloudParserData.firstPurchase = DataMgr.Instance.main.FirstPurchase;
		// The event purchase entries are copied element by element, in order.
		for (int num9 = 0; num9 < DataMgr.Instance.main.EventPurchaseArray.Length; num9++)
		{
			cloudParserData.eventPurchaseArray.Add(DataMgr.Instance.main.EventPurchaseArray[num9]);
		}
		if (DataMgr.Instance.main.EventTime.ToString() != string.Empty)
		{
			cloudParserData.eventTime = DataMgr.Instance.main.EventTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
		}
		cloudParserData.eventNum = DataMgr.Instance.main.EventNum;
		for (int num10 = 0; num10 < DataMgr.Instance.main.Wealth.Values.Length; num10++)
		{
			cloudParserData.dollArr.Add((int)DataMgr.Instance.main.Wealth.Values[num10]);
		}
		// One count per fish kind is fetched through GetFishCount, so FishesCount ends with
		// FishKindTotal entries.
		for (int num11 = 0; num11 < DataMgr.Instance.m_DataFish.FishKindTotal; num11++)
		{
			cloudParserData.FishesCount.Add(DataMgr.Instance.m_DataFish.GetFishCount(num11));
		}
		cloudParserData.MadeFoodCount = DataMgr.Instance.m_DataFish.MadeFoodCount;
		Debug.Log("Before");
		for (int num12 = 0; num12 < DataMgr.Instance.main.Lottery.DanceCount; num12++)
		{
			// The three dance lists are filled in step, one entry each per index. The three source
			// arrays need at least DanceCount entries.
			cloudParserData.d_CheckItBuyDance1.Add(DataMgr.Instance.main.Lottery.UnlockedFlags[num12]);
			cloudParserData.d_CheckItBuyDance2.Add(DataMgr.Instance.main.Lottery.PurchasedFlags[num12]);
			cloudParserData.d_CheckItUsedDance.Add(DataMgr.Instance.main.Lottery.UsedDanceIds[num12]);
		}
		cloudParserData.isBuyAllDance = DataMgr.Instance.main.Lottery.IsBuyAllDance;
		// The local save runs after the lottery fields are captured and before the values below
		// are read. Those values therefore reflect state at or after the save.
		DataMgr.Instance.Save();
		cloudParserData.d_TotalPlay = (int)DataMgr.Instance.Ssah.MultiTotalRecord;
		cloudParserData.d_MultiWin = (int)DataMgr.Instance.Ssah.MultiWin;
		cloudParserData.d_MultiLose = (int)DataMgr.Instance.Ssah.MultiLose;
		cloudParserData.d_SingleBestScore = (int)DataMgr.Instance.Ssah.SingleBestScore;
		// The language index is read from a static member, while the default flag comes from the
		// Localization instance.
		cloudParserData.d_DeviceLanguage = Localization.CurrentLanguageIndex;
		cloudParserData.d_DeviceLanguageisDefault = Localization.Instance.DeviceLanguageisDefault;
		cloudParserData.d_CheckAlbaGroupDanceBought = DataMgr.Instance.main.Lottery.IsBuyGroupDance;
		cloudParserData.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.Lottery.IsApplyGroupDance;
		// The returned string is the only output of this method. Nothing is sent or written to
		// storage here apart from the DataMgr save above.
		return JsonUtility.ToJson(cloudParserData);
	}
}
