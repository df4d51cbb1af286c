/*
 * Reads a JSON save string into a CloudParserData object with Unity's JsonUtility and copies its
 * values into shared game state. The targets are the nested fields of the DataMgr singleton (main,
 * town, option, m_DataFish, Ssah), CartoonMgr's unlock grid and Localization. Most list fields are
 * applied by index into existing target arrays, and some are read in parallel with a sibling list
 * that sets the loop count. Empty time strings and empty state or plant lists fall back to the
 * server time or to fixed defaults. Only after every write does it call DataMgr.Save and then load
 * scene 1, so the saved data and the next scene both see the restored values.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CloudSaveSerializer
{
	/// <summary>
	/// If jsonParse is not valid JSON, FromJson throws and none of the assignments below run, so
	/// the state is left untouched.
	/// </summary>
	public void ApplyCloudData(string jsonParse)
	{
		CloudParserData cloudParserData = new CloudParserData();
		cloudParserData = JsonUtility.FromJson<CloudParserData>(jsonParse);
		DataMgr.Instance.cash = cloudParserData.cash;
		DataMgr.Instance.mana = cloudParserData.mana;
		DataMgr.Instance.main.BJLHMMFJEFI = cloudParserData.winPoint;
		DataMgr.Instance.main.NGPFCNMBNAC = cloudParserData.losePoint;
		DataMgr.Instance.main.ADCBPJJNJBP = cloudParserData.drawPoint;
		// When this flag is set, goldmana is reset to 0 and the cloud value is ignored. When it is
		// clear, the stored value is copied over.
		if (cloudParserData.isFirstCloudSaveAfterGoldManaAdd)
		{
			DataMgr.Instance.goldmana = 0;
		}
		else
		{
			DataMgr.Instance.goldmana = cloudParserData.goldmana;
		}
		// Each loop is bounded by the cloud list's Count, so every target array must be at least
		// that long or the assignment throws. Target entries past the cloud count keep whatever
		// value they already had.
		for (int i = 0; i < cloudParserData.isUnlockCartoonListArr.Count; i++)
		{
			for (int j = 0; j < cloudParserData.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; j++)
			{
				// A stored 1 means unlocked (true), and any other value means
				// locked.
				if (cloudParserData.isUnlockCartoonListArr[i].isUnlockCartoonArr[j] == 1)
				{
					CartoonMgr.Instance.isUnlockCartoonArr[i][j] = true;
				}
				else
				{
					CartoonMgr.Instance.isUnlockCartoonArr[i][j] = false;
				}
			}
		}
		DataMgr.Instance.main.PFIBDOMLOAP = cloudParserData.introActive;
		DataMgr.Instance.main.ECPFAJFMFKE.JJHNPFEKIML.level = cloudParserData.beggarLevel;
		for (int k = 0; k < cloudParserData.albaLevelArr.Count; k++)
		{
			DataMgr.Instance.main.MNDNFKEHPLH.FJPGECKBJBP[k].level = cloudParserData.albaLevelArr[k];
		}
		for (int l = 0; l < cloudParserData.wealthListArr.Count; l++)
		{
			for (int m = 0; m < cloudParserData.wealthListArr[l].wealthArr.Count; m++)
			{
				// Only entries stored as 1 get a cost, taken from the parallel wealthCostArr at
				// the same [l][m] position. Other entries get state 0 and keep their current cost.
				if (cloudParserData.wealthListArr[l].wealthArr[m] == 1)
				{
					DataMgr.Instance.main.EDKLPGLKFBH.EIOAMIAPLIH[l][m].state = 1;
					DataMgr.Instance.main.EDKLPGLKFBH.EIOAMIAPLIH[l][m].currentCost = cloudParserData.wealthListArr[l].wealthCostArr[m];
				}
				else
				{
					DataMgr.Instance.main.EDKLPGLKFBH.EIOAMIAPLIH[l][m].state = 0;
				}
			}
		}
		for (int n = 0; n < cloudParserData.companyArr.Count; n++)
		{
			// For an entry stored as 1, cost and level come from companyCostArr and investLevelArr
			// at the same index, so both lists need at least companyArr.Count items. For any other
			// value, the state takes that raw value (not a forced 0) and the level is reset to 0.
			if (cloudParserData.companyArr[n] == 1)
			{
				DataMgr.Instance.main.CBNAGGEOHDG.BHDOCADBOID[n].state = 1;
				DataMgr.Instance.main.CBNAGGEOHDG.BHDOCADBOID[n].currentCost = cloudParserData.companyCostArr[n];
				DataMgr.Instance.main.CBNAGGEOHDG.MBFHFNCGHBO[n] = cloudParserData.investLevelArr[n];
			}
			else
			{
				DataMgr.Instance.main.CBNAGGEOHDG.BHDOCADBOID[n].state = cloudParserData.companyArr[n];
				DataMgr.Instance.main.CBNAGGEOHDG.MBFHFNCGHBO[n] = 0;
			}
		}
		for (int num = 0; num < cloudParserData.countryArr.Count; num++)
		{
			DataMgr.Instance.main.FIPICKIPGEJ.OAMHLODHGFG[num].state = cloudParserData.countryArr[num];
		}
		DataMgr.Instance.main.FIPICKIPGEJ.PEGCGPHPFNN = cloudParserData.countryTotalTax;
		DataMgr.Instance.main.GJAFIFOPALJ.CIGDPLFMNKB = cloudParserData.isGoFacebook;
		DataMgr.Instance.main.GJAFIFOPALJ.IHNLAEIBFJB = cloudParserData.isInviteFriends;
		DataMgr.Instance.town.DIIEDIPLBHE = cloudParserData.townTotalDay;
		DataMgr.Instance.town.POANHPMMACP = cloudParserData.townCurrentDay;
		DataMgr.Instance.town.LPGNFLIAECD = cloudParserData.townCurrentTime;
		DataMgr.Instance.town.AAIDJONNLKP = cloudParserData.cafeRepeatNum;
		DataMgr.Instance.town.IDLECLLNJGO = cloudParserData.martialGymAttendNum;
		DataMgr.Instance.town.HMBJGJMFPAA = cloudParserData.martialBelt;
		for (int num2 = 0; num2 < cloudParserData.isMenuLockArr.Count; num2++)
		{
			// A stored 0 clears the lock flag, and any other value sets it.
			if (cloudParserData.isMenuLockArr[num2] == 0)
			{
				DataMgr.Instance.town.ACPIGFBJIDN[num2] = false;
			}
			else
			{
				DataMgr.Instance.town.ACPIGFBJIDN[num2] = true;
			}
		}
		// Same rule as the menu lock loop: 0 clears the done flag and any other value sets it.
		for (int num3 = 0; num3 < cloudParserData.isMenuDoneArr.Count; num3++)
		{
			if (cloudParserData.isMenuDoneArr[num3] == 0)
			{
				DataMgr.Instance.town.ECOFPMINDBF[num3] = false;
			}
			else
			{
				DataMgr.Instance.town.ECOFPMINDBF[num3] = true;
			}
		}
		DataMgr.Instance.town.JNPLHINPAHL.FOJOKCCKKBB = cloudParserData.extraPoint;
		DataMgr.Instance.town.JNPLHINPAHL.FIEDHHPBCEL = cloudParserData.tabBuffPoint;
		DataMgr.Instance.town.JNPLHINPAHL.JJKMMJJNMNJ = cloudParserData.secondsBuffPoint;
		DataMgr.Instance.town.JNPLHINPAHL.FKFGAAJEDLP = cloudParserData.rewardBuffPoint;
		for (int num4 = 0; num4 < cloudParserData.beggarItemArr.Count; num4++)
		{
			DataMgr.Instance.town.JNPLHINPAHL.DLFCICDPBGP[num4].count = cloudParserData.beggarItemArr[num4];
		}
		for (int num5 = 0; num5 < cloudParserData.isWallArr.Count; num5++)
		{
			DataMgr.Instance.town.JNPLHINPAHL.MILKAKELBHE[num5] = cloudParserData.isWallArr[num5];
		}
		DataMgr.Instance.town.KFFELMDPBOG.OHNJGLPOLCH = cloudParserData.isSoldOut;
		for (int num6 = 0; num6 < cloudParserData.donateArr.Count; num6++)
		{
			DataMgr.Instance.town.PHOKGJDEMPP.CIIJIEEPAKC[num6].level = cloudParserData.donateArr[num6];
		}
		DataMgr.Instance.town.PHOKGJDEMPP.JHONMELHIHJ = cloudParserData.buyFood;
		DataMgr.Instance.town.PHOKGJDEMPP.AFIENMPJEIC = cloudParserData.donateFreeLevel;
		DataMgr.Instance.town.PHOKGJDEMPP.GFIMHMPLCGI = cloudParserData.donatePoint;
		DataMgr.Instance.town.ANCCPDFDJPL.NIFEIPMIOBH = cloudParserData.totalDeposit;
		DataMgr.Instance.town.ANCCPDFDJPL.JHABMOPHDPF = cloudParserData.interestRate;
		DataMgr.Instance.town.ANCCPDFDJPL.IMJOOKKLIAN = cloudParserData.enterBankCount;
		for (int num7 = 0; num7 < cloudParserData.bankArr.Count; num7++)
		{
			// A stored 0 stores false, and any other value stores true.
			if (cloudParserData.bankArr[num7] == 0)
			{
				DataMgr.Instance.town.ANCCPDFDJPL.FMFHCLNGLFE[num7].trueCheck = false;
			}
			else
			{
				DataMgr.Instance.town.ANCCPDFDJPL.FMFHCLNGLFE[num7].trueCheck = true;
			}
		}
		DataMgr.Instance.town.CLGJCKPADBO.IFIGGCPMHPE = cloudParserData.leagueOverwatchLegendBestScore;
		DataMgr.Instance.town.CLGJCKPADBO.DOCCCJNEGAP = cloudParserData.findCoinBestScore;
		DataMgr.Instance.town.CLGJCKPADBO.CACDLGEADAP = cloudParserData.findCostBestTime;
		DataMgr.Instance.town.CLGJCKPADBO.EMEGEFMJBNO = cloudParserData.matchGameBestTime;
		// DateTime.Parse throws FormatException if the stored text does not fit the given
		// culture's date format, and that aborts the rest of the restore.
		DataMgr.Instance.town.MGBGKCKHIOK.LLMNCMEIOIP = DateTime.Parse(cloudParserData.startSleepTime, CultureInfo.CreateSpecificCulture("btn_showAds"));
		for (int num8 = 0; num8 < cloudParserData.skillLevel.Count; num8++)
		{
			// skillStartCoolTime is read at the same index as skillLevel, so it must have at least
			// as many entries.
			DataMgr.Instance.main.ECPFAJFMFKE.HKFKAOAJKML[num8] = cloudParserData.skillLevel[num8];
			DataMgr.Instance.main.ECPFAJFMFKE.NOLBPLBIHIC[num8] = DateTime.Parse(cloudParserData.skillStartCoolTime[num8], CultureInfo.CreateSpecificCulture("<color=blue><size=50>상대 턴</size></color>"));
		}
		for (int num9 = 0; num9 < cloudParserData.questLevel.Count; num9++)
		{
			DataMgr.Instance.option.JJOMPANJCOB.BCHECPGCJLO[num9].currentLevel = cloudParserData.questLevel[num9];
		}
		DataMgr.Instance.town.GALPFOPHAGA = cloudParserData.parkGameBestScore;
		DataMgr.Instance.option.JGDJPBPIGGL.NLAFKEEHGCL = cloudParserData.attendanceRecordImpossible;
		DataMgr.Instance.option.JGDJPBPIGGL.BBMLMAJOHBI = cloudParserData.attendanceDay;
		// An empty saveTime means no timestamp was stored. The server's current time is used
		// instead, so the value is never left unset.
		if (cloudParserData.saveTime != string.Empty)
		{
			DataMgr.Instance.option.JGDJPBPIGGL.DHEOCKCMNIH = DateTime.Parse(cloudParserData.saveTime, CultureInfo.CreateSpecificCulture("??"));
		}
		else
		{
			DataMgr.Instance.option.JGDJPBPIGGL.DHEOCKCMNIH = ServerTimer.Instance.currentTime;
		}
		DataMgr.Instance.main.AOJGKNELNKP.JHEMINJAGNF = cloudParserData.cashPerTabLevel;
		DataMgr.Instance.main.AOJGKNELNKP.FNCJPJNPBJM = cloudParserData.cashPerSecondsLevel;
		// An empty stateArr is treated as missing data rather than zero items. In that case the
		// first 113 entries are each set to state 1, for example indexes 0 through 112, and the
		// target array must hold at least 113 entries.
		if (cloudParserData.stateArr.Count != 0)
		{
			for (int num10 = 0; num10 < cloudParserData.stateArr.Count; num10++)
			{
				DataMgr.Instance.town.OHGOMKEOAPF.NNADHGLDFKJ[num10].state = cloudParserData.stateArr[num10];
			}
		}
		else
		{
			for (int num11 = 0; num11 < 113; num11++)
			{
				DataMgr.Instance.town.OHGOMKEOAPF.NNADHGLDFKJ[num11].state = 1;
			}
		}
		DataMgr.Instance.town.OHGOMKEOAPF.OLBDDGNCJAN = cloudParserData.selectClothID;
		// With no plant data, the first 3 entries are set to openState 1 and currentTime 1.
		// Otherwise openState and currentTime come from the two parallel lists, with
		// plantCurrentTimeArr read by the same index.
		if (cloudParserData.plantOpenArr.Count > 0)
		{
			for (int num12 = 0; num12 < cloudParserData.plantOpenArr.Count; num12++)
			{
				DataMgr.Instance.town.EKDFEGIPCOL.MEPOANJGOAN[num12].openState = cloudParserData.plantOpenArr[num12];
				DataMgr.Instance.town.EKDFEGIPCOL.MEPOANJGOAN[num12].currentTime = cloudParserData.plantCurrentTimeArr[num12];
			}
		}
		else
		{
			for (int num13 = 0; num13 < 3; num13++)
			{
				DataMgr.Instance.town.EKDFEGIPCOL.MEPOANJGOAN[num13].openState = 1;
				DataMgr.Instance.town.EKDFEGIPCOL.MEPOANJGOAN[num13].currentTime = 1;
			}
		}
		// Same fallback as saveTime: an empty startTime takes the server's current time.
		if (cloudParserData.startTime != string.Empty)
		{
			DataMgr.Instance.main.HFEIGMLKABO = DateTime.Parse(cloudParserData.startTime, CultureInfo.CreateSpecificCulture("Total part-timer Lv "));
		}
		else
		{
			DataMgr.Instance.main.HFEIGMLKABO = ServerTimer.Instance.currentTime;
		}
		DataMgr.Instance.main.DNDHNBNAKDC = cloudParserData.firstPurchase;
		// The loop starts at index 1, so entry 0 of NCAKIEJDIKF keeps its current value. A list
		// with 0 or 1 items writes nothing.
		for (int num14 = 1; num14 < cloudParserData.eventPurchaseArray.Count; num14++)
		{
			DataMgr.Instance.main.NCAKIEJDIKF[num14] = cloudParserData.eventPurchaseArray[num14];
		}
		// An empty eventTime falls back to the server's current time, as with the other
		// timestamps.
		if (cloudParserData.eventTime != string.Empty)
		{
			DataMgr.Instance.main.PPOBNFBLJKN = DateTime.Parse(cloudParserData.eventTime, CultureInfo.CreateSpecificCulture("company"));
		}
		else
		{
			DataMgr.Instance.main.PPOBNFBLJKN = ServerTimer.Instance.currentTime;
		}
		DataMgr.Instance.main.JLIMDBLNIHC = cloudParserData.eventNum;
		DataMgr.Instance.town.MPMEJKEFAOJ = cloudParserData.firstInFarm;
		for (int num15 = 0; num15 < cloudParserData.dollArr.Count; num15++)
		{
			DataMgr.Instance.main.LAOGMEIBFLL.GMNGHHLOEDL[num15] = cloudParserData.dollArr[num15];
		}
		for (int num16 = 0; num16 < cloudParserData.FishesCount.Count; num16++)
		{
			// Each fish count is passed to AEKOLFGFODA together with its index, not written
			// directly into an array.
			DataMgr.Instance.m_DataFish.AEKOLFGFODA(num16, cloudParserData.FishesCount[num16]);
		}
		DataMgr.Instance.m_DataFish.IGGIOOPHKHE = cloudParserData.MadeFoodCount;
		// The three dance lists are read in parallel up to the count of d_CheckItBuyDance1, so
		// d_CheckItBuyDance2 and d_CheckItUsedDance need at least as many entries.
		for (int num17 = 0; num17 < cloudParserData.d_CheckItBuyDance1.Count; num17++)
		{
			DataMgr.Instance.main.LJDDEPPHAAD.LDMELMIAMPI[num17] = cloudParserData.d_CheckItBuyDance1[num17];
			DataMgr.Instance.main.LJDDEPPHAAD.JMBBPOINOLA[num17] = cloudParserData.d_CheckItBuyDance2[num17];
			DataMgr.Instance.main.LJDDEPPHAAD.FOLFLKICPII[num17] = cloudParserData.d_CheckItUsedDance[num17];
		}
		DataMgr.Instance.main.LJDDEPPHAAD.HJOJLPDBFFP = cloudParserData.isBuyAllDance;
		// Called after the three dance arrays and HJOJLPDBFFP have been filled, so it runs against
		// the restored values.
		DataMgr.Instance.main.LJDDEPPHAAD.LDCOOAEKNAI();
		DataMgr.Instance.Ssah.EAKNGKLDEGD = cloudParserData.d_TotalPlay;
		DataMgr.Instance.Ssah.AAMFGCACGME = cloudParserData.d_MultiWin;
		DataMgr.Instance.Ssah.HNNGLPLOENJ = cloudParserData.d_MultiLose;
		DataMgr.Instance.Ssah.DMNEIMLOFND = cloudParserData.d_SingleBestScore;
		DataMgr.Instance.main.LJDDEPPHAAD.ACDGMHHJJAO = cloudParserData.d_CheckAlbaGroupDanceBought;
		DataMgr.Instance.main.LJDDEPPHAAD.BGANILPKPOJ = cloudParserData.d_CheckAlbaGroupDanceApply;
		// Passes the stored device language string to Localization, which applies it before the
		// save and the scene change.
		Localization.Instance.DOLMDKJOODH(cloudParserData.d_DeviceLanguage);
		// Save runs only after every field above has been written, so the persisted data matches
		// the restored cloud state.
		DataMgr.Instance.Save();
		// Loads build index 1 in the default single mode, which unloads the current scenes. It
		// comes last so the new scene starts from the restored and saved data.
		SceneManager.LoadScene(1);
	}
}
