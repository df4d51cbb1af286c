/*
 * Builds a snapshot of game progress and returns it as a JSON string. One method reads counters,
 * levels, flags and timers from DataMgr, CartoonMgr and Localization. It copies them into a new
 * CloudParserData and serializes that object with Unity's JsonUtility. Several boolean flags are
 * stored as 1 or 0, and several enum states as their int values. Array-shaped data is copied into
 * lists in index order, and one call to DataMgr.Instance.Save sits partway through the reads.
 */
using UnityEngine;

public class CloudSaveSerializer
{
    /// <summary>
    /// Many lists in the record are parallel: entries added in the same loop pass share an index.
    /// </summary>
    public string __BB_OBFUSCATOR_74()
    {
        // A fresh record is made on every call, so its lists hold only what the appends below add,
        // and nothing carries over from an earlier snapshot.
        CloudParserData cloudParserData = new CloudParserData();
        cloudParserData.cash = DataMgr.__BB_OBFUSCATOR_18().cash;
        cloudParserData.mana = DataMgr.__BB_OBFUSCATOR_18().mana;
        cloudParserData.goldmana = DataMgr.__BB_OBFUSCATOR_0().goldmana;
        cloudParserData.winPoint = DataMgr.__BB_OBFUSCATOR_0().main.BJLHMMFJEFI;
        cloudParserData.losePoint = DataMgr.Instance.main.NGPFCNMBNAC;
        cloudParserData.drawPoint = DataMgr.__BB_OBFUSCATOR_18().main.ADCBPJJNJBP;
        // Every snapshot built here writes this flag as false, whatever value it has elsewhere.
        cloudParserData.isFirstCloudSaveAfterGoldManaAdd = false;
        // For example, with cartoonTypeLength 4 and rows of
        // length 5, the result is 4 lists of 5 flags, covering rows 0 to 3 and slots 0 to 4.
        for (int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++)
        {
            // Each row gets its own wrapper object, so the JSON holds a list of objects, each
            // containing one row of 1/0 values, rather than a bare array of arrays.
            IsUnlockCartoonList isUnlockCartoonList = new IsUnlockCartoonList();
            for (int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++)
            {
                isUnlockCartoonList.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][j] ? 1 : 0);
            }
            cloudParserData.isUnlockCartoonListArr.Add(isUnlockCartoonList);
        }
        cloudParserData.introActive = DataMgr.__BB_OBFUSCATOR_18().main.PFIBDOMLOAP;
        cloudParserData.beggarLevel = DataMgr.__BB_OBFUSCATOR_18().main.ECPFAJFMFKE.JJHNPFEKIML.level;
        // The bound is a count field rather than the array's Length, so it must not exceed the
        // length of FJPGECKBJBP or the indexing throws. The same precondition holds for each loop
        // here that indexes an array with a count-field bound.
        for (int k = 0; k < DataMgr.Instance.main.MNDNFKEHPLH.KADEHOCOGBA; k++)
        {
            cloudParserData.albaLevelArr.Add(DataMgr.__BB_OBFUSCATOR_18().main.MNDNFKEHPLH.FJPGECKBJBP[k].level);
        }
        // For example, with 3 rows and 4 columns, wealthListArr gets 3 entries, and each holds 4
        // states and 4 costs read at [l][m].
        for (int l = 0; l < DataMgr.__BB_OBFUSCATOR_18().main.EDKLPGLKFBH.DEEOLJAGGIK; l++)
        {
            WealthList wealthList = new WealthList();
            // The state and cost lists of a row stay
            // parallel, one pair per column.
            for (int m = 0; m < DataMgr.Instance.main.EDKLPGLKFBH.NMNABMAJKND; m++)
            {
                // The (int) cast stores the enum's numeric value, so reading it back depends on
                // the enum's members keeping their numbers.
                wealthList.wealthArr.Add((int)DataMgr.__BB_OBFUSCATOR_0().main.EDKLPGLKFBH.EIOAMIAPLIH[l][m].state);
                wealthList.wealthCostArr.Add(DataMgr.__BB_OBFUSCATOR_0().main.EDKLPGLKFBH.EIOAMIAPLIH[l][m].currentCost);
            }
            cloudParserData.wealthListArr.Add(wealthList);
        }
        // Company state, company cost and invest level come from the same slot n and are written
        // at index n of each list.
        for (int n = 0; n < DataMgr.__BB_OBFUSCATOR_18().main.CBNAGGEOHDG.HBALHFECACE; n++)
        {
            cloudParserData.companyArr.Add((int)DataMgr.Instance.main.CBNAGGEOHDG.BHDOCADBOID[n].state);
            cloudParserData.companyCostArr.Add(DataMgr.Instance.main.CBNAGGEOHDG.BHDOCADBOID[n].currentCost);
            cloudParserData.investLevelArr.Add(DataMgr.__BB_OBFUSCATOR_18().main.CBNAGGEOHDG.MBFHFNCGHBO[n]);
        }
        // Countries record only their state here; the total tax is a single value stored after the
        // loop.
        for (int num = 0; num < DataMgr.__BB_OBFUSCATOR_18().main.FIPICKIPGEJ.AKECCAOMKOE; num++)
        {
            cloudParserData.countryArr.Add((int)DataMgr.Instance.main.FIPICKIPGEJ.OAMHLODHGFG[num].state);
        }
        cloudParserData.countryTotalTax = DataMgr.__BB_OBFUSCATOR_18().main.FIPICKIPGEJ.PEGCGPHPFNN;
        cloudParserData.isGoFacebook = DataMgr.Instance.main.GJAFIFOPALJ.CIGDPLFMNKB;
        cloudParserData.isInviteFriends = DataMgr.__BB_OBFUSCATOR_0().main.GJAFIFOPALJ.IHNLAEIBFJB;
        cloudParserData.townTotalDay = DataMgr.Instance.town.DIIEDIPLBHE;
        cloudParserData.townCurrentDay = DataMgr.__BB_OBFUSCATOR_0().town.POANHPMMACP;
        cloudParserData.townCurrentTime = DataMgr.__BB_OBFUSCATOR_0().town.LPGNFLIAECD;
        cloudParserData.cafeRepeatNum = DataMgr.__BB_OBFUSCATOR_0().town.AAIDJONNLKP;
        cloudParserData.martialGymAttendNum = DataMgr.__BB_OBFUSCATOR_0().town.IDLECLLNJGO;
        cloudParserData.martialBelt = DataMgr.__BB_OBFUSCATOR_0().town.HMBJGJMFPAA;
        // This loop is bounded by Length rather than a count, so every flag in the array is
        // written. For example, 6 lock flags become 6 entries of 1 or 0 in isMenuLockArr.
        for (int num2 = 0; num2 < DataMgr.Instance.town.ACPIGFBJIDN.Length; num2++)
        {
            cloudParserData.isMenuLockArr.Add(DataMgr.__BB_OBFUSCATOR_18().town.ACPIGFBJIDN[num2] ? 1 : 0);
        }
        for (int num3 = 0; num3 < DataMgr.__BB_OBFUSCATOR_0().town.ECOFPMINDBF.Length; num3++)
        {
            cloudParserData.isMenuDoneArr.Add(DataMgr.__BB_OBFUSCATOR_18().town.ECOFPMINDBF[num3] ? 1 : 0);
        }
        cloudParserData.extraPoint = DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.FOJOKCCKKBB;
        cloudParserData.tabBuffPoint = DataMgr.Instance.town.JNPLHINPAHL.FIEDHHPBCEL;
        cloudParserData.secondsBuffPoint = DataMgr.__BB_OBFUSCATOR_18().town.JNPLHINPAHL.JJKMMJJNMNJ;
        cloudParserData.rewardBuffPoint = DataMgr.Instance.town.JNPLHINPAHL.FKFGAAJEDLP;
        // Only the count of each beggar item is stored, one entry per element, in array order.
        for (int num4 = 0; num4 < DataMgr.Instance.town.JNPLHINPAHL.DLFCICDPBGP.Length; num4++)
        {
            cloudParserData.beggarItemArr.Add(DataMgr.Instance.town.JNPLHINPAHL.DLFCICDPBGP[num4].count);
        }
        for (int num5 = 0; num5 < DataMgr.Instance.town.JNPLHINPAHL.MILKAKELBHE.Length; num5++)
        {
            // isWallArr receives the elements as they are, without the 1/0 conversion used by the
            // nearby lists.
            cloudParserData.isWallArr.Add(DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.MILKAKELBHE[num5]);
        }
        cloudParserData.isSoldOut = DataMgr.Instance.town.KFFELMDPBOG.OHNJGLPOLCH;
        for (int num6 = 0; num6 < DataMgr.__BB_OBFUSCATOR_0().town.PHOKGJDEMPP.CIIJIEEPAKC.Length; num6++)
        {
            cloudParserData.donateArr.Add(DataMgr.Instance.town.PHOKGJDEMPP.CIIJIEEPAKC[num6].level);
        }
        cloudParserData.buyFood = DataMgr.Instance.town.PHOKGJDEMPP.JHONMELHIHJ;
        cloudParserData.donateFreeLevel = DataMgr.Instance.town.PHOKGJDEMPP.AFIENMPJEIC;
        cloudParserData.donatePoint = DataMgr.__BB_OBFUSCATOR_0().town.PHOKGJDEMPP.GFIMHMPLCGI;
        cloudParserData.totalDeposit = DataMgr.Instance.town.ANCCPDFDJPL.NIFEIPMIOBH;
        cloudParserData.interestRate = DataMgr.__BB_OBFUSCATOR_0().town.ANCCPDFDJPL.JHABMOPHDPF;
        cloudParserData.enterBankCount = DataMgr.__BB_OBFUSCATOR_0().town.ANCCPDFDJPL.IMJOOKKLIAN;
        for (int num7 = 0; num7 < DataMgr.__BB_OBFUSCATOR_0().town.ANCCPDFDJPL.FMFHCLNGLFE.Length; num7++)
        {
            // Only trueCheck of each bank entry is kept, as 1 or 0.
            cloudParserData.bankArr.Add(DataMgr.__BB_OBFUSCATOR_18().town.ANCCPDFDJPL.FMFHCLNGLFE[num7].trueCheck ? 1 : 0);
        }
        cloudParserData.leagueOverwatchLegendBestScore = DataMgr.__BB_OBFUSCATOR_0().town.CLGJCKPADBO.IFIGGCPMHPE;
        cloudParserData.findCoinBestScore = DataMgr.Instance.town.CLGJCKPADBO.DOCCCJNEGAP;
        cloudParserData.findCostBestTime = DataMgr.__BB_OBFUSCATOR_18().town.CLGJCKPADBO.CACDLGEADAP;
        cloudParserData.matchGameBestTime = DataMgr.Instance.town.CLGJCKPADBO.EMEGEFMJBNO;
        // Time-like values in this record are stored as the strings that ToString produces for the
        // given format argument, not as numbers. Anything that restores them must parse that same
        // text form.
        cloudParserData.startSleepTime = DataMgr.__BB_OBFUSCATOR_0().town.MGBGKCKHIOK.LLMNCMEIOIP.ToString("login");
        // skillLevel and skillStartCoolTime are filled in the same pass, so entry k of each list
        // belongs to skill slot k.
        for (int num8 = 0; num8 < DataMgr.__BB_OBFUSCATOR_18().main.ECPFAJFMFKE.HKFKAOAJKML.Length; num8++)
        {
            cloudParserData.skillLevel.Add((int)DataMgr.__BB_OBFUSCATOR_0().main.ECPFAJFMFKE.HKFKAOAJKML[num8]);
            // NOLBPLBIHIC is indexed with the bound taken from HKFKAOAJKML, so it must be at least
            // as long or this line throws.
            cloudParserData.skillStartCoolTime.Add(DataMgr.__BB_OBFUSCATOR_0().main.ECPFAJFMFKE.NOLBPLBIHIC[num8].ToString("状態"));
        }
        for (int num9 = 0; num9 < DataMgr.__BB_OBFUSCATOR_18().option.JJOMPANJCOB.BCHECPGCJLO.Length; num9++)
        {
            cloudParserData.questLevel.Add(DataMgr.Instance.option.JJOMPANJCOB.BCHECPGCJLO[num9].currentLevel);
        }
        cloudParserData.parkGameBestScore = DataMgr.__BB_OBFUSCATOR_18().town.GALPFOPHAGA;
        cloudParserData.attendanceRecordImpossible = DataMgr.__BB_OBFUSCATOR_18().option.JGDJPBPIGGL.NLAFKEEHGCL;
        cloudParserData.attendanceDay = DataMgr.Instance.option.JGDJPBPIGGL.BBMLMAJOHBI;
        // saveTime is set only when the parameterless ToString of the value is not empty;
        // otherwise it keeps whatever CloudParserData gives it at construction. The same check
        // guards startTime and eventTime below.
        if (DataMgr.__BB_OBFUSCATOR_0().option.JGDJPBPIGGL.DHEOCKCMNIH.ToString() != string.Empty)
        {
            cloudParserData.saveTime = DataMgr.__BB_OBFUSCATOR_0().option.JGDJPBPIGGL.DHEOCKCMNIH.ToString("개를 얻었습니다. \n현재 황금 마나 : ");
        }
        cloudParserData.cashPerTabLevel = DataMgr.Instance.main.AOJGKNELNKP.JHEMINJAGNF;
        cloudParserData.cashPerSecondsLevel = DataMgr.__BB_OBFUSCATOR_18().main.AOJGKNELNKP.FNCJPJNPBJM;
        // stateArr stores each state as it is, without the int cast used for the company and
        // wealth states.
        for (int num10 = 0; num10 < DataMgr.__BB_OBFUSCATOR_18().town.OHGOMKEOAPF.LIEJJHOCALP; num10++)
        {
            cloudParserData.stateArr.Add(DataMgr.Instance.town.OHGOMKEOAPF.NNADHGLDFKJ[num10].state);
        }
        cloudParserData.selectClothID = DataMgr.Instance.town.OHGOMKEOAPF.OLBDDGNCJAN;
        // The open state and current time of plant slot num11 land at the same index of their two
        // lists.
        for (int num11 = 0; num11 < DataMgr.Instance.town.EKDFEGIPCOL.AOJFBMBGDFF; num11++)
        {
            cloudParserData.plantOpenArr.Add((int)DataMgr.__BB_OBFUSCATOR_0().town.EKDFEGIPCOL.MEPOANJGOAN[num11].openState);
            cloudParserData.plantCurrentTimeArr.Add((int)DataMgr.Instance.town.EKDFEGIPCOL.MEPOANJGOAN[num11].currentTime);
        }
        cloudParserData.firstInFarm = DataMgr.__BB_OBFUSCATOR_0().town.MPMEJKEFAOJ;
        if (DataMgr.Instance.main.HFEIGMLKABO.ToString() != string.Empty)
        {
            cloudParserData.startTime = DataMgr.__BB_OBFUSCATOR_18().main.HFEIGMLKABO.ToString("ko-KR");
        }
        cloudParserData.firstPurchase = DataMgr.__BB_OBFUSCATOR_0().main.DNDHNBNAKDC;
        for (int num12 = 0; num12 < DataMgr.Instance.main.NCAKIEJDIKF.Length; num12++)
        {
            cloudParserData.eventPurchaseArray.Add(DataMgr.__BB_OBFUSCATOR_0().main.NCAKIEJDIKF[num12]);
        }
        if (DataMgr.__BB_OBFUSCATOR_0().main.PPOBNFBLJKN.ToString() != string.Empty)
        {
            cloudParserData.eventTime = DataMgr.Instance.main.PPOBNFBLJKN.ToString("一切都在顺利进行中");
        }
        cloudParserData.eventNum = DataMgr.Instance.main.JLIMDBLNIHC;
        for (int num13 = 0; num13 < DataMgr.__BB_OBFUSCATOR_0().main.LAOGMEIBFLL.GMNGHHLOEDL.Length; num13++)
        {
            cloudParserData.dollArr.Add(DataMgr.Instance.main.LAOGMEIBFLL.GMNGHHLOEDL[num13]);
        }
        // Fish counts come from a method call per index rather than an array read, giving one
        // entry for each index from 0 up to the count.
        for (int num14 = 0; num14 < DataMgr.__BB_OBFUSCATOR_0().m_DataFish.NEFLJFJLOPB; num14++)
        {
            cloudParserData.FishesCount.Add(DataMgr.Instance.m_DataFish.__BB_OBFUSCATOR_86(num14));
        }
        cloudParserData.MadeFoodCount = DataMgr.Instance.m_DataFish.IGGIOOPHKHE;
        // Writes a fixed message to the Unity console on every call; it does not change the
        // record.
        Debug.Log("５日目");
        // For example, with a count of 5, each of the three dance lists gets 5 entries, and entry
        // 2 of all three comes from index 2 of their source arrays.
        for (int num15 = 0; num15 < DataMgr.Instance.main.LJDDEPPHAAD.JEMOOEGGINE; num15++)
        {
            cloudParserData.d_CheckItBuyDance1.Add(DataMgr.__BB_OBFUSCATOR_0().main.LJDDEPPHAAD.LDMELMIAMPI[num15]);
            cloudParserData.d_CheckItBuyDance2.Add(DataMgr.__BB_OBFUSCATOR_0().main.LJDDEPPHAAD.JMBBPOINOLA[num15]);
            cloudParserData.d_CheckItUsedDance.Add(DataMgr.__BB_OBFUSCATOR_0().main.LJDDEPPHAAD.FOLFLKICPII[num15]);
        }
        cloudParserData.isBuyAllDance = DataMgr.__BB_OBFUSCATOR_18().main.LJDDEPPHAAD.HJOJLPDBFFP;
        // Save runs after the dance data is read and before the Ssah and language values are read.
        // Any change Save makes is therefore seen only by the reads that follow it, and moving the
        // call changes which fields reflect that state.
        DataMgr.Instance.Save();
        cloudParserData.d_TotalPlay = DataMgr.__BB_OBFUSCATOR_0().Ssah.EAKNGKLDEGD;
        cloudParserData.d_MultiWin = DataMgr.__BB_OBFUSCATOR_0().Ssah.AAMFGCACGME;
        cloudParserData.d_MultiLose = DataMgr.Instance.Ssah.HNNGLPLOENJ;
        cloudParserData.d_SingleBestScore = DataMgr.Instance.Ssah.DMNEIMLOFND;
        // The device language and its default flag come from Localization rather than DataMgr.
        cloudParserData.d_DeviceLanguage = Localization.__BB_OBFUSCATOR_86();
        cloudParserData.d_DeviceLanguageisDefault = Localization.__BB_OBFUSCATOR_40().DeviceLanguageisDefault;
        cloudParserData.d_CheckAlbaGroupDanceBought = DataMgr.Instance.main.LJDDEPPHAAD.ACDGMHHJJAO;
        cloudParserData.d_CheckAlbaGroupDanceApply = DataMgr.__BB_OBFUSCATOR_0().main.LJDDEPPHAAD.BGANILPKPOJ;
        // The returned string carries only what was assigned above, plus any defaults that
        // CloudParserData sets itself.
        return JsonUtility.ToJson(cloudParserData);
    }
}
