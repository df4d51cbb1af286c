/*
 * Turns one cloud-save JSON string into a CloudParserData object and copies its fields into the
 * live game state held by DataMgr, CartoonMgr and a few nested objects. Integer flags where 1
 * means on become booleans, date strings are parsed into DateTime, and some empty strings or empty
 * lists fall back to the server time or to reset values. Every list is copied by position, so each
 * target collection must be at least as long as its saved list. The JSON is applied in full first,
 * and only then are the language set, a DataMgr method called and scene 0 loaded.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class CloudSaveSerializer
{
	/// <summary>
	/// Returns nothing and works only by side effect: it overwrites in-memory state field by field.
	/// Target entries beyond a saved list's length keep their current values.
	/// </summary>
	public void LoadFromJson(string json){
		CloudParserData m_Data = new CloudParserData ();
		m_Data = JsonUtility.FromJson<CloudParserData> (json);

		DataMgr.__BB_OBFUSCATOR_18().cash 	= m_Data.cash;
		DataMgr.Instance.mana 			= m_Data.mana;

		DataMgr.__BB_OBFUSCATOR_0().main.BJLHMMFJEFI = m_Data.winPoint;
		DataMgr.__BB_OBFUSCATOR_0().main.NGPFCNMBNAC = m_Data.losePoint;
		DataMgr.__BB_OBFUSCATOR_0().main.ADCBPJJNJBP = m_Data.drawPoint;



		// When this flag is set, the saved goldmana is ignored and 5 is used instead: a save with
		// goldmana 0 and the flag true restores 5.
		if(m_Data.isFirstCloudSaveAfterGoldManaAdd){
			DataMgr.__BB_OBFUSCATOR_18().goldmana = 5;
		}else{
			DataMgr.__BB_OBFUSCATOR_0().goldmana = m_Data.goldmana;
		}



		// Outer index i selects a group and inner index j an entry in it. A stored 1 becomes true,
		// and any other value, such as 0 or 2, becomes false.
		for(int i=0; i<m_Data.isUnlockCartoonListArr.Count; i++){
			for(int j=0; j<m_Data.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; j++){
				if(m_Data.isUnlockCartoonListArr[i].isUnlockCartoonArr[j]==1){
					CartoonMgr.Instance.isUnlockCartoonArr[i][j] = true;
				}else{
					CartoonMgr.Instance.isUnlockCartoonArr[i][j] = false;
				}
			}
		}



		DataMgr.__BB_OBFUSCATOR_0().main.PFIBDOMLOAP			= m_Data.introActive;
		DataMgr.__BB_OBFUSCATOR_0().main.ECPFAJFMFKE.JJHNPFEKIML.level 	= m_Data.beggarLevel;


		// Levels are copied as stored, with no range check, into the entry at the same index.
		for(int k=0; k<m_Data.albaLevelArr.Count; k++){
			DataMgr.Instance.main.MNDNFKEHPLH.FJPGECKBJBP[k].level = m_Data.albaLevelArr[k];
		}



		for(int i=0; i<m_Data.wealthListArr.Count; i++){
			for(int j=0; j<m_Data.wealthListArr[i].wealthArr.Count; j++){

				// Only owned entries (value 1) restore their cost, which assumes wealthCostArr[i]
				// is at least as long as wealthArr[i]. Other entries get state 0 but keep their
				// existing currentCost.
				if(m_Data.wealthListArr[i].wealthArr[j]==1){

					DataMgr.Instance.main.EDKLPGLKFBH.EIOAMIAPLIH[i][j].state = 1;
					DataMgr.Instance.main.EDKLPGLKFBH.EIOAMIAPLIH[i][j].currentCost = m_Data.wealthListArr[i].wealthCostArr[j];

				}else{
					DataMgr.__BB_OBFUSCATOR_0().main.EDKLPGLKFBH.EIOAMIAPLIH[i][j].state = 0;
				}
			}
		}


		for(int k=0; k<m_Data.companyArr.Count; k++){

			// For a value of 1, the state, cost and invest level are all restored. Any other value
			// is written to state as stored, the invest level is reset to 0 and the current cost
			// is left as it was.
			if(m_Data.companyArr[k]==1){
				
				DataMgr.__BB_OBFUSCATOR_18().main.CBNAGGEOHDG.BHDOCADBOID[k].state = 1;
				DataMgr.Instance.main.CBNAGGEOHDG.BHDOCADBOID[k].currentCost = m_Data.companyCostArr[k];
				DataMgr.Instance.main.CBNAGGEOHDG.MBFHFNCGHBO[k] = m_Data.investLevelArr[k];

			}else{
				DataMgr.__BB_OBFUSCATOR_0().main.CBNAGGEOHDG.BHDOCADBOID[k].state = m_Data.companyArr[k];
				DataMgr.__BB_OBFUSCATOR_18().main.CBNAGGEOHDG.MBFHFNCGHBO[k] = 0;
			}

		}



		// Country states are copied as raw integers, not mapped through the 1-or-other rule used
		// for other flags.
		for(int p=0; p<m_Data.countryArr.Count; p++){
			DataMgr.__BB_OBFUSCATOR_0().main.FIPICKIPGEJ.OAMHLODHGFG[p].state = m_Data.countryArr[p];
		}

		DataMgr.__BB_OBFUSCATOR_18().main.FIPICKIPGEJ.PEGCGPHPFNN = m_Data.countryTotalTax;



		DataMgr.Instance.main.GJAFIFOPALJ.CIGDPLFMNKB = m_Data.isGoFacebook;
		DataMgr.__BB_OBFUSCATOR_18().main.GJAFIFOPALJ.IHNLAEIBFJB = m_Data.isInviteFriends;



		DataMgr.__BB_OBFUSCATOR_18().town.DIIEDIPLBHE 	= m_Data.townTotalDay;
		DataMgr.Instance.town.POANHPMMACP 			= m_Data.townCurrentDay;
		DataMgr.Instance.town.LPGNFLIAECD 			= m_Data.townCurrentTime;


		DataMgr.__BB_OBFUSCATOR_0().town.AAIDJONNLKP= m_Data.cafeRepeatNum;
		DataMgr.Instance.town.IDLECLLNJGO= m_Data.martialGymAttendNum;
		DataMgr.__BB_OBFUSCATOR_18().town.HMBJGJMFPAA= m_Data.martialBelt;



		// A stored 1 becomes true and anything else false; the same rule applies to the menu-done
		// flags below.
		for(int i=0; i<m_Data.isMenuLockArr.Count; i++){
			if(m_Data.isMenuLockArr[i]==1){
				DataMgr.__BB_OBFUSCATOR_18().town.ACPIGFBJIDN[i] = true;
			}else{
				DataMgr.__BB_OBFUSCATOR_0().town.ACPIGFBJIDN[i] = false;
			}
		}



		for(int i=0; i<m_Data.isMenuDoneArr.Count; i++){
			if(m_Data.isMenuDoneArr[i]==1){
				DataMgr.__BB_OBFUSCATOR_0().town.ECOFPMINDBF[i] = true;
			}else{
				DataMgr.__BB_OBFUSCATOR_0().town.ECOFPMINDBF[i] = false;
			}
		}


		DataMgr.__BB_OBFUSCATOR_18().town.JNPLHINPAHL.FOJOKCCKKBB 	= m_Data.extraPoint;
		DataMgr.Instance.town.JNPLHINPAHL.FIEDHHPBCEL 			= m_Data.tabBuffPoint;
		DataMgr.__BB_OBFUSCATOR_18().town.JNPLHINPAHL.JJKMMJJNMNJ 	= m_Data.secondsBuffPoint;
		DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.FKFGAAJEDLP 	= m_Data.rewardBuffPoint;

		// Item counts are copied straight into the count of the entry at the same index.
		for(int i=0; i<m_Data.beggarItemArr.Count; i++){
			DataMgr.Instance.town.JNPLHINPAHL.DLFCICDPBGP[i].count = m_Data.beggarItemArr[i];
		}

		for(int i=0; i<m_Data.isWallArr.Count; i++){
			DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.MILKAKELBHE[i] = m_Data.isWallArr[i];
		}


		DataMgr.__BB_OBFUSCATOR_18().town.KFFELMDPBOG.OHNJGLPOLCH = m_Data.isSoldOut;



		for(int i=0; i<m_Data.donateArr.Count; i++){
			DataMgr.Instance.town.PHOKGJDEMPP.CIIJIEEPAKC[i].level = m_Data.donateArr[i];
		}

		DataMgr.Instance.town.PHOKGJDEMPP.JHONMELHIHJ			= m_Data.buyFood;
		DataMgr.__BB_OBFUSCATOR_0().town.PHOKGJDEMPP.AFIENMPJEIC	= m_Data.donateFreeLevel;
		DataMgr.__BB_OBFUSCATOR_0().town.PHOKGJDEMPP.GFIMHMPLCGI	= m_Data.donatePoint;


		DataMgr.Instance.town.ANCCPDFDJPL.NIFEIPMIOBH 			= m_Data.totalDeposit;
		DataMgr.__BB_OBFUSCATOR_0().town.ANCCPDFDJPL.JHABMOPHDPF 	= m_Data.interestRate;
		DataMgr.Instance.town.ANCCPDFDJPL.IMJOOKKLIAN 			= m_Data.enterBankCount;


		// Bank flags follow the same rule: 1 sets trueCheck, and anything else clears it.
		for(int i=0; i<m_Data.bankArr.Count; i++){
			if(m_Data.bankArr[i]==1){
				DataMgr.__BB_OBFUSCATOR_18().town.ANCCPDFDJPL.FMFHCLNGLFE[i].trueCheck = true;
			}else{
				DataMgr.Instance.town.ANCCPDFDJPL.FMFHCLNGLFE[i].trueCheck = false;
			}
		}



		DataMgr.__BB_OBFUSCATOR_0().town.CLGJCKPADBO.IFIGGCPMHPE 	= m_Data.leagueOverwatchLegendBestScore;
		DataMgr.__BB_OBFUSCATOR_0().town.CLGJCKPADBO.DOCCCJNEGAP 	= m_Data.findCoinBestScore;
		DataMgr.__BB_OBFUSCATOR_18().town.CLGJCKPADBO.CACDLGEADAP 	= m_Data.findCostBestTime;
		DataMgr.__BB_OBFUSCATOR_0().town.CLGJCKPADBO.EMEGEFMJBNO 	= m_Data.matchGameBestTime;


		// Unlike saveTime, startTime and eventTime, this string has no empty-string fallback, so
		// the save must hold a date that DateTime.Parse accepts.
		DataMgr.__BB_OBFUSCATOR_0().town.MGBGKCKHIOK.LLMNCMEIOIP = System.DateTime.Parse(m_Data.startSleepTime, System.Globalization.CultureInfo.CreateSpecificCulture("_"));



		// skillStartCoolTime is read at the same index as skillLevel, so it must have at least
		// skillLevel.Count entries. Each cooldown start is parsed from its string.
		for(int i=0; i<m_Data.skillLevel.Count; i++){
			DataMgr.Instance.main.ECPFAJFMFKE.HKFKAOAJKML[i] = m_Data.skillLevel[i];
			DataMgr.__BB_OBFUSCATOR_0().main.ECPFAJFMFKE.NOLBPLBIHIC[i] = System.DateTime.Parse(m_Data.skillStartCoolTime[i], 
				System.Globalization.CultureInfo.CreateSpecificCulture("今日は構内食堂でおいしいおかずが出ました。"));
		}


		for(int i=0; i<m_Data.questLevel.Count; i++){
			DataMgr.__BB_OBFUSCATOR_18().option.JJOMPANJCOB.BCHECPGCJLO[i].currentLevel = m_Data.questLevel[i];
		}



		DataMgr.__BB_OBFUSCATOR_18().town.GALPFOPHAGA 	= m_Data.parkGameBestScore;



		DataMgr.__BB_OBFUSCATOR_18().option.JGDJPBPIGGL.NLAFKEEHGCL = m_Data.attendanceRecordImpossible;

		DataMgr.__BB_OBFUSCATOR_18().option.JGDJPBPIGGL.BBMLMAJOHBI = m_Data.attendanceDay;

		// An empty saveTime falls back to the current server time. A null value is not equal to
		// string.Empty, so it goes to DateTime.Parse instead.
		if(m_Data.saveTime != string.Empty){
			DataMgr.Instance.option.JGDJPBPIGGL.DHEOCKCMNIH = System.DateTime.Parse(m_Data.saveTime, System.Globalization.CultureInfo.CreateSpecificCulture("아제르바이잔"));
		}else{
			DataMgr.__BB_OBFUSCATOR_18().option.JGDJPBPIGGL.DHEOCKCMNIH = ServerTimer.__BB_OBFUSCATOR_10().currentTime;
		}



		DataMgr.Instance.main.AOJGKNELNKP.JHEMINJAGNF 		 	= m_Data.cashPerTabLevel;
		DataMgr.__BB_OBFUSCATOR_18().main.AOJGKNELNKP.FNCJPJNPBJM 	= m_Data.cashPerSecondsLevel;



		// An empty stateArr resets the first 66 entries to state 0, so the target must hold at
		// least 66 entries.
		if(m_Data.stateArr.Count!=0){

			for(int i=0; i<m_Data.stateArr.Count; i++){
				DataMgr.__BB_OBFUSCATOR_0().town.OHGOMKEOAPF.NNADHGLDFKJ[i].state = m_Data.stateArr[i];
			}

		}else{

			for(int i=0; i<66; i++){
				DataMgr.Instance.town.OHGOMKEOAPF.NNADHGLDFKJ[i].state = 0;
			}

		}

		DataMgr.Instance.town.OHGOMKEOAPF.OLBDDGNCJAN = m_Data.selectClothID;


		// Both plant lists are read at the same index, so plantCurrentTimeArr must be at least as
		// long as plantOpenArr. An empty list resets the first four plants to openState 0 and time
		// 0.
		if(m_Data.plantOpenArr.Count>0){

			for(int i=0; i<m_Data.plantOpenArr.Count; i++){
				DataMgr.__BB_OBFUSCATOR_0().town.EKDFEGIPCOL.MEPOANJGOAN[i].openState = m_Data.plantOpenArr[i];
				DataMgr.__BB_OBFUSCATOR_18().town.EKDFEGIPCOL.MEPOANJGOAN[i].currentTime = m_Data.plantCurrentTimeArr[i];
			}

		}else{

			for(int i=0; i<4; i++){
				DataMgr.Instance.town.EKDFEGIPCOL.MEPOANJGOAN[i].openState = 0;
				DataMgr.__BB_OBFUSCATOR_0().town.EKDFEGIPCOL.MEPOANJGOAN[i].currentTime = 0;
			}
		}



		// Same fallback as saveTime: an empty string takes the current server time, and anything
		// else must be a parseable date.
		if(m_Data.startTime != string.Empty){
			DataMgr.__BB_OBFUSCATOR_18().main.HFEIGMLKABO = System.DateTime.Parse(m_Data.startTime, System.Globalization.CultureInfo.CreateSpecificCulture("建筑物 总家产 : "));
		}else{
			DataMgr.__BB_OBFUSCATOR_0().main.HFEIGMLKABO = ServerTimer.Instance.currentTime;
		}



		DataMgr.Instance.main.DNDHNBNAKDC = m_Data.firstPurchase;

		for(int i=0; i<m_Data.eventPurchaseArray.Count; i++){
			DataMgr.__BB_OBFUSCATOR_18().main.NCAKIEJDIKF[i] = m_Data.eventPurchaseArray[i];
		}

		// The event time follows the same empty-string fallback to server time.
		if(m_Data.eventTime != string.Empty){
			DataMgr.__BB_OBFUSCATOR_18().main.PPOBNFBLJKN = System.DateTime.Parse(m_Data.eventTime, System.Globalization.CultureInfo.CreateSpecificCulture("Crab"));
		}else{
			DataMgr.__BB_OBFUSCATOR_18().main.PPOBNFBLJKN = ServerTimer.__BB_OBFUSCATOR_29().currentTime;
		}

		DataMgr.__BB_OBFUSCATOR_18().main.JLIMDBLNIHC = m_Data.eventNum;



		DataMgr.Instance.town.MPMEJKEFAOJ = m_Data.firstInFarm;

		// Doll values are copied as stored, entry by entry.
		for(int i=0; i<m_Data.dollArr.Count; i++){
			DataMgr.__BB_OBFUSCATOR_18().main.LAOGMEIBFLL.GMNGHHLOEDL[i] = m_Data.dollArr[i];
		}

		// Fish counts go through a method call per index instead of direct
		// assignment.
		for(int i=0; i<m_Data.FishesCount.Count; i++){
			DataMgr.Instance.m_DataFish.__BB_OBFUSCATOR_80(i, m_Data.FishesCount[i]);
		}

		DataMgr.__BB_OBFUSCATOR_18().m_DataFish.IGGIOOPHKHE = m_Data.MadeFoodCount;


		// The loop starts at 1, so index 0 of all three dance lists is never restored. All three
		// lists are bounded by the count of d_CheckItBuyDance1, so the other two must be at least
		// that long.
		for(int i=1; i<m_Data.d_CheckItBuyDance1.Count; i++){
			DataMgr.__BB_OBFUSCATOR_0().main.LJDDEPPHAAD.LDMELMIAMPI[i] = m_Data.d_CheckItBuyDance1[i];
			DataMgr.__BB_OBFUSCATOR_0().main.LJDDEPPHAAD.JMBBPOINOLA[i] = m_Data.d_CheckItBuyDance2[i];
			DataMgr.Instance.main.LJDDEPPHAAD.FOLFLKICPII[i] = m_Data.d_CheckItUsedDance[i];
		}

		DataMgr.Instance.main.LJDDEPPHAAD.HJOJLPDBFFP = m_Data.isBuyAllDance;
		// Called after every dance field above, including isBuyAllDance, has been written, so it
		// runs on the restored values.
		DataMgr.Instance.main.LJDDEPPHAAD.__BB_OBFUSCATOR_42();


		DataMgr.__BB_OBFUSCATOR_18().Ssah.EAKNGKLDEGD = m_Data.d_TotalPlay;
		DataMgr.__BB_OBFUSCATOR_18().Ssah.AAMFGCACGME = m_Data.d_MultiWin;
		DataMgr.__BB_OBFUSCATOR_18().Ssah.HNNGLPLOENJ = m_Data.d_MultiLose;
		DataMgr.__BB_OBFUSCATOR_18().Ssah.DMNEIMLOFND = m_Data.d_SingleBestScore;

		DataMgr.__BB_OBFUSCATOR_18().main.LJDDEPPHAAD.ACDGMHHJJAO = m_Data.d_CheckAlbaGroupDanceBought;
		DataMgr.Instance.main.LJDDEPPHAAD.BGANILPKPOJ = m_Data.d_CheckAlbaGroupDanceApply;


		// These last three steps run only after every assignment above. LoadScene(0) loads the
		// scene at build index 0.
		Localization.__BB_OBFUSCATOR_23().__BB_OBFUSCATOR_89(m_Data.d_DeviceLanguage);
		DataMgr.__BB_OBFUSCATOR_18().__BB_OBFUSCATOR_71();
		UnityEngine.SceneManagement.SceneManager.LoadScene(0);

	}
}
