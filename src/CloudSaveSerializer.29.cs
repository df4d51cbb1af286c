/*
 * Builds a CloudParserData snapshot of game progress from the DataMgr, CartoonMgr and Localization
 * singletons and returns it as JSON through Unity's JsonUtility. Both public methods read the same
 * fields in the same order. Bool arrays become lists of 0/1 ints, nested grids become lists of
 * list objects, and several time values become strings. The methods differ in the
 * isFirstCloudSaveAfterGoldManaAdd flag they write, in where the device language comes from, and
 * in the format arguments passed to ToString. Each call also invokes DataMgr.Instance.Save partway
 * through, so producing the JSON saves as a side effect.
 */
using UnityEngine;

public class CloudSaveSerializer
{
	/// <summary>
	/// Reads every value fresh from the singletons on each call. Besides the returned string, the
	/// only effects are a console log and the Save call. All managers and their sub-objects must
	/// exist before this runs, because dereferencing any null one throws before any JSON is
	/// produced.
	/// </summary>
	public string MakeSaveJson ()
	{

		// Filled in one field at a time in a fixed order, and its list fields are only ever
		// appended to.
		var parserData = new CloudParserData ();
		parserData.cash = DataMgr.Instance.cash;
		parserData.mana = DataMgr.GetInstance ().mana;
		parserData.goldmana = DataMgr.GetInstance ().goldmana;
		parserData.winPoint = DataMgr.Instance.main.BJLHMMFJEFI;
		parserData.losePoint = DataMgr.GetInstance ().main.NGPFCNMBNAC;
		parserData.drawPoint = DataMgr.GetInstance ().main.ADCBPJJNJBP;
		// This snapshot is marked true here. ReadFromCloudData builds the same structure but
		// writes false, which is one of the few things that tells the two outputs apart.
		parserData.isFirstCloudSaveAfterGoldManaAdd = true;
		// The outer loop starts at 0, so every cartoon type gets a list.
		for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++) {
			var temp = new IsUnlockCartoonList ();
			// The inner bound is each row's own Length, so rows may differ in size. A row of flags
			// [true, false, true] becomes [1, 0, 1].
			for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr [i].Length; j++) {
				temp.isUnlockCartoonArr.Add (CartoonMgr.Instance.isUnlockCartoonArr [i] [j] ? 1 : 0);
			}
			parserData.isUnlockCartoonListArr.Add (temp);
		}
		parserData.introActive = DataMgr.Instance.main.PFIBDOMLOAP;
		parserData.beggarLevel = DataMgr.GetInstance ().main.ECPFAJFMFKE.JJHNPFEKIML.level;
		// A count field bounds the loop while a separate array is indexed, so the array must hold
		// at least that many entries or indexing throws. Only each entry's level is kept.
		for (int i = 0; i < DataMgr.Instance.main.MNDNFKEHPLH.KADEHOCOGBA; i++) {
			parserData.albaLevelArr.Add (DataMgr.GetInstance ().main.MNDNFKEHPLH.FJPGECKBJBP [i].level);
		}
		// Each row becomes one WealthList. wealthArr and wealthCostArr are filled in
		// the same inner step, so entry k in one always pairs with entry k in the other.
		for (int i = 0; i < DataMgr.GetInstance ().main.EDKLPGLKFBH.DEEOLJAGGIK; i++) {
			var temp = new WealthList ();
			// Every row is read with the same column count, so each row of the source grid must be
			// at least that wide. With 3 rows and 4 columns the result is 3 WealthList objects,
			// each holding 4 states and 4 costs.
			for (int j = 0; j < DataMgr.Instance.main.EDKLPGLKFBH.NMNABMAJKND; j++) {
				temp.wealthArr.Add (DataMgr.Instance.main.EDKLPGLKFBH.EIOAMIAPLIH [i] [j].state);
				temp.wealthCostArr.Add (DataMgr.GetInstance ().main.EDKLPGLKFBH.EIOAMIAPLIH [i] [j].currentCost);
			}
			parserData.wealthListArr.Add (temp);
		}
		// The three lists are parallel: each i appends once to each, so position k in all three
		// means source index k. Appending to only one list would break that pairing.
		for (int i = 0; i < DataMgr.GetInstance ().main.CBNAGGEOHDG.HBALHFECACE; i++) {
			// One count field bounds reads from two separate arrays, BHDOCADBOID and MBFHFNCGHBO,
			// so both must be at least that long.
			parserData.companyArr.Add (DataMgr.Instance.main.CBNAGGEOHDG.BHDOCADBOID [i].state);
			parserData.companyCostArr.Add (DataMgr.GetInstance ().main.CBNAGGEOHDG.BHDOCADBOID [i].currentCost);
			parserData.investLevelArr.Add (DataMgr.Instance.main.CBNAGGEOHDG.MBFHFNCGHBO [i]);
		}
		// Only each country's state goes into the list. The total tax is stored once, as a single
		// value after the loop.
		for (int i = 0; i < DataMgr.GetInstance ().main.FIPICKIPGEJ.AKECCAOMKOE; i++) {
			parserData.countryArr.Add (DataMgr.Instance.main.FIPICKIPGEJ.OAMHLODHGFG [i].state);	
		}
		parserData.countryTotalTax = DataMgr.GetInstance ().main.FIPICKIPGEJ.PEGCGPHPFNN;
		parserData.isGoFacebook = DataMgr.Instance.main.GJAFIFOPALJ.CIGDPLFMNKB;
		parserData.isInviteFriends = DataMgr.GetInstance ().main.GJAFIFOPALJ.IHNLAEIBFJB;
		// This field needs an explicit cast to int, while the other town counters below are
		// assigned directly.
		parserData.townTotalDay = (int)DataMgr.GetInstance ().town.DIIEDIPLBHE;
		parserData.townCurrentDay = DataMgr.Instance.town.POANHPMMACP;
		parserData.townCurrentTime = DataMgr.Instance.town.LPGNFLIAECD;
		parserData.cafeRepeatNum = DataMgr.Instance.town.AAIDJONNLKP;
		parserData.martialGymAttendNum = DataMgr.Instance.town.IDLECLLNJGO;
		parserData.martialBelt = DataMgr.Instance.town.HMBJGJMFPAA;
		// Menu lock and done flags are stored as 0/1 ints, one per source entry, each loop bounded
		// by its own array's Length.
		for (int i = 0; i < DataMgr.Instance.town.ACPIGFBJIDN.Length; i++) {			
			parserData.isMenuLockArr.Add (DataMgr.Instance.town.ACPIGFBJIDN [i] ? 1 : 0);	
		}
		for (int i = 0; i < DataMgr.Instance.town.ECOFPMINDBF.Length; i++) {			
			parserData.isMenuDoneArr.Add (DataMgr.Instance.town.ECOFPMINDBF [i] ? 1 : 0);	
		}
		parserData.extraPoint = DataMgr.Instance.town.JNPLHINPAHL.FOJOKCCKKBB;
		parserData.tabBuffPoint = DataMgr.Instance.town.JNPLHINPAHL.FIEDHHPBCEL;
		parserData.secondsBuffPoint = DataMgr.Instance.town.JNPLHINPAHL.JJKMMJJNMNJ;
		parserData.rewardBuffPoint = DataMgr.Instance.town.JNPLHINPAHL.FKFGAAJEDLP;
		// Only the count of each beggar item is saved, one entry per element of DLFCICDPBGP.
		for (int i = 0; i < DataMgr.Instance.town.JNPLHINPAHL.DLFCICDPBGP.Length; i++) {
			parserData.beggarItemArr.Add (DataMgr.GetInstance ().town.JNPLHINPAHL.DLFCICDPBGP [i].count);
		}
		for (int i = 0; i < DataMgr.Instance.town.JNPLHINPAHL.MILKAKELBHE.Length; i++) {
			// These values are added unconverted, unlike the bool arrays above that are turned
			// into 0/1.
			parserData.isWallArr.Add (DataMgr.GetInstance ().town.JNPLHINPAHL.MILKAKELBHE [i]);
		}
		parserData.isSoldOut = DataMgr.Instance.town.KFFELMDPBOG.OHNJGLPOLCH;
		for (int i = 0; i < DataMgr.GetInstance ().town.PHOKGJDEMPP.CIIJIEEPAKC.Length; i++) {
			parserData.donateArr.Add (DataMgr.Instance.town.PHOKGJDEMPP.CIIJIEEPAKC [i].level);
		}
		parserData.buyFood = DataMgr.Instance.town.PHOKGJDEMPP.JHONMELHIHJ;
		parserData.donateFreeLevel = DataMgr.Instance.town.PHOKGJDEMPP.AFIENMPJEIC;
		parserData.donatePoint = DataMgr.GetInstance ().town.PHOKGJDEMPP.GFIMHMPLCGI;
		parserData.totalDeposit = DataMgr.GetInstance ().town.ANCCPDFDJPL.NIFEIPMIOBH;
		parserData.interestRate = DataMgr.Instance.town.ANCCPDFDJPL.JHABMOPHDPF;
		parserData.enterBankCount = DataMgr.GetInstance ().town.ANCCPDFDJPL.IMJOOKKLIAN;
		// Each bank entry's trueCheck flag becomes 1 or 0, so bankArr has exactly as many entries
		// as FMFHCLNGLFE.
		for (int i = 0; i < DataMgr.Instance.town.ANCCPDFDJPL.FMFHCLNGLFE.Length; i++) {
			parserData.bankArr.Add (DataMgr.GetInstance ().town.ANCCPDFDJPL.FMFHCLNGLFE [i].trueCheck ? 1 : 0);
		}
		parserData.leagueOverwatchLegendBestScore = DataMgr.GetInstance ().town.CLGJCKPADBO.IFIGGCPMHPE;
		parserData.findCoinBestScore = DataMgr.Instance.town.CLGJCKPADBO.DOCCCJNEGAP;
		parserData.findCostBestTime = DataMgr.GetInstance ().town.CLGJCKPADBO.CACDLGEADAP;
		parserData.matchGameBestTime = DataMgr.Instance.town.CLGJCKPADBO.EMEGEFMJBNO;
		// The sleep start time goes into the JSON as text, produced by ToString with a fixed
		// format argument. ReadFromCloudData passes a different argument for the same value.
		parserData.startSleepTime = DataMgr.Instance.town.MGBGKCKHIOK.LLMNCMEIOIP.ToString ("오솔길");

		// skillLevel and skillStartCoolTime are parallel, so entry k in each is skill k.
		for (int i = 0; i < DataMgr.Instance.main.ECPFAJFMFKE.HKFKAOAJKML.Length; i++) {
			parserData.skillLevel.Add (DataMgr.Instance.main.ECPFAJFMFKE.HKFKAOAJKML [i]);
			// Cool-down starts are turned into text, so skillStartCoolTime is a list of strings
			// while skillLevel keeps raw values. HKFKAOAJKML's Length bounds both lists, so
			// NOLBPLBIHIC must be at least as long.
			parserData.skillStartCoolTime.Add (DataMgr.GetInstance ().main.ECPFAJFMFKE.NOLBPLBIHIC [i].ToString ("画面を長く押していると\n自動でクリックします。 （１０回／秒）"));
		}

		// Only each quest's currentLevel is kept, in source order.
		for (int i = 0; i < DataMgr.GetInstance ().option.JJOMPANJCOB.BCHECPGCJLO.Length; i++) {			
			parserData.questLevel.Add (DataMgr.GetInstance ().option.JJOMPANJCOB.BCHECPGCJLO [i].currentLevel);
		}
		parserData.parkGameBestScore = (float)DataMgr.GetInstance ().town.GALPFOPHAGA;
		parserData.attendanceRecordImpossible = DataMgr.GetInstance ().option.JGDJPBPIGGL.NLAFKEEHGCL;
		parserData.attendanceDay = DataMgr.Instance.option.JGDJPBPIGGL.BBMLMAJOHBI;
		// The default ToString result is tested first. Only when it is non-empty is the formatted
		// text written; otherwise saveTime is not assigned by this method.
		if (DataMgr.Instance.option.JGDJPBPIGGL.DHEOCKCMNIH.ToString () != string.Empty) {
			parserData.saveTime = DataMgr.GetInstance ().option.JGDJPBPIGGL.DHEOCKCMNIH.ToString ("image_rank");
		}
		parserData.cashPerTabLevel = DataMgr.Instance.main.AOJGKNELNKP.JHEMINJAGNF;
		parserData.cashPerSecondsLevel = DataMgr.GetInstance ().main.AOJGKNELNKP.FNCJPJNPBJM;
		// LIEJJHOCALP bounds the reads from NNADHGLDFKJ, so that array needs at least that many
		// entries. The selected cloth ID is stored separately after the loop.
		for (int i = 0; i < DataMgr.Instance.town.OHGOMKEOAPF.LIEJJHOCALP; i++) {
			parserData.stateArr.Add (DataMgr.Instance.town.OHGOMKEOAPF.NNADHGLDFKJ [i].state);
		}
		parserData.selectClothID = DataMgr.GetInstance ().town.OHGOMKEOAPF.OLBDDGNCJAN;

		// plantOpenArr and plantCurrentTimeArr are appended together, so they stay
		// the same length and stay aligned.
		for (int i = 0; i < DataMgr.Instance.town.EKDFEGIPCOL.AOJFBMBGDFF; i++) {
			// AOJFBMBGDFF bounds the reads from MEPOANJGOAN, so that array needs at least that
			// many entries.
			parserData.plantOpenArr.Add (DataMgr.GetInstance ().town.EKDFEGIPCOL.MEPOANJGOAN [i].openState);
			parserData.plantCurrentTimeArr.Add (DataMgr.GetInstance ().town.EKDFEGIPCOL.MEPOANJGOAN [i].currentTime);
		}
		parserData.firstInFarm = DataMgr.Instance.town.MPMEJKEFAOJ;
		// startTime uses the same guard as saveTime: it is written only when the unformatted
		// string is non-empty.
		if (DataMgr.Instance.main.HFEIGMLKABO.ToString () != string.Empty) {
			parserData.startTime = DataMgr.Instance.main.HFEIGMLKABO.ToString ("setTargetingData");
		}
		parserData.firstPurchase = DataMgr.GetInstance ().main.DNDHNBNAKDC;
		// Event purchase entries are added as they are, one per element of NCAKIEJDIKF.
		for (int i = 0; i < DataMgr.Instance.main.NCAKIEJDIKF.Length; i++) {
			parserData.eventPurchaseArray.Add (DataMgr.GetInstance ().main.NCAKIEJDIKF [i]);
		}
		// eventTime uses the same non-empty guard, so it is left unassigned when the default
		// string is empty.
		if (DataMgr.Instance.main.PPOBNFBLJKN.ToString () != string.Empty) {
			parserData.eventTime = DataMgr.Instance.main.PPOBNFBLJKN.ToString ("老板乞丐");
		}
		parserData.eventNum = DataMgr.Instance.main.JLIMDBLNIHC;
		for (int i = 0; i < DataMgr.GetInstance ().main.LAOGMEIBFLL.GMNGHHLOEDL.Length; i++) {
			parserData.dollArr.Add (DataMgr.GetInstance ().main.LAOGMEIBFLL.GMNGHHLOEDL [i]);	
		}
		// Fish counts come through GetFishCount for indices 0 up to NEFLJFJLOPB minus one, so
		// entry k holds the count for index k.
		for (int i = 0; i < DataMgr.GetInstance ().m_DataFish.NEFLJFJLOPB; i++) {
			parserData.FishesCount.Add (DataMgr.Instance.m_DataFish.GetFishCount (i));
		}
		parserData.MadeFoodCount = DataMgr.Instance.m_DataFish.IGGIOOPHKHE;

		// Writes a fixed message to the Unity console on every call. The message carries no save
		// data.
		Debug.Log ("<size=50>강화를 실패했습니다.</size>");

		// This loop starts at 1, so source index 0 is not saved and list entry k holds source
		// index k+1. If JEMOOEGGINE is 5, indices 1 to 4 give four entries in each of the three
		// parallel lists. At 1 or below, all three lists stay empty.
		for (int i = 1; i < DataMgr.Instance.main.LJDDEPPHAAD.JEMOOEGGINE; i++) {
			parserData.d_CheckItBuyDance1.Add (DataMgr.GetInstance ().main.LJDDEPPHAAD.LDMELMIAMPI[i]);
			parserData.d_CheckItBuyDance2.Add (DataMgr.GetInstance ().main.LJDDEPPHAAD.JMBBPOINOLA[i]);
			parserData.d_CheckItUsedDance.Add (DataMgr.Instance.main.LJDDEPPHAAD.FOLFLKICPII[i]);
		}
		parserData.isBuyAllDance = DataMgr.GetInstance ().main.LJDDEPPHAAD.HJOJLPDBFFP;
		// Saves through DataMgr partway through building the snapshot. The fields below are read
		// after Save returns, and those above were read before it.
		DataMgr.Instance.Save ();
		parserData.d_TotalPlay = DataMgr.GetInstance ().Ssah.EAKNGKLDEGD;
		parserData.d_MultiWin = DataMgr.GetInstance ().Ssah.AAMFGCACGME;
		parserData.d_MultiLose = DataMgr.Instance.Ssah.HNNGLPLOENJ;
		parserData.d_SingleBestScore= DataMgr.Instance.Ssah.DMNEIMLOFND;

		//디바이스 언어 체크 ▼▼▼
		parserData.d_DeviceLanguage = Localization.GetDeviceLanguage ();
		// Here the language value comes from Localization.GetDeviceLanguage. ReadFromCloudData
		// uses CurrentLanguageIndex instead, so the two outputs can differ in d_DeviceLanguage.
		parserData.d_DeviceLanguageisDefault = Localization.GetInstance ().DeviceLanguageisDefault;
		//디바이스 언어 체크 ▲▲▲

		//알바 댄스 구매 및 적용 체크
		parserData.d_CheckAlbaGroupDanceBought = DataMgr.GetInstance ().main.LJDDEPPHAAD.ACDGMHHJJAO;
		parserData.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.LJDDEPPHAAD.BGANILPKPOJ;

		
		// ToJson is called without prettyPrint, so the result is compact JSON. It is returned and
		// not kept on the serializer.
		return JsonUtility.ToJson (parserData);
	}



	#region read from cloud data

	/// <summary>
	/// Builds CloudParserData from the current in-memory state, not from any cloud input. It
	/// follows the same field order as MakeSaveJson and returns JSON the same way.
	/// </summary>
	public string ReadFromCloudData ()
	{
		var parserData = new CloudParserData ();
		parserData.cash = DataMgr.GetInstance ().cash;
		parserData.mana = DataMgr.Instance.mana;
		parserData.goldmana = DataMgr.GetInstance ().goldmana;
		parserData.winPoint = DataMgr.GetInstance ().main.BJLHMMFJEFI;
		parserData.losePoint = DataMgr.Instance.main.NGPFCNMBNAC;
		parserData.drawPoint = DataMgr.Instance.main.ADCBPJJNJBP;
		// Writes false where MakeSaveJson writes true. The set of fields written is otherwise the
		// same.
		parserData.isFirstCloudSaveAfterGoldManaAdd = false;
		for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++) {
			var temp = new IsUnlockCartoonList ();
			for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr [i].Length; j++) {
				temp.isUnlockCartoonArr.Add (CartoonMgr.Instance.isUnlockCartoonArr [i] [j] ? 1 : 0);
			}
			parserData.isUnlockCartoonListArr.Add (temp);
		}
		parserData.introActive = DataMgr.GetInstance ().main.PFIBDOMLOAP;
		parserData.beggarLevel = DataMgr.Instance.main.ECPFAJFMFKE.JJHNPFEKIML.level;
		for (int i = 0; i < DataMgr.GetInstance ().main.MNDNFKEHPLH.KADEHOCOGBA; i++) {
			parserData.albaLevelArr.Add (DataMgr.Instance.main.MNDNFKEHPLH.FJPGECKBJBP [i].level);
		}
		for (int i = 0; i < DataMgr.Instance.main.EDKLPGLKFBH.DEEOLJAGGIK; i++) {
			var temp = new WealthList ();
			for (int j = 0; j < DataMgr.GetInstance ().main.EDKLPGLKFBH.NMNABMAJKND; j++) {
				temp.wealthArr.Add (DataMgr.GetInstance ().main.EDKLPGLKFBH.EIOAMIAPLIH [i] [j].state);
				temp.wealthCostArr.Add (DataMgr.Instance.main.EDKLPGLKFBH.EIOAMIAPLIH [i] [j].currentCost);
			}
			parserData.wealthListArr.Add (temp);
		}
		for (int i = 0; i < DataMgr.Instance.main.CBNAGGEOHDG.HBALHFECACE; i++) {
			parserData.companyArr.Add (DataMgr.GetInstance ().main.CBNAGGEOHDG.BHDOCADBOID [i].state);
			parserData.companyCostArr.Add (DataMgr.Instance.main.CBNAGGEOHDG.BHDOCADBOID [i].currentCost);
			parserData.investLevelArr.Add (DataMgr.GetInstance ().main.CBNAGGEOHDG.MBFHFNCGHBO [i]);
		}
		for (int i = 0; i < DataMgr.Instance.main.FIPICKIPGEJ.AKECCAOMKOE; i++) {
			parserData.countryArr.Add (DataMgr.GetInstance ().main.FIPICKIPGEJ.OAMHLODHGFG [i].state);	
		}
		parserData.countryTotalTax = DataMgr.Instance.main.FIPICKIPGEJ.PEGCGPHPFNN;
		parserData.isGoFacebook = DataMgr.GetInstance ().main.GJAFIFOPALJ.CIGDPLFMNKB;
		parserData.isInviteFriends = DataMgr.Instance.main.GJAFIFOPALJ.IHNLAEIBFJB;
		parserData.townTotalDay = (int)DataMgr.Instance.town.DIIEDIPLBHE;
		parserData.townCurrentDay = DataMgr.GetInstance ().town.POANHPMMACP;
		parserData.townCurrentTime = DataMgr.GetInstance ().town.LPGNFLIAECD;
		parserData.cafeRepeatNum = DataMgr.GetInstance ().town.AAIDJONNLKP;
		parserData.martialGymAttendNum = DataMgr.GetInstance ().town.IDLECLLNJGO;
		parserData.martialBelt = DataMgr.GetInstance ().town.HMBJGJMFPAA;
		for (int i = 0; i < DataMgr.GetInstance ().town.ACPIGFBJIDN.Length; i++) {			
			parserData.isMenuLockArr.Add (DataMgr.GetInstance ().town.ACPIGFBJIDN [i] ? 1 : 0);	
		}
		for (int i = 0; i < DataMgr.GetInstance ().town.ECOFPMINDBF.Length; i++) {			
			parserData.isMenuDoneArr.Add (DataMgr.Instance.town.ECOFPMINDBF [i] ? 1 : 0);	
		}
		parserData.extraPoint = DataMgr.GetInstance ().town.JNPLHINPAHL.FOJOKCCKKBB;
		parserData.tabBuffPoint = DataMgr.GetInstance ().town.JNPLHINPAHL.FIEDHHPBCEL;
		parserData.secondsBuffPoint = DataMgr.GetInstance ().town.JNPLHINPAHL.JJKMMJJNMNJ;
		parserData.rewardBuffPoint = DataMgr.Instance.town.JNPLHINPAHL.FKFGAAJEDLP;
		for (int i = 0; i < DataMgr.GetInstance ().town.JNPLHINPAHL.DLFCICDPBGP.Length; i++) {
			parserData.beggarItemArr.Add (DataMgr.Instance.town.JNPLHINPAHL.DLFCICDPBGP [i].count);
		}
		for (int i = 0; i < DataMgr.GetInstance ().town.JNPLHINPAHL.MILKAKELBHE.Length; i++) {
			parserData.isWallArr.Add (DataMgr.GetInstance ().town.JNPLHINPAHL.MILKAKELBHE [i]);
		}
		parserData.isSoldOut = DataMgr.GetInstance ().town.KFFELMDPBOG.OHNJGLPOLCH;
		for (int i = 0; i < DataMgr.Instance.town.PHOKGJDEMPP.CIIJIEEPAKC.Length; i++) {
			parserData.donateArr.Add (DataMgr.GetInstance ().town.PHOKGJDEMPP.CIIJIEEPAKC [i].level);
		}
		parserData.buyFood = DataMgr.Instance.town.PHOKGJDEMPP.JHONMELHIHJ;
		parserData.donateFreeLevel = DataMgr.Instance.town.PHOKGJDEMPP.AFIENMPJEIC;
		parserData.donatePoint = DataMgr.Instance.town.PHOKGJDEMPP.GFIMHMPLCGI;
		parserData.totalDeposit = DataMgr.GetInstance ().town.ANCCPDFDJPL.NIFEIPMIOBH;
		parserData.interestRate = DataMgr.Instance.town.ANCCPDFDJPL.JHABMOPHDPF;
		parserData.enterBankCount = DataMgr.GetInstance ().town.ANCCPDFDJPL.IMJOOKKLIAN;
		for (int i = 0; i < DataMgr.Instance.town.ANCCPDFDJPL.FMFHCLNGLFE.Length; i++) {
			parserData.bankArr.Add (DataMgr.GetInstance ().town.ANCCPDFDJPL.FMFHCLNGLFE [i].trueCheck ? 1 : 0);
		}
		parserData.leagueOverwatchLegendBestScore = DataMgr.Instance.town.CLGJCKPADBO.IFIGGCPMHPE;
		parserData.findCoinBestScore = DataMgr.GetInstance ().town.CLGJCKPADBO.DOCCCJNEGAP;
		parserData.findCostBestTime = DataMgr.Instance.town.CLGJCKPADBO.CACDLGEADAP;
		parserData.matchGameBestTime = DataMgr.GetInstance ().town.CLGJCKPADBO.EMEGEFMJBNO;
		// The format arguments in this method differ from MakeSaveJson's, so the same time can be
		// stored as different text by the two methods.
		parserData.startSleepTime = DataMgr.GetInstance ().town.MGBGKCKHIOK.LLMNCMEIOIP.ToString ("image_profile");
		for (int i = 0; i < DataMgr.GetInstance ().main.ECPFAJFMFKE.HKFKAOAJKML.Length; i++) {
			parserData.skillLevel.Add (DataMgr.Instance.main.ECPFAJFMFKE.HKFKAOAJKML [i]);
			// As in MakeSaveJson, HKFKAOAJKML's Length bounds both parallel skill lists, and
			// cool-down starts are stored as formatted strings.
			parserData.skillStartCoolTime.Add (DataMgr.Instance.main.ECPFAJFMFKE.NOLBPLBIHIC [i].ToString ("Some staffs are turning into zombies."));
		}
		for (int i = 0; i < DataMgr.Instance.option.JJOMPANJCOB.BCHECPGCJLO.Length; i++) {			
			parserData.questLevel.Add (DataMgr.GetInstance ().option.JJOMPANJCOB.BCHECPGCJLO [i].currentLevel);
		}
		parserData.parkGameBestScore = (float)DataMgr.Instance.town.GALPFOPHAGA;
		parserData.attendanceRecordImpossible = DataMgr.Instance.option.JGDJPBPIGGL.NLAFKEEHGCL;
		parserData.attendanceDay = DataMgr.GetInstance ().option.JGDJPBPIGGL.BBMLMAJOHBI;
		// Same non-empty guard as MakeSaveJson, but with a different format argument.
		if (DataMgr.GetInstance ().option.JGDJPBPIGGL.DHEOCKCMNIH.ToString () != string.Empty) {
			parserData.saveTime = DataMgr.Instance.option.JGDJPBPIGGL.DHEOCKCMNIH.ToString ("app_icon");
		}
		parserData.cashPerTabLevel = DataMgr.Instance.main.AOJGKNELNKP.JHEMINJAGNF;
		parserData.cashPerSecondsLevel = DataMgr.Instance.main.AOJGKNELNKP.FNCJPJNPBJM;
		for (int i = 0; i < DataMgr.GetInstance ().town.OHGOMKEOAPF.LIEJJHOCALP; i++) {
			parserData.stateArr.Add (DataMgr.Instance.town.OHGOMKEOAPF.NNADHGLDFKJ [i].state);
		}
		parserData.selectClothID = DataMgr.GetInstance ().town.OHGOMKEOAPF.OLBDDGNCJAN;

		for (int i = 0; i < DataMgr.GetInstance ().town.EKDFEGIPCOL.AOJFBMBGDFF; i++) {
			parserData.plantOpenArr.Add (DataMgr.Instance.town.EKDFEGIPCOL.MEPOANJGOAN [i].openState);
			parserData.plantCurrentTimeArr.Add (DataMgr.GetInstance ().town.EKDFEGIPCOL.MEPOANJGOAN [i].currentTime);
		}
		parserData.firstInFarm = DataMgr.GetInstance ().town.MPMEJKEFAOJ;
		if (DataMgr.Instance.main.HFEIGMLKABO.ToString () != string.Empty) {
			parserData.startTime = DataMgr.GetInstance ().main.HFEIGMLKABO.ToString ("拿到了");
		}
		parserData.firstPurchase = DataMgr.Instance.main.DNDHNBNAKDC;
		for (int i = 0; i < DataMgr.Instance.main.NCAKIEJDIKF.Length; i++) {
			parserData.eventPurchaseArray.Add (DataMgr.Instance.main.NCAKIEJDIKF [i]);
		}
		if (DataMgr.Instance.main.PPOBNFBLJKN.ToString () != string.Empty) {
			parserData.eventTime = DataMgr.GetInstance ().main.PPOBNFBLJKN.ToString ("btn_gameExit");
		}
		parserData.eventNum = DataMgr.GetInstance ().main.JLIMDBLNIHC;
		for (int i = 0; i < DataMgr.Instance.main.LAOGMEIBFLL.GMNGHHLOEDL.Length; i++) {
			parserData.dollArr.Add (DataMgr.GetInstance ().main.LAOGMEIBFLL.GMNGHHLOEDL [i]);	
		}
		for (int i = 0; i < DataMgr.Instance.m_DataFish.NEFLJFJLOPB; i++) {
			parserData.FishesCount.Add (DataMgr.GetInstance ().m_DataFish.GetFishCount (i));
		}
		parserData.MadeFoodCount = DataMgr.Instance.m_DataFish.IGGIOOPHKHE;

		Debug.Log ("아울렛 쇼핑몰");

		// Starts at index 1 as in MakeSaveJson, so both outputs omit source index 0 of the dance
		// arrays.
		for (int i = 1; i < DataMgr.Instance.main.LJDDEPPHAAD.JEMOOEGGINE; i++) {
			parserData.d_CheckItBuyDance1.Add (DataMgr.Instance.main.LJDDEPPHAAD.LDMELMIAMPI[i]);
			parserData.d_CheckItBuyDance2.Add (DataMgr.GetInstance ().main.LJDDEPPHAAD.JMBBPOINOLA[i]);
			parserData.d_CheckItUsedDance.Add (DataMgr.GetInstance ().main.LJDDEPPHAAD.FOLFLKICPII[i]);
		}
		parserData.isBuyAllDance = DataMgr.Instance.main.LJDDEPPHAAD.HJOJLPDBFFP;

		// Like MakeSaveJson, this triggers DataMgr.Instance.Save before the play statistics,
		// language and group-dance flags are read.
		DataMgr.Instance.Save ();
		parserData.d_TotalPlay = DataMgr.Instance.Ssah.EAKNGKLDEGD;
		parserData.d_MultiWin = DataMgr.Instance.Ssah.AAMFGCACGME;
		parserData.d_MultiLose = DataMgr.GetInstance ().Ssah.HNNGLPLOENJ;
		parserData.d_SingleBestScore= DataMgr.GetInstance ().Ssah.DMNEIMLOFND;

		//디바이스 언어 체크 ▼▼▼
		parserData.d_DeviceLanguage = Localization.CurrentLanguageIndex;		
		// d_DeviceLanguage above takes the current language index rather than GetDeviceLanguage.
		// The default-language flag is read from Localization.Instance.
		parserData.d_DeviceLanguageisDefault = Localization.Instance.DeviceLanguageisDefault;
		//디바이스 언어 체크 ▲▲▲

		//알바 댄스 구매 및 적용 체크
		parserData.d_CheckAlbaGroupDanceBought = DataMgr.Instance.main.LJDDEPPHAAD.ACDGMHHJJAO;
		parserData.d_CheckAlbaGroupDanceApply = DataMgr.GetInstance ().main.LJDDEPPHAAD.BGANILPKPOJ;

		// Returns the snapshot as compact JSON, with nothing kept on the serializer.
		return JsonUtility.ToJson (parserData);
	}

	#endregion
}
