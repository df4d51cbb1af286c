/*
 * Builds a cloud-save snapshot by copying game state from DataMgr, CartoonMgr and Localization
 * into a new CloudParserData and returning it as JSON through Unity's JsonUtility. Scalar values
 * are cast to int, double or float. Bool arrays become lists of 1 and 0, and jagged arrays become
 * lists of per-row wrapper objects. Several time values become strings through a ToString overload
 * that takes a format argument. Lists filled in the same loop iteration stay aligned by index.
 * Midway through, the method calls Save on DataMgr, so reading the d_ statistics happens after
 * that save and everything above it happens before.
 */
using UnityEngine;
using CnControls;

public partial class CloudSaveSerializer
{
    public string SerializeToJson()
    {
        CloudParserData cloudParserData = new CloudParserData(); 
        // cash is widened to double for the save record, while the mana and point counters below
        // are cast to int.
        cloudParserData.cash = (double)DataMgr.__BB_OBFUSCATOR_18().cash;
        cloudParserData.mana = (int)DataMgr.Instance.mana; 
        cloudParserData.goldmana = (int)DataMgr.Instance.goldmana; 
        cloudParserData.winPoint = (int)DataMgr.Instance.main.BJLHMMFJEFI; 
        cloudParserData.losePoint = (int)DataMgr.Instance.main.NGPFCNMBNAC;
        cloudParserData.drawPoint = (int)DataMgr.Instance.main.ADCBPJJNJBP;
        // Every snapshot built here carries false for this flag, whatever the in-memory state is.
        cloudParserData.isFirstCloudSaveAfterGoldManaAdd = false; 

        // The outer bound is cartoonTypeLength, while each inner bound is that row's own Length,
        // so rows can differ in size. For example, a row {true, false, true} is stored as [1, 0,
        // 1]. Each row is wrapped in its own IsUnlockCartoonList because JsonUtility does not
        // serialize a list of lists directly.
        for(int i = 0; i < CartoonMgr.Instance.cartoonTypeLength; i++) {
            IsUnlockCartoonList curCartoonList = new IsUnlockCartoonList();
            for(int j = 0; j < CartoonMgr.Instance.isUnlockCartoonArr[i].Length; j++) {
                curCartoonList.isUnlockCartoonArr.Add(CartoonMgr.Instance.isUnlockCartoonArr[i][j] == true ? 1 : 0);
            }
            cloudParserData.isUnlockCartoonListArr.Add(curCartoonList);
        }          
          
        cloudParserData.introActive = DataMgr.__BB_OBFUSCATOR_18().main.PFIBDOMLOAP;

        cloudParserData.beggarLevel = (int)DataMgr.Instance.main.ECPFAJFMFKE.JJHNPFEKIML.level;
         
        // The count field KADEHOCOGBA, not the array's Length, sets how many levels are copied; it
        // must not exceed FJPGECKBJBP's length or the indexing throws.
        for(int i = 0; i < DataMgr.Instance.main.MNDNFKEHPLH.KADEHOCOGBA; i++) {
            cloudParserData.albaLevelArr.Add((int)DataMgr.Instance.main.MNDNFKEHPLH.FJPGECKBJBP[i].level); 
        }
         
        // Adds one WealthList per row, filled with parallel state and cost lists, so wealthArr[j]
        // and wealthCostArr[j] describe the same source entry.
        for(int i = 0; i < DataMgr.__BB_OBFUSCATOR_18().main.EDKLPGLKFBH.DEEOLJAGGIK; i++) {
            WealthList wealthList = new WealthList();
            // Each row holds NMNABMAJKND entries; with NMNABMAJKND = 5, that is five states and
            // five costs.
            for(int j = 0; j < DataMgr.Instance.main.EDKLPGLKFBH.NMNABMAJKND; j++) {
                wealthList.wealthArr.Add((int)DataMgr.__BB_OBFUSCATOR_18().main.EDKLPGLKFBH.EIOAMIAPLIH[i][j].state);
                wealthList.wealthCostArr.Add(DataMgr.__BB_OBFUSCATOR_0().main.EDKLPGLKFBH.EIOAMIAPLIH[i][j].currentCost);
            }
            cloudParserData.wealthListArr.Add(wealthList);
        }
         
        // companyArr, companyCostArr and investLevelArr each gain one entry per iteration, so
        // index i in all three refers to slot i; with HBALHFECACE = 3, each list ends with three
        // entries.
        for(int i = 0; i < DataMgr.Instance.main.CBNAGGEOHDG.HBALHFECACE; i++) {
            cloudParserData.companyArr.Add((int)DataMgr.Instance.main.CBNAGGEOHDG.BHDOCADBOID[i].state);
            cloudParserData.companyCostArr.Add(DataMgr.__BB_OBFUSCATOR_0().main.CBNAGGEOHDG.BHDOCADBOID[i].currentCost);
            cloudParserData.investLevelArr.Add((int)DataMgr.__BB_OBFUSCATOR_0().main.CBNAGGEOHDG.MBFHFNCGHBO[i]);
        }
         
        // countryArr has AKECCAOMKOE entries. Element k here comes from source slot k.
        for(int i = 0; i < DataMgr.Instance.main.FIPICKIPGEJ.AKECCAOMKOE; i++) {
            cloudParserData.countryArr.Add((int)DataMgr.__BB_OBFUSCATOR_18().main.FIPICKIPGEJ.OAMHLODHGFG[i].state); 
        }
        cloudParserData.countryTotalTax = DataMgr.Instance.main.FIPICKIPGEJ.PEGCGPHPFNN;
         
        cloudParserData.isGoFacebook = DataMgr.__BB_OBFUSCATOR_0().main.GJAFIFOPALJ.CIGDPLFMNKB;
        cloudParserData.isInviteFriends = DataMgr.__BB_OBFUSCATOR_0().main.GJAFIFOPALJ.IHNLAEIBFJB;
         
        cloudParserData.townTotalDay = (int)DataMgr.Instance.town.DIIEDIPLBHE;
        cloudParserData.townCurrentDay = (int)DataMgr.Instance.town.POANHPMMACP;
        cloudParserData.townCurrentTime = (int)DataMgr.__BB_OBFUSCATOR_18().town.LPGNFLIAECD;
        cloudParserData.cafeRepeatNum = (int)DataMgr.__BB_OBFUSCATOR_18().town.AAIDJONNLKP;
        cloudParserData.martialGymAttendNum = (int)DataMgr.__BB_OBFUSCATOR_18().town.IDLECLLNJGO;
        cloudParserData.martialBelt = (int)DataMgr.__BB_OBFUSCATOR_0().town.HMBJGJMFPAA;
        // Menu lock and done flags are stored as 1 or 0, and their counts follow the source
        // arrays' own lengths.
        for(int i = 0; i < DataMgr.__BB_OBFUSCATOR_0().town.ACPIGFBJIDN.Length; i++) cloudParserData.isMenuLockArr.Add(DataMgr.__BB_OBFUSCATOR_18().town.ACPIGFBJIDN[i] ? 1 : 0);
        for(int i = 0; i < DataMgr.__BB_OBFUSCATOR_0().town.ECOFPMINDBF.Length; i++) cloudParserData.isMenuDoneArr.Add(DataMgr.Instance.town.ECOFPMINDBF[i] == true ? 1 : 0);
        cloudParserData.extraPoint = (int)DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.FOJOKCCKKBB;
        cloudParserData.tabBuffPoint = (int)DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.FIEDHHPBCEL;
        cloudParserData.secondsBuffPoint = (int)DataMgr.Instance.town.JNPLHINPAHL.JJKMMJJNMNJ;
        cloudParserData.rewardBuffPoint = (int)DataMgr.Instance.town.JNPLHINPAHL.FKFGAAJEDLP;
        for(int i = 0; i < DataMgr.Instance.town.JNPLHINPAHL.DLFCICDPBGP.Length; i++) cloudParserData.beggarItemArr.Add((int)DataMgr.__BB_OBFUSCATOR_18().town.JNPLHINPAHL.DLFCICDPBGP[i].count);
        // Unlike the other flag arrays, MILKAKELBHE entries are added as they are, without the 1/0
        // conversion.
        for(int i = 0; i < DataMgr.__BB_OBFUSCATOR_18().town.JNPLHINPAHL.MILKAKELBHE.Length; i++) cloudParserData.isWallArr.Add(DataMgr.__BB_OBFUSCATOR_18().town.JNPLHINPAHL.MILKAKELBHE[i]);
        cloudParserData.isSoldOut = DataMgr.__BB_OBFUSCATOR_18().town.KFFELMDPBOG.OHNJGLPOLCH;
        for(int i = 0; i < DataMgr.Instance.town.PHOKGJDEMPP.CIIJIEEPAKC.Length; i++) cloudParserData.donateArr.Add((int)DataMgr.Instance.town.PHOKGJDEMPP.CIIJIEEPAKC[i].level);
        cloudParserData.buyFood = DataMgr.__BB_OBFUSCATOR_18().town.PHOKGJDEMPP.JHONMELHIHJ;
        cloudParserData.donateFreeLevel = (int)DataMgr.__BB_OBFUSCATOR_18().town.PHOKGJDEMPP.AFIENMPJEIC;
        cloudParserData.donatePoint = (int)DataMgr.__BB_OBFUSCATOR_18().town.PHOKGJDEMPP.GFIMHMPLCGI;
        cloudParserData.totalDeposit = DataMgr.__BB_OBFUSCATOR_0().town.ANCCPDFDJPL.NIFEIPMIOBH;
        cloudParserData.interestRate = DataMgr.__BB_OBFUSCATOR_0().town.ANCCPDFDJPL.JHABMOPHDPF;
        cloudParserData.enterBankCount = (int)DataMgr.Instance.town.ANCCPDFDJPL.IMJOOKKLIAN;
        // Each bank entry is reduced to its trueCheck flag, stored as 1 or 0.
        for(int i = 0; i < DataMgr.__BB_OBFUSCATOR_18().town.ANCCPDFDJPL.FMFHCLNGLFE.Length; i++) cloudParserData.bankArr.Add(DataMgr.__BB_OBFUSCATOR_18().town.ANCCPDFDJPL.FMFHCLNGLFE[i].trueCheck == true ? 1 : 0);
        cloudParserData.leagueOverwatchLegendBestScore = (int)DataMgr.Instance.town.CLGJCKPADBO.IFIGGCPMHPE;
        cloudParserData.findCoinBestScore = (int)DataMgr.__BB_OBFUSCATOR_18().town.CLGJCKPADBO.DOCCCJNEGAP;
        cloudParserData.findCostBestTime = (int)DataMgr.__BB_OBFUSCATOR_0().town.CLGJCKPADBO.CACDLGEADAP;
        cloudParserData.matchGameBestTime = (int)DataMgr.Instance.town.CLGJCKPADBO.EMEGEFMJBNO;
        // Stored as the string that the ToString overload returns for the given format argument,
        // so the JSON holds text rather than a number.
        cloudParserData.startSleepTime = DataMgr.__BB_OBFUSCATOR_18().town.MGBGKCKHIOK.LLMNCMEIOIP.ToString("btn_gameStart");
        // Level and cooldown are appended as a pair, so both lists stay aligned.
        for(int i = 0; i < DataMgr.Instance.main.ECPFAJFMFKE.HKFKAOAJKML.Length; i++) { cloudParserData.skillLevel.Add((int)DataMgr.Instance.main.ECPFAJFMFKE.HKFKAOAJKML[i]); cloudParserData.skillStartCoolTime.Add(DataMgr.Instance.main.ECPFAJFMFKE.NOLBPLBIHIC[i].ToString("持有的娃娃")); }
        for(int i = 0; i < DataMgr.Instance.option.JJOMPANJCOB.BCHECPGCJLO.Length; i++) cloudParserData.questLevel.Add((int)DataMgr.__BB_OBFUSCATOR_0().option.JJOMPANJCOB.BCHECPGCJLO[i].currentLevel);
        cloudParserData.parkGameBestScore = (float)DataMgr.__BB_OBFUSCATOR_0().town.GALPFOPHAGA;
        cloudParserData.attendanceRecordImpossible = DataMgr.__BB_OBFUSCATOR_18().option.JGDJPBPIGGL.NLAFKEEHGCL;
        cloudParserData.attendanceDay = (int)DataMgr.__BB_OBFUSCATOR_18().option.JGDJPBPIGGL.BBMLMAJOHBI;
        // saveTime is assigned only when the parameterless ToString result is non-empty; otherwise
        // it keeps the default that CloudParserData gives it. The stored text comes from the
        // formatted overload, not from the string that was tested.
        if(DataMgr.Instance.option.JGDJPBPIGGL.DHEOCKCMNIH.ToString() != string.Empty) cloudParserData.saveTime = DataMgr.__BB_OBFUSCATOR_0().option.JGDJPBPIGGL.DHEOCKCMNIH.ToString("</color> / 10");
        cloudParserData.cashPerTabLevel = (int)DataMgr.Instance.main.AOJGKNELNKP.JHEMINJAGNF;
        cloudParserData.cashPerSecondsLevel = (int)DataMgr.__BB_OBFUSCATOR_0().main.AOJGKNELNKP.FNCJPJNPBJM;
        for(int i = 0; i < DataMgr.Instance.town.OHGOMKEOAPF.LIEJJHOCALP; i++) cloudParserData.stateArr.Add(DataMgr.__BB_OBFUSCATOR_0().town.OHGOMKEOAPF.NNADHGLDFKJ[i].state);
        cloudParserData.selectClothID = DataMgr.__BB_OBFUSCATOR_0().town.OHGOMKEOAPF.OLBDDGNCJAN; 
        // plantOpenArr and plantCurrentTimeArr are appended together, one pair per slot, up to
        // AOJFBMBGDFF slots.
        for(int i = 0; i < DataMgr.__BB_OBFUSCATOR_18().town.EKDFEGIPCOL.AOJFBMBGDFF; i++) {
            cloudParserData.plantOpenArr.Add((int)DataMgr.__BB_OBFUSCATOR_18().town.EKDFEGIPCOL.MEPOANJGOAN[i].openState); 
            cloudParserData.plantCurrentTimeArr.Add((int)DataMgr.Instance.town.EKDFEGIPCOL.MEPOANJGOAN[i].currentTime); 
        }  
        cloudParserData.firstInFarm = DataMgr.__BB_OBFUSCATOR_18().town.MPMEJKEFAOJ;
        // Uses the same guard as saveTime: startTime stays at its default unless the parameterless
        // ToString of HFEIGMLKABO is non-empty.
        if(DataMgr.__BB_OBFUSCATOR_18().main.HFEIGMLKABO.ToString() != string.Empty) cloudParserData.startTime = DataMgr.Instance.main.HFEIGMLKABO.ToString("企業の社員たちが新しい投資に喜んでいます。");
        cloudParserData.firstPurchase = DataMgr.Instance.main.DNDHNBNAKDC;
        // eventPurchaseArray copies each element unchanged, one entry per index of NCAKIEJDIKF.
        for(int i = 0; i < DataMgr.Instance.main.NCAKIEJDIKF.Length; i++) {
            cloudParserData.eventPurchaseArray.Add(DataMgr.__BB_OBFUSCATOR_0().main.NCAKIEJDIKF[i]); 
        }
        // Uses the same guard again: eventTime is set only when PPOBNFBLJKN's parameterless
        // ToString is non-empty.
        if(DataMgr.__BB_OBFUSCATOR_18().main.PPOBNFBLJKN.ToString() != string.Empty) cloudParserData.eventTime = DataMgr.Instance.main.PPOBNFBLJKN.ToString("嘟噜嘟噜\u3000舞");
        cloudParserData.eventNum = DataMgr.__BB_OBFUSCATOR_18().main.JLIMDBLNIHC;  
        for(int i = 0; i < DataMgr.__BB_OBFUSCATOR_0().main.LAOGMEIBFLL.GMNGHHLOEDL.Length; i++) {
            cloudParserData.dollArr.Add((int)DataMgr.__BB_OBFUSCATOR_18().main.LAOGMEIBFLL.GMNGHHLOEDL[i]);
        }
        // Fish counts come from GetFishCount for each index from 0 to NEFLJFJLOPB - 1, so
        // FishesCount ends with NEFLJFJLOPB entries.
        for(int i = 0; i < DataMgr.Instance.m_DataFish.NEFLJFJLOPB; i++) { 
            cloudParserData.FishesCount.Add(DataMgr.Instance.m_DataFish.GetFishCount(i));
        }
        cloudParserData.MadeFoodCount = DataMgr.__BB_OBFUSCATOR_0().m_DataFish.IGGIOOPHKHE;
         
         
            // Writes a fixed message to the Unity console on every call.
            Debug.Log("스텝 바이 스텝 춤");
            // The loop starts at 1, so element 0 of LDMELMIAMPI, JMBBPOINOLA and FOLFLKICPII is
            // never copied. With JEMOOEGGINE = 4, elements 1 to 3 are copied, and each of the
            // three lists gains three entries aligned by position.
            for (int i = 1; i < DataMgr.__BB_OBFUSCATOR_18().main.LJDDEPPHAAD.JEMOOEGGINE; i++)
            {
                cloudParserData.d_CheckItBuyDance1.Add(DataMgr.Instance.main.LJDDEPPHAAD.LDMELMIAMPI[i]);
                cloudParserData.d_CheckItBuyDance2.Add(DataMgr.Instance.main.LJDDEPPHAAD.JMBBPOINOLA[i]);
                cloudParserData.d_CheckItUsedDance.Add(DataMgr.__BB_OBFUSCATOR_18().main.LJDDEPPHAAD.FOLFLKICPII[i]);
            }
            cloudParserData.isBuyAllDance = DataMgr.Instance.main.LJDDEPPHAAD.HJOJLPDBFFP;
 
        // Save runs in the middle of serialization: the values above are read before it and the
        // Ssah and dance fields below are read after it. Calling SerializeToJson therefore always
        // triggers this save as a side effect.
        DataMgr.__BB_OBFUSCATOR_18().Save();
        
        cloudParserData.d_TotalPlay = (int)DataMgr.__BB_OBFUSCATOR_0().Ssah.EAKNGKLDEGD;
        cloudParserData.d_MultiWin = (int)DataMgr.__BB_OBFUSCATOR_18().Ssah.AAMFGCACGME;
        cloudParserData.d_MultiLose = (int)DataMgr.__BB_OBFUSCATOR_0().Ssah.HNNGLPLOENJ;
        cloudParserData.d_SingleBestScore = (int)DataMgr.__BB_OBFUSCATOR_0().Ssah.DMNEIMLOFND;
        // The two language fields come from Localization rather than DataMgr.
        cloudParserData.d_DeviceLanguage = Localization.__BB_OBFUSCATOR_38();
        cloudParserData.d_DeviceLanguageisDefault = Localization.__BB_OBFUSCATOR_23().DeviceLanguageisDefault;
        cloudParserData.d_CheckAlbaGroupDanceBought = DataMgr.__BB_OBFUSCATOR_0().main.LJDDEPPHAAD.ACDGMHHJJAO;
        cloudParserData.d_CheckAlbaGroupDanceApply = DataMgr.Instance.main.LJDDEPPHAAD.BGANILPKPOJ;

        // JsonUtility.ToJson writes the object's serializable fields, including the wrapper lists,
        // as one JSON string, and that string is returned to the caller.
        return JsonUtility.ToJson(cloudParserData);
    }
}
