/*
 * Builds a snapshot of game progress and returns it as one JSON string. Serialize copies single
 * values and arrays from DataMgr (reached through Instance and two static DataMgr methods),
 * CartoonMgr and Localization into a new CloudParserData. Along the way it turns several bool
 * arrays into lists of 0 and 1, and it fills groups of parallel lists in shared loops so that
 * their positions line up. It calls DataMgr.Instance.Save() part-way through, so every field
 * assigned after that call is read after Save returns. The filled object then goes to Unity's
 * JsonUtility.ToJson.
 */
using UnityEngine;

/// <summary>
/// Keeps no state between calls. Each Serialize call fills a CloudParserData that it creates
/// itself, so repeated calls never add to the lists of an earlier snapshot.
/// </summary>
public class CloudSaveSerializer
{
	/// <summary>
	/// Returns the JSON text and sends nothing to the cloud itself. Besides building the string, it
	/// calls DataMgr.Instance.Save() and writes one console log line.
	/// </summary>
	public string Serialize()
	{
		CloudParserData cloudParserData = new CloudParserData();
		cloudParserData.cash = (double)DataMgr.__BB_OBFUSCATOR_0().cash;
		cloudParserData.mana = (int)DataMgr.__BB_OBFUSCATOR_18().mana;
		cloudParserData.goldmana = (int)DataMgr.__BB_OBFUSCATOR_0().goldmana;
		cloudParserData.winPoint = (int)DataMgr.__BB_OBFUSCATOR_0().main.BJLHMMFJEFI;
		cloudParserData.losePoint = (int)DataMgr.Instance.main.NGPFCNMBNAC;
		cloudParserData.drawPoint = (int)DataMgr.__BB_OBFUSCATOR_18().main.ADCBPJJNJBP;
		// Set to true on every call and taken from no DataMgr value, so every snapshot made here
		// carries this flag as true.
		cloudParserData.isFirstCloudSaveAfterGoldManaAdd = true;
		// The outer count comes from cartoonTypeLength, but each inner loop uses the Length of its
		// own row of isUnlockCartoonArr. Rows of uneven length therefore stay uneven: rows of 3
		// and 2 entries give lists of 3 and 2 items.
		int cartoonTypeLength = CartoonMgr.Instance.cartoonTypeLength;
		int num = 0;
		while (num < cartoonTypeLength)
		{
			IsUnlockCartoonList isUnlockCartoonList = new IsUnlockCartoonList();
			// A row of length 4 stores 4 entries.
			for (int i = 0; i < CartoonMgr.Instance.isUnlockCartoonArr[num].Length; i++)
			{
				// 1 means the entry is true and 0 means it is false. For
				// example, [false, true, false] is stored as [0, 1, 0].
				isUnlockCartoonList.isUnlockCartoonArr.Add((!CartoonMgr.Instance.isUnlockCartoonArr[num][i]) ? 0 : 1);
			}
			// One IsUnlockCartoonList is added per cartoon type, in index order, so list position
			// num matches row num of isUnlockCartoonArr.
			cloudParserData.isUnlockCartoonListArr.Add(isUnlockCartoonList);
			num++;
		}
		cloudParserData.introActive = DataMgr.__BB_OBFUSCATOR_0().main.PFIBDOMLOAP;
		cloudParserData.beggarLevel = (int)DataMgr.__BB_OBFUSCATOR_18().main.ECPFAJFMFKE.JJHNPFEKIML.level;
		// A count of 5 gives 5 level entries.
		for (int j = 0; j < DataMgr.__BB_OBFUSCATOR_18().main.MNDNFKEHPLH.KADEHOCOGBA; j++)
		{
			// Position j of albaLevelArr holds the level of element j of FJPGECKBJBP. The loop
			// bound is KADEHOCOGBA, not that array's Length.
			cloudParserData.albaLevelArr.Add((int)DataMgr.__BB_OBFUSCATOR_18().main.MNDNFKEHPLH.FJPGECKBJBP[j].level);
		}
		// wealthTypeCount sets how many WealthList rows are made, and NMNABMAJKND, read again on
		// each outer pass, sets each row's width. With 2 rows and a width of 3, wealthListArr gets
		// 2 lists, each holding 3 states and 3 costs.
		int wealthTypeCount = DataMgr.__BB_OBFUSCATOR_18().main.EDKLPGLKFBH.DEEOLJAGGIK;
		int num2 = 0;
		// Every row uses the same column count.
		while (num2 < wealthTypeCount)
		{
			WealthList wealthList = new WealthList();
			int wealthCount = DataMgr.__BB_OBFUSCATOR_0().main.EDKLPGLKFBH.NMNABMAJKND;
			// wealthArr and wealthCostArr are filled together, so position k in one matches
			// position k in the other.
			for (int k = 0; k < wealthCount; k++)
			{
				wealthList.wealthArr.Add((int)DataMgr.__BB_OBFUSCATOR_18().main.EDKLPGLKFBH.EIOAMIAPLIH[num2][k].state);
				wealthList.wealthCostArr.Add((double)DataMgr.__BB_OBFUSCATOR_0().main.EDKLPGLKFBH.EIOAMIAPLIH[num2][k].currentCost);
			}
			cloudParserData.wealthListArr.Add(wealthList);
			num2++;
		}
		// These three lists are parallel. A loader must read them with matching
		// positions.
		for (int l = 0; l < DataMgr.Instance.main.CBNAGGEOHDG.HBALHFECACE; l++)
		{
			cloudParserData.companyArr.Add((int)DataMgr.__BB_OBFUSCATOR_0().main.CBNAGGEOHDG.BHDOCADBOID[l].state);
			cloudParserData.companyCostArr.Add((double)DataMgr.__BB_OBFUSCATOR_18().main.CBNAGGEOHDG.BHDOCADBOID[l].currentCost);
			cloudParserData.investLevelArr.Add((int)DataMgr.__BB_OBFUSCATOR_18().main.CBNAGGEOHDG.MBFHFNCGHBO[l]);
		}
		// This one starts at index 0, so every element is stored.
		for (int m = 0; m < DataMgr.Instance.main.FIPICKIPGEJ.AKECCAOMKOE; m++)
		{
			cloudParserData.countryArr.Add((int)DataMgr.__BB_OBFUSCATOR_0().main.FIPICKIPGEJ.OAMHLODHGFG[m].state);
		}
		cloudParserData.countryTotalTax = (double)DataMgr.__BB_OBFUSCATOR_0().main.FIPICKIPGEJ.PEGCGPHPFNN;
		cloudParserData.isGoFacebook = DataMgr.Instance.main.GJAFIFOPALJ.CIGDPLFMNKB;
		cloudParserData.isInviteFriends = DataMgr.__BB_OBFUSCATOR_18().main.GJAFIFOPALJ.IHNLAEIBFJB;
		cloudParserData.townTotalDay = (int)DataMgr.__BB_OBFUSCATOR_0().town.DIIEDIPLBHE;
		cloudParserData.townCurrentDay = (int)DataMgr.Instance.town.POANHPMMACP;
		cloudParserData.townCurrentTime = (int)DataMgr.__BB_OBFUSCATOR_0().town.LPGNFLIAECD;
		cloudParserData.cafeRepeatNum = (int)DataMgr.__BB_OBFUSCATOR_0().town.AAIDJONNLKP;
		cloudParserData.martialGymAttendNum = (int)DataMgr.__BB_OBFUSCATOR_0().town.IDLECLLNJGO;
		cloudParserData.martialBelt = (int)DataMgr.__BB_OBFUSCATOR_0().town.HMBJGJMFPAA;
		// The lock flags and, below, the done flags use the same one-int-per-bool, 0/1 encoding as
		// the cartoon lists, kept in array order.
		for (int n = 0; n < DataMgr.Instance.town.ACPIGFBJIDN.Length; n++)
		{
			cloudParserData.isMenuLockArr.Add((!DataMgr.Instance.town.ACPIGFBJIDN[n]) ? 0 : 1);
		}
		for (int num3 = 0; num3 < DataMgr.__BB_OBFUSCATOR_18().town.ECOFPMINDBF.Length; num3++)
		{
			cloudParserData.isMenuDoneArr.Add((!DataMgr.__BB_OBFUSCATOR_0().town.ECOFPMINDBF[num3]) ? 0 : 1);
		}
		cloudParserData.extraPoint = (int)DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.FOJOKCCKKBB;
		cloudParserData.tabBuffPoint = (int)DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.FIEDHHPBCEL;
		cloudParserData.secondsBuffPoint = (int)DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.JJKMMJJNMNJ;
		cloudParserData.rewardBuffPoint = (int)DataMgr.Instance.town.JNPLHINPAHL.FKFGAAJEDLP;
		for (int num4 = 0; num4 < DataMgr.Instance.town.JNPLHINPAHL.DLFCICDPBGP.Length; num4++)
		{
			cloudParserData.beggarItemArr.Add((int)DataMgr.Instance.town.JNPLHINPAHL.DLFCICDPBGP[num4].count);
		}
		for (int num5 = 0; num5 < DataMgr.Instance.town.JNPLHINPAHL.MILKAKELBHE.Length; num5++)
		{
			// Unlike the flag lists above, isWallArr takes each array element as it is, with no
			// 0/1 conversion.
			cloudParserData.isWallArr.Add(DataMgr.__BB_OBFUSCATOR_18().town.JNPLHINPAHL.MILKAKELBHE[num5]);
		}
		cloudParserData.isSoldOut = DataMgr.__BB_OBFUSCATOR_18().town.KFFELMDPBOG.OHNJGLPOLCH;
		for (int num6 = 0; num6 < DataMgr.Instance.town.PHOKGJDEMPP.CIIJIEEPAKC.Length; num6++)
		{
			cloudParserData.donateArr.Add((int)DataMgr.__BB_OBFUSCATOR_18().town.PHOKGJDEMPP.CIIJIEEPAKC[num6].level);
		}
		cloudParserData.buyFood = DataMgr.__BB_OBFUSCATOR_18().town.PHOKGJDEMPP.JHONMELHIHJ;
		cloudParserData.donateFreeLevel = (int)DataMgr.__BB_OBFUSCATOR_18().town.PHOKGJDEMPP.AFIENMPJEIC;
		cloudParserData.donatePoint = (int)DataMgr.__BB_OBFUSCATOR_18().town.PHOKGJDEMPP.GFIMHMPLCGI;
		cloudParserData.totalDeposit = (double)DataMgr.__BB_OBFUSCATOR_18().town.ANCCPDFDJPL.NIFEIPMIOBH;
		cloudParserData.interestRate = (double)DataMgr.__BB_OBFUSCATOR_0().town.ANCCPDFDJPL.JHABMOPHDPF;
		cloudParserData.enterBankCount = (int)DataMgr.__BB_OBFUSCATOR_0().town.ANCCPDFDJPL.IMJOOKKLIAN;
		for (int num7 = 0; num7 < DataMgr.__BB_OBFUSCATOR_0().town.ANCCPDFDJPL.FMFHCLNGLFE.Length; num7++)
		{
			// This one maps trueCheck true to 1.
			cloudParserData.bankArr.Add((!DataMgr.__BB_OBFUSCATOR_0().town.ANCCPDFDJPL.FMFHCLNGLFE[num7].trueCheck) ? 0 : 1);
		}
		cloudParserData.leagueOverwatchLegendBestScore = (int)DataMgr.__BB_OBFUSCATOR_18().town.CLGJCKPADBO.IFIGGCPMHPE;
		cloudParserData.findCoinBestScore = (int)DataMgr.Instance.town.CLGJCKPADBO.DOCCCJNEGAP;
		cloudParserData.findCostBestTime = (int)DataMgr.__BB_OBFUSCATOR_18().town.CLGJCKPADBO.CACDLGEADAP;
		cloudParserData.matchGameBestTime = (int)DataMgr.Instance.town.CLGJCKPADBO.EMEGEFMJBNO;
		// The value is turned into text by ToString with a format argument, so startSleepTime
		// holds a string rather than the value itself.
		cloudParserData.startSleepTime = DataMgr.Instance.town.MGBGKCKHIOK.LLMNCMEIOIP.ToString("  看视频\n<color=red>立即开始</color>");
		// The loop count is the Length of HKFKAOAJKML, and NOLBPLBIHIC is read at the same
		// indexes. Each cool time is stored as text through ToString with a format argument.
		int skillCount = DataMgr.Instance.main.ECPFAJFMFKE.HKFKAOAJKML.Length;
		// skillLevel and skillStartCoolTime grow together, one entry each per skill.
		for (int num8 = 0; num8 < skillCount; num8++)
		{
			cloudParserData.skillLevel.Add((int)DataMgr.__BB_OBFUSCATOR_0().main.ECPFAJFMFKE.HKFKAOAJKML[num8]);
			cloudParserData.skillStartCoolTime.Add(DataMgr.__BB_OBFUSCATOR_0().main.ECPFAJFMFKE.NOLBPLBIHIC[num8].ToString("All Character"));
		}
		int questCount = DataMgr.__BB_OBFUSCATOR_18().option.JJOMPANJCOB.BCHECPGCJLO.Length;
		for (int num9 = 0; num9 < questCount; num9++)
		{
			cloudParserData.questLevel.Add((int)DataMgr.__BB_OBFUSCATOR_18().option.JJOMPANJCOB.BCHECPGCJLO[num9].currentLevel);
		}
		cloudParserData.parkGameBestScore = (float)DataMgr.Instance.town.GALPFOPHAGA;
		cloudParserData.attendanceRecordImpossible = DataMgr.__BB_OBFUSCATOR_0().option.JGDJPBPIGGL.NLAFKEEHGCL;
		cloudParserData.attendanceDay = (int)DataMgr.Instance.option.JGDJPBPIGGL.BBMLMAJOHBI;
		// saveTime is assigned only when the plain ToString() text of the value is non-empty.
		// Otherwise it keeps what the new CloudParserData held. The stored text comes from a
		// second ToString call that takes a format argument.
		if (DataMgr.__BB_OBFUSCATOR_0().option.JGDJPBPIGGL.DHEOCKCMNIH.ToString() != string.Empty)
		{
			cloudParserData.saveTime = DataMgr.Instance.option.JGDJPBPIGGL.DHEOCKCMNIH.ToString("‐ ラッキーなカン");
		}
		cloudParserData.cashPerTabLevel = (int)DataMgr.__BB_OBFUSCATOR_0().main.AOJGKNELNKP.JHEMINJAGNF;
		cloudParserData.cashPerSecondsLevel = (int)DataMgr.__BB_OBFUSCATOR_0().main.AOJGKNELNKP.FNCJPJNPBJM;
		// clothCount comes from LIEJJHOCALP, not from an array Length, and each state is added
		// without a cast.
		int clothCount = DataMgr.__BB_OBFUSCATOR_0().town.OHGOMKEOAPF.LIEJJHOCALP;
		for (int num10 = 0; num10 < clothCount; num10++)
		{
			cloudParserData.stateArr.Add(DataMgr.__BB_OBFUSCATOR_18().town.OHGOMKEOAPF.NNADHGLDFKJ[num10].state);
		}
		cloudParserData.selectClothID = DataMgr.Instance.town.OHGOMKEOAPF.OLBDDGNCJAN;
		// plantOpenArr and plantCurrentTimeArr are parallel.
		for (int num11 = 0; num11 < DataMgr.__BB_OBFUSCATOR_18().town.EKDFEGIPCOL.AOJFBMBGDFF; num11++)
		{
			cloudParserData.plantOpenArr.Add((int)DataMgr.__BB_OBFUSCATOR_18().town.EKDFEGIPCOL.MEPOANJGOAN[num11].openState);
			cloudParserData.plantCurrentTimeArr.Add((int)DataMgr.__BB_OBFUSCATOR_0().town.EKDFEGIPCOL.MEPOANJGOAN[num11].currentTime);
		}
		cloudParserData.firstInFarm = DataMgr.Instance.town.MPMEJKEFAOJ;
		// This is the same non-empty check as for saveTime, here guarding startTime.
		if (DataMgr.__BB_OBFUSCATOR_0().main.HFEIGMLKABO.ToString() != string.Empty)
		{
			cloudParserData.startTime = DataMgr.Instance.main.HFEIGMLKABO.ToString("剥开瓜子需要<color=red>7天</color>。\n点击剥开瓜子拿到各种的奖赏吧！");
		}
		cloudParserData.firstPurchase = DataMgr.Instance.main.DNDHNBNAKDC;
		int eventPurchaseCount = DataMgr.__BB_OBFUSCATOR_0().main.NCAKIEJDIKF.Length;
		for (int num12 = 0; num12 < eventPurchaseCount; num12++)
		{
			// Entries are copied as they are, one per element, in array order.
			cloudParserData.eventPurchaseArray.Add(DataMgr.__BB_OBFUSCATOR_0().main.NCAKIEJDIKF[num12]);
		}
		// eventTime follows the same rule as saveTime: it is assigned only when the plain
		// ToString() text is non-empty.
		if (DataMgr.__BB_OBFUSCATOR_0().main.PPOBNFBLJKN.ToString() != string.Empty)
		{
			cloudParserData.eventTime = DataMgr.__BB_OBFUSCATOR_0().main.PPOBNFBLJKN.ToString("직원수가 점점 늘어나고 있습니다.");
		}
		cloudParserData.eventNum = DataMgr.__BB_OBFUSCATOR_0().main.JLIMDBLNIHC;
		int dollCount = DataMgr.__BB_OBFUSCATOR_18().main.LAOGMEIBFLL.GMNGHHLOEDL.Length;
		for (int num13 = 0; num13 < dollCount; num13++)
		{
			cloudParserData.dollArr.Add((int)DataMgr.__BB_OBFUSCATOR_0().main.LAOGMEIBFLL.GMNGHHLOEDL[num13]);
		}
		int fishCount = DataMgr.__BB_OBFUSCATOR_0().m_DataFish.NEFLJFJLOPB;
		for (int num14 = 0; num14 < fishCount; num14++)
		{
			cloudParserData.FishesCount.Add(DataMgr.__BB_OBFUSCATOR_0().m_DataFish.__BB_OBFUSCATOR_75(num14));
		}
		cloudParserData.MadeFoodCount = DataMgr.__BB_OBFUSCATOR_0().m_DataFish.IGGIOOPHKHE;
		// Writes a fixed message to the Unity console on every call, just before the dance lists
		// are read.
		Debug.Log("破れた魔法の本");
		// Three dance lists are filled in one loop, each from its own array at the same index.
		// Each list ends up with JEMOOEGGINE entries, and position i in each list comes from index
		// i of its source.
		for (int num15 = 0; num15 < DataMgr.__BB_OBFUSCATOR_0().main.LJDDEPPHAAD.JEMOOEGGINE; num15++)
		{
			cloudParserData.d_CheckItBuyDance1.Add(DataMgr.__BB_OBFUSCATOR_18().main.LJDDEPPHAAD.LDMELMIAMPI[num15]);
			cloudParserData.d_CheckItBuyDance2.Add(DataMgr.__BB_OBFUSCATOR_18().main.LJDDEPPHAAD.JMBBPOINOLA[num15]);
			cloudParserData.d_CheckItUsedDance.Add(DataMgr.__BB_OBFUSCATOR_18().main.LJDDEPPHAAD.FOLFLKICPII[num15]);
		}
		cloudParserData.isBuyAllDance = DataMgr.__BB_OBFUSCATOR_18().main.LJDDEPPHAAD.HJOJLPDBFFP;
		// Save runs here, between the dance flags and the Ssah counters. Any value that Save
		// changes is seen only by the fields read from this point on, not by those already copied
		// above.
		DataMgr.Instance.Save();
		cloudParserData.d_TotalPlay = (int)DataMgr.__BB_OBFUSCATOR_18().Ssah.EAKNGKLDEGD;
		cloudParserData.d_MultiWin = (int)DataMgr.__BB_OBFUSCATOR_0().Ssah.AAMFGCACGME;
		cloudParserData.d_MultiLose = (int)DataMgr.__BB_OBFUSCATOR_18().Ssah.HNNGLPLOENJ;
		cloudParserData.d_SingleBestScore = (int)DataMgr.__BB_OBFUSCATOR_0().Ssah.DMNEIMLOFND;
		// The two language fields come from Localization rather than from DataMgr.
		cloudParserData.d_DeviceLanguage = Localization.__BB_OBFUSCATOR_86();
		cloudParserData.d_DeviceLanguageisDefault = Localization.__BB_OBFUSCATOR_82().DeviceLanguageisDefault;
		cloudParserData.d_CheckAlbaGroupDanceBought = DataMgr.__BB_OBFUSCATOR_0().main.LJDDEPPHAAD.ACDGMHHJJAO;
		cloudParserData.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.LJDDEPPHAAD.BGANILPKPOJ;
		// JsonUtility.ToJson writes the public and [SerializeField] fields of a serializable
		// object. Nested list items such as IsUnlockCartoonList and WealthList appear in the JSON
		// only if their own types are serializable.
		return JsonUtility.ToJson(cloudParserData);
	}
}
