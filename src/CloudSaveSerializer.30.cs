using UnityEngine;

public partial class CloudSaveSerializer
{
	/// <summary>
	/// Builds a CloudParserData snapshot from DataMgr, CartoonMgr and Localization, and returns it
	/// as JSON. Every singleton and sub-object read here must already exist when this is called.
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
		// The outgoing record always carries false here, whatever the local value is.
		cloudParserData.isFirstCloudSaveAfterGoldManaAdd = false;
		for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++)
		{
			IsUnlockCartoonList isUnlockCartoonList = new IsUnlockCartoonList();
			// Each row takes its length from its own inner array, so rows may differ in length.
			// Each row is wrapped in an IsUnlockCartoonList because JsonUtility does not serialize
			// a list of lists directly.
			for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++)
			{
				// Booleans are stored as 1 for true and 0 for false. The menu and bank lists below
				// use the same encoding.
				isUnlockCartoonList.isUnlockCartoonArr.Add((!CartoonMgr.Instance.isUnlockCartoonArr[i][j]) ? 0 : 1);
			}
			cloudParserData.isUnlockCartoonListArr.Add(isUnlockCartoonList);
		}
		cloudParserData.introActive = DataMgr.Instance.main.IntroActive;
		cloudParserData.beggarLevel = (int)DataMgr.Instance.main.Progress.Character.level;
		for (int k = 0; k < DataMgr.Instance.main.Items.SlotCount; k++)
		{
			cloudParserData.albaLevelArr.Add((int)DataMgr.Instance.main.Items.Albas[k].level);
		}
		for (int l = 0; l < DataMgr.Instance.main.Shop.rowCount; l++)
		{
			// WealthList wraps each row for the same JsonUtility reason. Every row gets exactly
			// NMNABMAJKND entries, so EIOAMIAPLIH[l] must hold at least that many.
			WealthList wealthList = new WealthList();
			for (int m = 0; m < DataMgr.Instance.main.Shop.columnCount; m++)
			{
				// wealthArr and wealthCostArr are filled in step, so index m in one matches index
				// m in the other.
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
		for (int num = 0; num < DataMgr.Instance.main.Donations.CountryCount; num++)
		{
			cloudParserData.countryArr.Add((int)DataMgr.Instance.main.Donations.countries[num].state);
		}
		cloudParserData.countryTotalTax = (double)DataMgr.Instance.main.Donations.PendingCash;
		cloudParserData.isGoFacebook = DataMgr.Instance.main.Boosters.IsGoFacebook;
		cloudParserData.isInviteFriends = DataMgr.Instance.main.Boosters.IsInviteFriends;
		cloudParserData.townTotalDay = (int)DataMgr.Instance.town.DIIEDIPLBHE;
		cloudParserData.townCurrentDay = (int)DataMgr.Instance.town.POANHPMMACP;
		cloudParserData.townCurrentTime = (int)DataMgr.Instance.town.LPGNFLIAECD;
		cloudParserData.cafeRepeatNum = (int)DataMgr.Instance.town.AAIDJONNLKP;
		cloudParserData.martialGymAttendNum = (int)DataMgr.Instance.town.IDLECLLNJGO;
		cloudParserData.martialBelt = (int)DataMgr.Instance.town.HMBJGJMFPAA;
        for (int num = 0; num < DataMgr.Instance.town.ACPIGFBJIDN.Length; num++)
        {
            cloudParserData.isMenuLockArr.Add((!DataMgr.Instance.town.ACPIGFBJIDN[num]) ? 0 : 1);
        }
        for (int num = 0; num < DataMgr.Instance.town.ECOFPMINDBF.Length; num++)
        {
            cloudParserData.isMenuDoneArr.Add((!DataMgr.Instance.town.ECOFPMINDBF[num]) ? 0 : 1);
        }
        cloudParserData.extraPoint = (int)DataMgr.Instance.town.JNPLHINPAHL.FOJOKCCKKBB;
		cloudParserData.tabBuffPoint = (int)DataMgr.Instance.town.JNPLHINPAHL.FIEDHHPBCEL;
		cloudParserData.secondsBuffPoint = (int)DataMgr.Instance.town.JNPLHINPAHL.JJKMMJJNMNJ;
		cloudParserData.rewardBuffPoint = (int)DataMgr.Instance.town.JNPLHINPAHL.FKFGAAJEDLP;
		for (int num2 = 0; num2 < DataMgr.Instance.town.JNPLHINPAHL.DLFCICDPBGP.Length; num2++)
		{
			cloudParserData.beggarItemArr.Add((int)DataMgr.Instance.town.JNPLHINPAHL.DLFCICDPBGP[num2].count);
		}
        for (int num = 0; num < DataMgr.Instance.town.JNPLHINPAHL.MILKAKELBHE.Length; num++)
        {
            cloudParserData.isWallArr.Add(DataMgr.Instance.town.JNPLHINPAHL.MILKAKELBHE[num]);
        }
        cloudParserData.isSoldOut = DataMgr.Instance.town.KFFELMDPBOG.OHNJGLPOLCH;
		for (int num3 = 0; num3 < DataMgr.Instance.town.PHOKGJDEMPP.CIIJIEEPAKC.Length; num3++)
		{
			cloudParserData.donateArr.Add((int)DataMgr.Instance.town.PHOKGJDEMPP.CIIJIEEPAKC[num3].level);
		}
		cloudParserData.buyFood = DataMgr.Instance.town.PHOKGJDEMPP.JHONMELHIHJ;
		cloudParserData.donateFreeLevel = (int)DataMgr.Instance.town.PHOKGJDEMPP.AFIENMPJEIC;
		cloudParserData.donatePoint = (int)DataMgr.Instance.town.PHOKGJDEMPP.GFIMHMPLCGI;
		cloudParserData.totalDeposit = (double)DataMgr.Instance.town.ANCCPDFDJPL.NIFEIPMIOBH;
		cloudParserData.interestRate = (double)DataMgr.Instance.town.ANCCPDFDJPL.JHABMOPHDPF;
		cloudParserData.enterBankCount = (int)DataMgr.Instance.town.ANCCPDFDJPL.IMJOOKKLIAN;
		for (int num4 = 0; num4 < DataMgr.Instance.town.ANCCPDFDJPL.FMFHCLNGLFE.Length; num4++)
		{
			cloudParserData.bankArr.Add((!DataMgr.Instance.town.ANCCPDFDJPL.FMFHCLNGLFE[num4].trueCheck) ? 0 : 1);
		}
		cloudParserData.leagueOverwatchLegendBestScore = (int)DataMgr.Instance.town.CLGJCKPADBO.IFIGGCPMHPE;
		cloudParserData.findCoinBestScore = (int)DataMgr.Instance.town.CLGJCKPADBO.DOCCCJNEGAP;
		cloudParserData.findCostBestTime = (int)DataMgr.Instance.town.CLGJCKPADBO.CACDLGEADAP;
		cloudParserData.matchGameBestTime = (int)DataMgr.Instance.town.CLGJCKPADBO.EMEGEFMJBNO;
		// All timestamps in the record share this pattern. In .NET, '/' and ':' in a custom format
		// stand for the current culture's separators, so whatever reads these strings must parse
		// them with the same pattern and culture.
		cloudParserData.startSleepTime = DataMgr.Instance.town.MGBGKCKHIOK.LLMNCMEIOIP.ToString("yyyy/MM/dd HH:mm:ss");
		for (int num5 = 0; num5 < DataMgr.Instance.main.Progress.SkillLevels.Length; num5++)
		{
			// skillLevel and skillStartCoolTime stay index-aligned. SkillCoolTimes needs at least as
			// many entries as SkillLevels.
			cloudParserData.skillLevel.Add((int)DataMgr.Instance.main.Progress.SkillLevels[num5]);
			cloudParserData.skillStartCoolTime.Add(DataMgr.Instance.main.Progress.SkillCoolTimes[num5].ToString("yyyy/MM/dd HH:mm:ss"));
		}
		for (int num6 = 0; num6 < DataMgr.Instance.option.JJOMPANJCOB.BCHECPGCJLO.Length; num6++)
		{
			cloudParserData.questLevel.Add((int)DataMgr.Instance.option.JJOMPANJCOB.BCHECPGCJLO[num6].currentLevel);
		}
		cloudParserData.parkGameBestScore = (float)DataMgr.Instance.town.GALPFOPHAGA;
		cloudParserData.attendanceRecordImpossible = DataMgr.Instance.option.JGDJPBPIGGL.NLAFKEEHGCL;
		cloudParserData.attendanceDay = (int)DataMgr.Instance.option.JGDJPBPIGGL.BBMLMAJOHBI;
		if (DataMgr.Instance.option.JGDJPBPIGGL.DHEOCKCMNIH.ToString() != string.Empty)
		{
			cloudParserData.saveTime = DataMgr.Instance.option.JGDJPBPIGGL.DHEOCKCMNIH.ToString("yyyy/MM/dd HH:mm:ss");
		}
		cloudParserData.cashPerTabLevel = (int)DataMgr.Instance.main.Dolls.CashPerTabLevel;
		cloudParserData.cashPerSecondsLevel = (int)DataMgr.Instance.main.Dolls.CashPerSecondsLevel;
		for (int num7 = 0; num7 < DataMgr.Instance.town.OHGOMKEOAPF.LIEJJHOCALP; num7++)
		{
			cloudParserData.stateArr.Add(DataMgr.Instance.town.OHGOMKEOAPF.NNADHGLDFKJ[num7].state);
		}
		cloudParserData.selectClothID = DataMgr.Instance.town.OHGOMKEOAPF.OLBDDGNCJAN;
		for (int num8 = 0; num8 < DataMgr.Instance.town.EKDFEGIPCOL.AOJFBMBGDFF; num8++)
		{
			// Open state and current time are paired by index in plantOpenArr and
			// plantCurrentTimeArr.
			cloudParserData.plantOpenArr.Add((int)DataMgr.Instance.town.EKDFEGIPCOL.MEPOANJGOAN[num8].openState);
			cloudParserData.plantCurrentTimeArr.Add((int)DataMgr.Instance.town.EKDFEGIPCOL.MEPOANJGOAN[num8].currentTime);
		}
		cloudParserData.firstInFarm = DataMgr.Instance.town.MPMEJKEFAOJ;
		if (DataMgr.Instance.main.StartTime.ToString() != string.Empty)
		{
			cloudParserData.startTime = DataMgr.Instance.main.StartTime.ToString("yyyy/MM/dd HH:mm:ss");
		}
		cloudParserData.firstPurchase = DataMgr.Instance.main.FirstPurchase;
		for (int num9 = 0; num9 < DataMgr.Instance.main.EventPurchaseArray.Length; num9++)
		{
			cloudParserData.eventPurchaseArray.Add(DataMgr.Instance.main.EventPurchaseArray[num9]);
		}
		if (DataMgr.Instance.main.EventTime.ToString() != string.Empty)
		{
			cloudParserData.eventTime = DataMgr.Instance.main.EventTime.ToString("yyyy/MM/dd HH:mm:ss");
		}
		cloudParserData.eventNum = DataMgr.Instance.main.EventNum;
		for (int num10 = 0; num10 < DataMgr.Instance.main.Wealth.Values.Length; num10++)
		{
			cloudParserData.dollArr.Add((int)DataMgr.Instance.main.Wealth.Values[num10]);
		}
		for (int num11 = 0; num11 < DataMgr.Instance.m_DataFish.NEFLJFJLOPB; num11++)
		{
			cloudParserData.FishesCount.Add(DataMgr.Instance.m_DataFish.GetFishCount(num11));
		}
		cloudParserData.MadeFoodCount = DataMgr.Instance.m_DataFish.IGGIOOPHKHE;
		Debug.Log("Before");
		for (int num12 = 0; num12 < DataMgr.Instance.main.Lottery.DanceCount; num12++)
		{
			// The three dance lists are filled in step, one entry each per index. The three source
			// arrays need at least JEMOOEGGINE entries.
			cloudParserData.d_CheckItBuyDance1.Add(DataMgr.Instance.main.Lottery.UnlockedFlags[num12]);
			cloudParserData.d_CheckItBuyDance2.Add(DataMgr.Instance.main.Lottery.PurchasedFlags[num12]);
			cloudParserData.d_CheckItUsedDance.Add(DataMgr.Instance.main.Lottery.UsedDanceIds[num12]);
		}
		cloudParserData.isBuyAllDance = DataMgr.Instance.main.Lottery.IsBuyAllDance;
		// Every call also runs DataMgr.Save here, after the dance fields and before the Ssah,
		// language and group-dance reads, so producing the JSON always writes local data as a side
		// effect. Moving this call changes which reads happen after the save.
		DataMgr.Instance.Save();
		cloudParserData.d_TotalPlay = (int)DataMgr.Instance.Ssah.EAKNGKLDEGD;
		cloudParserData.d_MultiWin = (int)DataMgr.Instance.Ssah.AAMFGCACGME;
		cloudParserData.d_MultiLose = (int)DataMgr.Instance.Ssah.HNNGLPLOENJ;
		cloudParserData.d_SingleBestScore = (int)DataMgr.Instance.Ssah.DMNEIMLOFND;
		cloudParserData.d_DeviceLanguage = Localization.CurrentLanguageIndex;
		cloudParserData.d_DeviceLanguageisDefault = Localization.Instance.DeviceLanguageisDefault;
		cloudParserData.d_CheckAlbaGroupDanceBought = DataMgr.Instance.main.Lottery.IsBuyGroupDance;
		cloudParserData.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.Lottery.IsApplyGroupDance;
		// JsonUtility writes only serializable fields of CloudParserData, and each List comes out
		// as a JSON array.
		return JsonUtility.ToJson(cloudParserData);
	}
}
