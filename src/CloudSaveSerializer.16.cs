/*
 * Restores a player's game state from a JSON cloud save, parsed with Unity's JsonUtility into a
 * CloudParserData object. The one method copies each parsed field into the live data held by
 * DataMgr and a few other managers, turning integer flags into bools and date strings into
 * DateTime values with the ko-KR culture. The length of each list in the save sets how many local
 * entries are overwritten, and local entries past that length keep their current values. Only
 * after every field is written does it call DataMgr.Instance.Save and load scene index 1. A
 * failure part way therefore leaves memory partly restored but not saved, and the scene does not
 * change.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
public class CloudSaveSerializer
{
    /// <summary>
    /// Nothing here catches exceptions, so bad JSON, a short local array or an unparseable date
    /// ends the method at that point with the earlier writes already applied in memory.
    /// </summary>
    public void LoadFromCloudJson(string json)
	{
		CloudParserData cloudParserData = new CloudParserData();
		cloudParserData = JsonUtility.FromJson<CloudParserData>(json);		
		DataMgr.Instance.cash = cloudParserData.cash;
		DataMgr.__BB_OBFUSCATOR_0().mana = cloudParserData.mana;
		DataMgr.__BB_OBFUSCATOR_0().main.BJLHMMFJEFI = cloudParserData.winPoint;
		DataMgr.__BB_OBFUSCATOR_18().main.NGPFCNMBNAC = cloudParserData.losePoint;
		DataMgr.__BB_OBFUSCATOR_18().main.ADCBPJJNJBP = cloudParserData.drawPoint;
		// When this flag is set, the cloud goldmana value is ignored and the count is fixed at 3.
		if (cloudParserData.isFirstCloudSaveAfterGoldManaAdd == true)
		{
			DataMgr.Instance.goldmana = 3;		
		}
		else
		{
			DataMgr.Instance.goldmana = cloudParserData.goldmana;
		}
		// Counts come from the cloud data, so
		// each local array must be at least as long, or an IndexOutOfRangeException stops the
		// restore.
		for(int i = 0; i < cloudParserData.isUnlockCartoonListArr.Count; i++)
		{			
			// Only the value 1 unlocks. For example, the row [1, 0, 2] becomes true, false, false.
			for(int j = 0; j < cloudParserData.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; j++)
			{
				if(cloudParserData.isUnlockCartoonListArr[i].isUnlockCartoonArr[j] == 1)
				{
					CartoonMgr.Instance.isUnlockCartoonArr[i][j] = true;
				}
				else
				{
					CartoonMgr.Instance.isUnlockCartoonArr[i][j] = false;
				}
			}
		}	
		
		DataMgr.__BB_OBFUSCATOR_0().main.PFIBDOMLOAP = cloudParserData.introActive;
		DataMgr.__BB_OBFUSCATOR_0().main.ECPFAJFMFKE.JJHNPFEKIML.level = cloudParserData.beggarLevel;
		// Each saved level goes to the entry with the same index, so the local array needs at
		// least albaLevelArr.Count entries.
		for(int i = 0; i < cloudParserData.albaLevelArr.Count; i++)
		{
			DataMgr.__BB_OBFUSCATOR_0().main.MNDNFKEHPLH.FJPGECKBJBP[i].level = cloudParserData.albaLevelArr[i];
		}
		for(int i = 0; i < cloudParserData.wealthListArr.Count; i++)
		{
			for(int j = 0; j < cloudParserData.wealthListArr[i].wealthArr.Count; j++)
			{
				// A state of 1 also restores that item's cost, so wealthCostArr[j] must exist for
				// every such j. Any other value sets the state to 0 and leaves the local
				// currentCost as it was.
				if(cloudParserData.wealthListArr[i].wealthArr[j] == 1)
				{
					DataMgr.Instance.main.EDKLPGLKFBH.EIOAMIAPLIH[i][j].state = 1;
					DataMgr.Instance.main.EDKLPGLKFBH.EIOAMIAPLIH[i][j].currentCost = cloudParserData.wealthListArr[i].wealthCostArr[j];
				}
				else
				{
					DataMgr.__BB_OBFUSCATOR_0().main.EDKLPGLKFBH.EIOAMIAPLIH[i][j].state = 0;
				}
			}
		}
		for(int i = 0; i < cloudParserData.companyArr.Count; i++)
		{
			// State 1 restores the cost and the invest level. Any other state value is copied as
			// it is, so a 2 stays 2, and the local cost is left unchanged.
			if(cloudParserData.companyArr[i] == 1)
			{
				DataMgr.__BB_OBFUSCATOR_18().main.CBNAGGEOHDG.BHDOCADBOID[i].state = 1;
				DataMgr.__BB_OBFUSCATOR_18().main.CBNAGGEOHDG.BHDOCADBOID[i].currentCost = cloudParserData.companyCostArr[i];
				DataMgr.Instance.main.CBNAGGEOHDG.MBFHFNCGHBO[i] = cloudParserData.investLevelArr[i];
			}
			else
			{
				DataMgr.__BB_OBFUSCATOR_18().main.CBNAGGEOHDG.BHDOCADBOID[i].state = cloudParserData.companyArr[i];
				// Any other company state discards the cloud invest level and resets it to 0.
				DataMgr.Instance.main.CBNAGGEOHDG.MBFHFNCGHBO[i] = 0;
			}
		}
		for(int i = 0; i < cloudParserData.countryArr.Count; i++)
		{
			DataMgr.__BB_OBFUSCATOR_18().main.FIPICKIPGEJ.OAMHLODHGFG[i].state = cloudParserData.countryArr[i];
		}
		DataMgr.__BB_OBFUSCATOR_0().main.FIPICKIPGEJ.PEGCGPHPFNN = cloudParserData.countryTotalTax;
		DataMgr.Instance.main.GJAFIFOPALJ.CIGDPLFMNKB = cloudParserData.isGoFacebook;
		DataMgr.Instance.main.GJAFIFOPALJ.IHNLAEIBFJB = cloudParserData.isInviteFriends;
		DataMgr.Instance.town.DIIEDIPLBHE = cloudParserData.townTotalDay;
		DataMgr.Instance.town.POANHPMMACP = cloudParserData.townCurrentDay;
		DataMgr.__BB_OBFUSCATOR_18().town.LPGNFLIAECD = cloudParserData.townCurrentTime;
		DataMgr.Instance.town.AAIDJONNLKP = cloudParserData.cafeRepeatNum;		
		DataMgr.__BB_OBFUSCATOR_18().town.IDLECLLNJGO = cloudParserData.martialGymAttendNum;
		DataMgr.Instance.town.HMBJGJMFPAA =cloudParserData.martialBelt;
		// This flag test differs from the one used for cartoons and bank entries: any nonzero
		// value counts as true here, so a 2 also locks.
		for(int i = 0; i < cloudParserData.isMenuLockArr.Count; i++)
		{
			if(cloudParserData.isMenuLockArr[i] == 0)
			{
				DataMgr.Instance.town.ACPIGFBJIDN[i] = false;
			}
			else
			{
				DataMgr.__BB_OBFUSCATOR_0().town.ACPIGFBJIDN[i] = true;
			}
		}
		for(int i = 0; i < cloudParserData.isMenuDoneArr.Count; i++)
		{
			if(cloudParserData.isMenuDoneArr[i] == 0)
			{
				DataMgr.__BB_OBFUSCATOR_0().town.ECOFPMINDBF[i] = false;
			}
			else
			{
				DataMgr.__BB_OBFUSCATOR_0().town.ECOFPMINDBF[i] = true;
			}
		}
		DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.FOJOKCCKKBB = cloudParserData.extraPoint;
		DataMgr.Instance.town.JNPLHINPAHL.FIEDHHPBCEL = cloudParserData.tabBuffPoint;		
		DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.JJKMMJJNMNJ = cloudParserData.secondsBuffPoint;
		DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.FKFGAAJEDLP = cloudParserData.rewardBuffPoint;
		for(int i = 0; i < cloudParserData.beggarItemArr.Count; i++)
		{
			DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.DLFCICDPBGP[i].count = cloudParserData.beggarItemArr[i];
		}
		for(int i = 0; i < cloudParserData.isWallArr.Count; i++)
		{
			DataMgr.Instance.town.JNPLHINPAHL.MILKAKELBHE[i] = cloudParserData.isWallArr[i];
		}
		DataMgr.Instance.town.KFFELMDPBOG.OHNJGLPOLCH = cloudParserData.isSoldOut;
		for(int i = 0; i < cloudParserData.donateArr.Count; i++)
		{
			DataMgr.Instance.town.PHOKGJDEMPP.CIIJIEEPAKC[i].level = cloudParserData.donateArr[i];
		}
		DataMgr.__BB_OBFUSCATOR_18().town.PHOKGJDEMPP.JHONMELHIHJ = cloudParserData.buyFood;
		DataMgr.__BB_OBFUSCATOR_0().town.PHOKGJDEMPP.AFIENMPJEIC = cloudParserData.donateFreeLevel;
		DataMgr.__BB_OBFUSCATOR_18().town.PHOKGJDEMPP.GFIMHMPLCGI = cloudParserData.donatePoint;
		DataMgr.Instance.town.ANCCPDFDJPL.NIFEIPMIOBH = cloudParserData.totalDeposit;
		DataMgr.Instance.town.ANCCPDFDJPL.JHABMOPHDPF = cloudParserData.interestRate;
		DataMgr.__BB_OBFUSCATOR_0().town.ANCCPDFDJPL.IMJOOKKLIAN = cloudParserData.enterBankCount;
		for(int i = 0; i < cloudParserData.bankArr.Count; i++)
		{
			// Only 1 sets trueCheck. Every other value clears it.
			if(cloudParserData.bankArr[i] == 1)
			{
				DataMgr.__BB_OBFUSCATOR_0().town.ANCCPDFDJPL.FMFHCLNGLFE[i].trueCheck = true;
			}
			else
			{
				DataMgr.Instance.town.ANCCPDFDJPL.FMFHCLNGLFE[i].trueCheck = false;
			}
		}
		DataMgr.__BB_OBFUSCATOR_18().town.CLGJCKPADBO.IFIGGCPMHPE = cloudParserData.leagueOverwatchLegendBestScore;
		DataMgr.Instance.town.CLGJCKPADBO.DOCCCJNEGAP = cloudParserData.findCoinBestScore;
		DataMgr.__BB_OBFUSCATOR_0().town.CLGJCKPADBO.CACDLGEADAP = cloudParserData.findCostBestTime;
		DataMgr.Instance.town.CLGJCKPADBO.EMEGEFMJBNO = cloudParserData.matchGameBestTime;
		// The string is read with the ko-KR culture's date format, so it must be written in that
		// format. A string that cannot be parsed throws a FormatException.
		DataMgr.__BB_OBFUSCATOR_18().town.MGBGKCKHIOK.LLMNCMEIOIP = DateTime.Parse(cloudParserData.startSleepTime, CultureInfo.CreateSpecificCulture("ko-KR"));
		// skillStartCoolTime is indexed with the count of skillLevel, so it must be at least as
		// long as skillLevel.
		for(int i = 0; i < cloudParserData.skillLevel.Count; i++)
		{
			DataMgr.Instance.main.ECPFAJFMFKE.HKFKAOAJKML[i] = cloudParserData.skillLevel[i];
			DataMgr.__BB_OBFUSCATOR_0().main.ECPFAJFMFKE.NOLBPLBIHIC[i] = DateTime.Parse(cloudParserData.skillStartCoolTime[i], CultureInfo.CreateSpecificCulture("ko-KR"));
		}
		for(int i = 0; i < cloudParserData.questLevel.Count; i++)
		{
			DataMgr.Instance.option.JJOMPANJCOB.BCHECPGCJLO[i].currentLevel = cloudParserData.questLevel[i];
		}
		DataMgr.Instance.town.GALPFOPHAGA = cloudParserData.parkGameBestScore;
		DataMgr.__BB_OBFUSCATOR_0().option.JGDJPBPIGGL.NLAFKEEHGCL = cloudParserData.attendanceRecordImpossible;
		DataMgr.__BB_OBFUSCATOR_18().option.JGDJPBPIGGL.BBMLMAJOHBI = cloudParserData.attendanceDay;
		// An empty saveTime falls back to the current time from ServerTimer instead of being
		// parsed.
		if(cloudParserData.saveTime != string.Empty)
		{
			DataMgr.__BB_OBFUSCATOR_18().option.JGDJPBPIGGL.DHEOCKCMNIH = DateTime.Parse(cloudParserData.saveTime, CultureInfo.CreateSpecificCulture("ko-KR"));
		}
		else
		{
			DataMgr.Instance.option.JGDJPBPIGGL.DHEOCKCMNIH = ServerTimer.__BB_OBFUSCATOR_6().currentTime;
		}
		DataMgr.__BB_OBFUSCATOR_0().main.AOJGKNELNKP.JHEMINJAGNF = cloudParserData.cashPerTabLevel;
		DataMgr.__BB_OBFUSCATOR_18().main.AOJGKNELNKP.FNCJPJNPBJM = cloudParserData.cashPerSecondsLevel;
		if(cloudParserData.stateArr.Count != 0)
		{
			for(int i = 0; i < cloudParserData.stateArr.Count; i++)
			{
				DataMgr.__BB_OBFUSCATOR_18().town.OHGOMKEOAPF.NNADHGLDFKJ[i].state = cloudParserData.stateArr[i];
			}
		}
		DataMgr.__BB_OBFUSCATOR_0().town.OHGOMKEOAPF.OLBDDGNCJAN = cloudParserData.selectClothID;
		// Plant data is restored only when the list holds more than one entry. With zero or one
		// entry, the local plants are left as they are. plantCurrentTimeArr must be at least as
		// long as plantOpenArr.
		if(cloudParserData.plantOpenArr.Count > 1)
		{
			for(int i = 0; i < cloudParserData.plantOpenArr.Count; i++)
			{
				DataMgr.__BB_OBFUSCATOR_18().town.EKDFEGIPCOL.MEPOANJGOAN[i].openState  = cloudParserData.plantOpenArr[i];		
				DataMgr.__BB_OBFUSCATOR_18().town.EKDFEGIPCOL.MEPOANJGOAN[i].currentTime  = cloudParserData.plantCurrentTimeArr[i];		
			}
		}
		// The same empty-string fallback to server time as saveTime applies to startTime.
		if(cloudParserData.startTime != string.Empty)
		{
			DataMgr.Instance.main.HFEIGMLKABO = DateTime.Parse(cloudParserData.startTime, CultureInfo.CreateSpecificCulture("ko-KR"));
		}
		else
		{
			DataMgr.__BB_OBFUSCATOR_0().main.HFEIGMLKABO = ServerTimer.__BB_OBFUSCATOR_29().currentTime;
		}
		DataMgr.__BB_OBFUSCATOR_0().main.DNDHNBNAKDC = cloudParserData.firstPurchase;
		for(int i = 0; i < cloudParserData.eventPurchaseArray.Count; i++)
		{
			DataMgr.__BB_OBFUSCATOR_0().main.NCAKIEJDIKF[i] = cloudParserData.eventPurchaseArray[i];
		}
		// The same empty-string fallback to server time applies to eventTime.
		if(cloudParserData.eventTime != string.Empty)
		{
			DataMgr.__BB_OBFUSCATOR_0().main.PPOBNFBLJKN = DateTime.Parse(cloudParserData.eventTime, CultureInfo.CreateSpecificCulture("ko-KR"));
		}
		else
		{
			DataMgr.__BB_OBFUSCATOR_0().main.PPOBNFBLJKN = ServerTimer.__BB_OBFUSCATOR_23().currentTime;
		}		
		DataMgr.Instance.main.JLIMDBLNIHC = cloudParserData.eventNum;		
		DataMgr.__BB_OBFUSCATOR_0().town.MPMEJKEFAOJ = cloudParserData.firstInFarm;
		for(int i = 0; i < cloudParserData.dollArr.Count; i++)
		{
			DataMgr.__BB_OBFUSCATOR_18().main.LAOGMEIBFLL.GMNGHHLOEDL[i] = cloudParserData.dollArr[i];
		}
		// Each index and its fish count are passed to m_DataFish through a method call, not
		// written straight into an array.
		for(int i = 0; i < cloudParserData.FishesCount.Count; i++)
		{
			DataMgr.__BB_OBFUSCATOR_18().m_DataFish.__BB_OBFUSCATOR_53(i, cloudParserData.FishesCount[i]);
		}
		DataMgr.__BB_OBFUSCATOR_18().m_DataFish.IGGIOOPHKHE = cloudParserData.MadeFoodCount;
		// The three dance arrays all use the count of d_CheckItBuyDance1, so the other two must be
		// at least that long.
		for(int i = 0; i < cloudParserData.d_CheckItBuyDance1.Count; i++)
		{
			DataMgr.__BB_OBFUSCATOR_0().main.LJDDEPPHAAD.LDMELMIAMPI[i] = cloudParserData.d_CheckItBuyDance1[i];
			DataMgr.Instance.main.LJDDEPPHAAD.JMBBPOINOLA[i] = cloudParserData.d_CheckItBuyDance2[i];
			DataMgr.Instance.main.LJDDEPPHAAD.FOLFLKICPII[i] = cloudParserData.d_CheckItUsedDance[i];
		}
		DataMgr.__BB_OBFUSCATOR_18().main.LJDDEPPHAAD.HJOJLPDBFFP = cloudParserData.isBuyAllDance;
		// This is called only after the dance arrays and the buy-all flag have been written, so it
		// sees the restored values.
		DataMgr.__BB_OBFUSCATOR_18().main.LJDDEPPHAAD.CloudLoad();
		DataMgr.Instance.Ssah.EAKNGKLDEGD = cloudParserData.d_TotalPlay;
		DataMgr.__BB_OBFUSCATOR_0().Ssah.AAMFGCACGME = cloudParserData.d_MultiWin;		
		DataMgr.__BB_OBFUSCATOR_0().Ssah.HNNGLPLOENJ = cloudParserData.d_MultiLose;
		DataMgr.__BB_OBFUSCATOR_0().Ssah.DMNEIMLOFND = cloudParserData.d_SingleBestScore;
		DataMgr.Instance.main.LJDDEPPHAAD.ACDGMHHJJAO = cloudParserData.d_CheckAlbaGroupDanceBought;
		DataMgr.Instance.main.LJDDEPPHAAD.BGANILPKPOJ = cloudParserData.d_CheckAlbaGroupDanceApply;		
		// The saved device language is handed to Localization before saving, so the setting is
		// part of the state persisted below.
		Localization.__BB_OBFUSCATOR_16().__BB_OBFUSCATOR_87(cloudParserData.d_DeviceLanguage);
		// This runs after every field has been copied, so the local save holds the complete cloud
		// state. Any exception above skips both the save and the scene change.
		DataMgr.Instance.Save();
		// The scene at build index 1 is loaded in the default single mode, which unloads the
		// scenes that are currently open.
		SceneManager.LoadScene(1);
	}
}
