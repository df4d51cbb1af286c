/*
 * Restores game state from a JSON cloud save. ApplyCloudData parses the text into a
 * CloudParserData object, then copies its numbers, flags, lists and date strings into the state
 * reached through DataMgr, CartoonMgr and Localization. Integer lists become booleans or states by
 * fixed per-list rules. Most lists are written index by index into existing target arrays, so
 * those targets must be at least as long as the saved lists. Once everything is copied, the state
 * is saved and scene 1 is loaded, so any exception partway through skips both.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class CloudSaveSerializer
{
    /// <summary>
    /// Fields are applied in a fixed order with no rollback. If an index or parse error throws
    /// partway, the fields already written stay changed, the rest keep their old values, and
    /// nothing is saved.
    /// </summary>
    public void ApplyCloudData(string json)
    {
        CloudParserData cloudParserData = new CloudParserData();
        // The freshly constructed object is discarded and replaced by the JsonUtility result, so
        // every value below comes from the parsed JSON.
        cloudParserData = JsonUtility.FromJson<CloudParserData>(json);

        // Scalars are assigned exactly as read, with no range check in this method.
        DataMgr.Instance.cash = cloudParserData.cash;
        DataMgr.__BB_OBFUSCATOR_0().mana = cloudParserData.mana;
        DataMgr.__BB_OBFUSCATOR_0().main.BJLHMMFJEFI = cloudParserData.winPoint;
        DataMgr.__BB_OBFUSCATOR_18().main.NGPFCNMBNAC = cloudParserData.losePoint;
        DataMgr.Instance.main.ADCBPJJNJBP = cloudParserData.drawPoint;

        // When the flag is true, goldmana is forced to 0 and the saved goldmana value is ignored.
        if (cloudParserData.isFirstCloudSaveAfterGoldManaAdd == true)
            DataMgr.__BB_OBFUSCATOR_0().goldmana = 0;
        else
            DataMgr.Instance.goldmana = cloudParserData.goldmana;

        // Each save index is written to the same index in the target. A save list longer than its
        // target array throws partway through.
        for (int i = 0; i < cloudParserData.isUnlockCartoonListArr.Count; i++)
        {
            for (int j = 0; j < cloudParserData.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; j++)
            {
                // Only 0 maps to false, so any other value such as 2 unlocks the entry.
                if (cloudParserData.isUnlockCartoonListArr[i].isUnlockCartoonArr[j] == 0)
                    CartoonMgr.Instance.isUnlockCartoonArr[i][j] = false;
                else
                    CartoonMgr.Instance.isUnlockCartoonArr[i][j] = true;
            }
        }

        DataMgr.Instance.main.PFIBDOMLOAP = cloudParserData.introActive;
        DataMgr.Instance.main.ECPFAJFMFKE.JJHNPFEKIML.level = cloudParserData.beggarLevel;

        for (int i = 0; i < cloudParserData.albaLevelArr.Count; i++)
        {
            // Each saved level goes to the target slot with the same index, and the target needs
            // at least albaLevelArr.Count entries.
            DataMgr.__BB_OBFUSCATOR_0().main.MNDNFKEHPLH.FJPGECKBJBP[i].level = cloudParserData.albaLevelArr[i];
        }

        // Both indexes start at 0.
        for (int i = 0; i < cloudParserData.wealthListArr.Count; i++)
        {
            for (int j = 0; j < cloudParserData.wealthListArr[i].wealthArr.Count; j++)
            {
                // A 1 restores state 1 and its cost. Any other value sets state 0 and leaves the
                // cost untouched. For every slot holding 1, wealthCostArr needs an entry at that
                // index.
                if (cloudParserData.wealthListArr[i].wealthArr[j] == 1)
                {
                    DataMgr.Instance.main.EDKLPGLKFBH.EIOAMIAPLIH[i][j].state = 1;
                    DataMgr.__BB_OBFUSCATOR_0().main.EDKLPGLKFBH.EIOAMIAPLIH[i][j].currentCost = cloudParserData.wealthListArr[i].wealthCostArr[j];
                }
                else
                    DataMgr.__BB_OBFUSCATOR_0().main.EDKLPGLKFBH.EIOAMIAPLIH[i][j].state = 0;
            }
        }

        for (int i = 0; i < cloudParserData.companyArr.Count; i++)
        {
            // A 1 takes cost and invest level from the parallel arrays, which must cover that
            // index. Any other value is copied as the state, and the invest level is reset to 0.
            if (cloudParserData.companyArr[i] == 1)
            {
                DataMgr.Instance.main.CBNAGGEOHDG.BHDOCADBOID[i].state = 1;
                DataMgr.Instance.main.CBNAGGEOHDG.BHDOCADBOID[i].currentCost = cloudParserData.companyCostArr[i];
                DataMgr.__BB_OBFUSCATOR_18().main.CBNAGGEOHDG.MBFHFNCGHBO[i] = cloudParserData.investLevelArr[i];
            }
            else
            {
                // The saved value is copied through unchanged, so for example a 2 stays 2 while
                // its invest level still drops to 0.
                DataMgr.__BB_OBFUSCATOR_0().main.CBNAGGEOHDG.BHDOCADBOID[i].state = cloudParserData.companyArr[i];
                DataMgr.__BB_OBFUSCATOR_0().main.CBNAGGEOHDG.MBFHFNCGHBO[i] = 0;
            }
        }

        for (int i = 0; i < cloudParserData.countryArr.Count; i++)
        {
            // Country states are copied as raw integers with no mapping, unlike the lock and
            // unlock lists.
            DataMgr.__BB_OBFUSCATOR_18().main.FIPICKIPGEJ.OAMHLODHGFG[i].state = cloudParserData.countryArr[i];
        }

        DataMgr.Instance.main.FIPICKIPGEJ.PEGCGPHPFNN = cloudParserData.countryTotalTax;

        DataMgr.__BB_OBFUSCATOR_18().main.GJAFIFOPALJ.CIGDPLFMNKB = cloudParserData.isGoFacebook;
        DataMgr.__BB_OBFUSCATOR_0().main.GJAFIFOPALJ.IHNLAEIBFJB = cloudParserData.isInviteFriends;
        DataMgr.Instance.town.DIIEDIPLBHE = cloudParserData.townTotalDay;
        DataMgr.__BB_OBFUSCATOR_18().town.POANHPMMACP = cloudParserData.townCurrentDay;
        DataMgr.Instance.town.LPGNFLIAECD = cloudParserData.townCurrentTime;

        DataMgr.__BB_OBFUSCATOR_18().town.AAIDJONNLKP = cloudParserData.cafeRepeatNum;
        DataMgr.__BB_OBFUSCATOR_18().town.IDLECLLNJGO = cloudParserData.martialGymAttendNum;
        DataMgr.__BB_OBFUSCATOR_0().town.HMBJGJMFPAA = cloudParserData.martialBelt;

        for (int i = 0; i < cloudParserData.isMenuLockArr.Count; i++)
        {
            // Only exactly 1 gives true here, while the done list below gives true for anything
            // but 0. A saved 2 therefore means not locked but done.
            if (cloudParserData.isMenuLockArr[i] == 1)
                DataMgr.Instance.town.ACPIGFBJIDN[i] = true;
            else
                DataMgr.__BB_OBFUSCATOR_0().town.ACPIGFBJIDN[i] = false;
        }

        for (int i = 0; i < cloudParserData.isMenuDoneArr.Count; i++)
        {
            if (cloudParserData.isMenuDoneArr[i] == 0)
                DataMgr.Instance.town.ECOFPMINDBF[i] = false;
            else
                DataMgr.Instance.town.ECOFPMINDBF[i] = true;
        }

        DataMgr.Instance.town.JNPLHINPAHL.FOJOKCCKKBB = cloudParserData.extraPoint;
        DataMgr.Instance.town.JNPLHINPAHL.FIEDHHPBCEL = cloudParserData.tabBuffPoint;
        DataMgr.Instance.town.JNPLHINPAHL.JJKMMJJNMNJ = cloudParserData.secondsBuffPoint;
        DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.FKFGAAJEDLP = cloudParserData.rewardBuffPoint;

        for (int i = 0; i < cloudParserData.beggarItemArr.Count; i++)
        {
            // Each saved count overwrites the item at the same index.
            DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.DLFCICDPBGP[i].count = cloudParserData.beggarItemArr[i];
        }

        for (int i = 0; i < cloudParserData.isWallArr.Count; i++)
        {
            DataMgr.__BB_OBFUSCATOR_0().town.JNPLHINPAHL.MILKAKELBHE[i] = cloudParserData.isWallArr[i];
        }

        DataMgr.Instance.town.KFFELMDPBOG.OHNJGLPOLCH = cloudParserData.isSoldOut;

        for (int i = 0; i < cloudParserData.donateArr.Count; i++)
        {
            // Donation levels are copied by index like the other level lists.
            DataMgr.__BB_OBFUSCATOR_18().town.PHOKGJDEMPP.CIIJIEEPAKC[i].level = cloudParserData.donateArr[i];
        }

        DataMgr.Instance.town.PHOKGJDEMPP.JHONMELHIHJ = cloudParserData.buyFood;
        DataMgr.__BB_OBFUSCATOR_0().town.PHOKGJDEMPP.AFIENMPJEIC = cloudParserData.donateFreeLevel;
        DataMgr.__BB_OBFUSCATOR_0().town.PHOKGJDEMPP.GFIMHMPLCGI = cloudParserData.donatePoint;

        DataMgr.__BB_OBFUSCATOR_0().town.ANCCPDFDJPL.NIFEIPMIOBH = cloudParserData.totalDeposit;
        DataMgr.Instance.town.ANCCPDFDJPL.JHABMOPHDPF = cloudParserData.interestRate;
        DataMgr.__BB_OBFUSCATOR_18().town.ANCCPDFDJPL.IMJOOKKLIAN = cloudParserData.enterBankCount;

        for (int i = 0; i < cloudParserData.bankArr.Count; i++)
        {
            // This uses the same rule as the menu lock list: only 1 sets trueCheck, and any other
            // value clears it.
            if (cloudParserData.bankArr[i] == 1)
                DataMgr.Instance.town.ANCCPDFDJPL.FMFHCLNGLFE[i].trueCheck = true;
            else
                DataMgr.__BB_OBFUSCATOR_0().town.ANCCPDFDJPL.FMFHCLNGLFE[i].trueCheck = false;
        }

        // The best scores and times overwrite the local values outright, so a lower cloud best
        // replaces a higher local one.
        DataMgr.__BB_OBFUSCATOR_18().town.CLGJCKPADBO.IFIGGCPMHPE = cloudParserData.leagueOverwatchLegendBestScore;
        DataMgr.Instance.town.CLGJCKPADBO.DOCCCJNEGAP = cloudParserData.findCoinBestScore;
        DataMgr.Instance.town.CLGJCKPADBO.CACDLGEADAP = cloudParserData.findCostBestTime;
        DataMgr.__BB_OBFUSCATOR_0().town.CLGJCKPADBO.EMEGEFMJBNO = cloudParserData.matchGameBestTime;

        // This date has no empty-string fallback, unlike saveTime below. An empty or unparsable
        // string makes DateTime.Parse throw, which stops the restore before the save.
        DataMgr.Instance.town.MGBGKCKHIOK.LLMNCMEIOIP = DateTime.Parse(cloudParserData.startSleepTime, System.Globalization.CultureInfo.CreateSpecificCulture("kr-KR"));

        for (int i = 0; i < cloudParserData.skillLevel.Count; i++)
        {
            DataMgr.__BB_OBFUSCATOR_0().main.ECPFAJFMFKE.HKFKAOAJKML[i] = cloudParserData.skillLevel[i];
            // skillStartCoolTime is read with the same index as skillLevel, so it must be at least
            // as long as skillLevel, and each entry must parse as a date.
            DataMgr.__BB_OBFUSCATOR_18().main.ECPFAJFMFKE.NOLBPLBIHIC[i] = DateTime.Parse(cloudParserData.skillStartCoolTime[i], System.Globalization.CultureInfo.CreateSpecificCulture("kr-KR"));
        }

        for (int i = 0; i < cloudParserData.questLevel.Count; i++)
        {
            // Quest levels go into option data rather than main or town data.
            DataMgr.Instance.option.JJOMPANJCOB.BCHECPGCJLO[i].currentLevel = cloudParserData.questLevel[i];
        }        

        DataMgr.__BB_OBFUSCATOR_0().town.GALPFOPHAGA = cloudParserData.parkGameBestScore;

        DataMgr.__BB_OBFUSCATOR_18().option.JGDJPBPIGGL.NLAFKEEHGCL = cloudParserData.attendanceRecordImpossible;
        DataMgr.__BB_OBFUSCATOR_18().option.JGDJPBPIGGL.BBMLMAJOHBI = cloudParserData.attendanceDay;

        // An empty string falls back to the server's current time. Any other text must parse as a
        // date under the culture created from "kr-KR".
        if (cloudParserData.saveTime != string.Empty)
            DataMgr.__BB_OBFUSCATOR_18().option.JGDJPBPIGGL.DHEOCKCMNIH = DateTime.Parse(cloudParserData.saveTime, System.Globalization.CultureInfo.CreateSpecificCulture("kr-KR"));
        else
            DataMgr.__BB_OBFUSCATOR_0().option.JGDJPBPIGGL.DHEOCKCMNIH = ServerTimer.__BB_OBFUSCATOR_52().currentTime;

        DataMgr.Instance.main.AOJGKNELNKP.JHEMINJAGNF = cloudParserData.cashPerTabLevel;
        DataMgr.__BB_OBFUSCATOR_0().main.AOJGKNELNKP.FNCJPJNPBJM = cloudParserData.cashPerSecondsLevel;

        // If the list is empty, the existing states are left untouched, unlike the plant branch
        // below, which resets its slots.
        if (cloudParserData.stateArr.Count > 0)
        {
            for (int i = 0; i < cloudParserData.stateArr.Count; i++)
            {
                DataMgr.__BB_OBFUSCATOR_0().town.OHGOMKEOAPF.NNADHGLDFKJ[i].state = cloudParserData.stateArr[i];
            }
        }

        DataMgr.Instance.town.OHGOMKEOAPF.OLBDDGNCJAN = cloudParserData.selectClothID;        
        
        if (cloudParserData.plantOpenArr.Count > 0)
        {
            for (int i = 0; i < cloudParserData.plantOpenArr.Count; i++)
            {
                // plantCurrentTimeArr is indexed in step with plantOpenArr and must be at least as
                // long.
                DataMgr.Instance.town.EKDFEGIPCOL.MEPOANJGOAN[i].openState = cloudParserData.plantOpenArr[i];
                DataMgr.__BB_OBFUSCATOR_0().town.EKDFEGIPCOL.MEPOANJGOAN[i].currentTime = cloudParserData.plantCurrentTimeArr[i];
            }
        }
        else
        {
            // Like the branch above, this reset includes slot 0.
            for (int i = 0; i < 8; i++)
            {                
                // With no saved plant data, 8 slots are closed and their timers zeroed, so the
                // target needs at least 8 entries.
                DataMgr.__BB_OBFUSCATOR_0().town.EKDFEGIPCOL.MEPOANJGOAN[i].openState = 0;
                DataMgr.Instance.town.EKDFEGIPCOL.MEPOANJGOAN[i].currentTime = 0;
            }
        }

        // startTime uses the same empty-string fallback to the server's current time as saveTime.
        if (cloudParserData.startTime != string.Empty)
            DataMgr.__BB_OBFUSCATOR_0().main.HFEIGMLKABO = DateTime.Parse(cloudParserData.startTime, System.Globalization.CultureInfo.CreateSpecificCulture("kr-KR"));
        else
            DataMgr.Instance.main.HFEIGMLKABO = ServerTimer.__BB_OBFUSCATOR_52().currentTime;

        DataMgr.__BB_OBFUSCATOR_0().main.DNDHNBNAKDC = cloudParserData.firstPurchase;

        // The loop starts at 1, so entry 0 of the saved list is never applied and target slot 0
        // keeps its current value. For a list of 3, only indexes 1 and 2 are copied.
        for (int i = 1; i < cloudParserData.eventPurchaseArray.Count; i++)
        {
            DataMgr.__BB_OBFUSCATOR_18().main.NCAKIEJDIKF[i] = cloudParserData.eventPurchaseArray[i];
        }

        if (cloudParserData.eventTime != string.Empty)
            DataMgr.__BB_OBFUSCATOR_18().main.PPOBNFBLJKN = DateTime.Parse(cloudParserData.eventTime, System.Globalization.CultureInfo.CreateSpecificCulture("kr-KR"));
        else
            DataMgr.__BB_OBFUSCATOR_18().main.PPOBNFBLJKN = ServerTimer.Instance.currentTime;
                
        DataMgr.__BB_OBFUSCATOR_0().main.JLIMDBLNIHC = cloudParserData.eventNum;

        DataMgr.__BB_OBFUSCATOR_18().town.MPMEJKEFAOJ = cloudParserData.firstInFarm;

        for (int i = 0; i < cloudParserData.dollArr.Count; i++)
        {
            // Each saved doll value overwrites the target slot at the same index.
            DataMgr.Instance.main.LAOGMEIBFLL.GMNGHHLOEDL[i] = cloudParserData.dollArr[i];
        }

        for (int i = 0; i < cloudParserData.FishesCount.Count; i++)
        {
            DataMgr.__BB_OBFUSCATOR_18().m_DataFish.__BB_OBFUSCATOR_34(i, cloudParserData.FishesCount[i]);
        }

        DataMgr.__BB_OBFUSCATOR_0().m_DataFish.IGGIOOPHKHE = cloudParserData.MadeFoodCount;

        for(int i = 0; i < cloudParserData.d_CheckItBuyDance1.Count; i++)
        {
            // All three dance lists are read with the index from d_CheckItBuyDance1, so the other
            // two must be at least as long.
            DataMgr.__BB_OBFUSCATOR_0().main.LJDDEPPHAAD.LDMELMIAMPI[i] = cloudParserData.d_CheckItBuyDance1[i];
            DataMgr.__BB_OBFUSCATOR_0().main.LJDDEPPHAAD.JMBBPOINOLA[i] = cloudParserData.d_CheckItBuyDance2[i];
            DataMgr.Instance.main.LJDDEPPHAAD.FOLFLKICPII[i] = cloudParserData.d_CheckItUsedDance[i];
        }

        DataMgr.__BB_OBFUSCATOR_18().main.LJDDEPPHAAD.HJOJLPDBFFP = cloudParserData.isBuyAllDance;
        // This call comes after the dance arrays and the buy-all flag are written, so it runs
        // against the restored values.
        DataMgr.__BB_OBFUSCATOR_0().main.LJDDEPPHAAD.__BB_OBFUSCATOR_17();

        DataMgr.__BB_OBFUSCATOR_18().Ssah.EAKNGKLDEGD = cloudParserData.d_TotalPlay;
        DataMgr.__BB_OBFUSCATOR_0().Ssah.AAMFGCACGME = cloudParserData.d_MultiWin;
        DataMgr.__BB_OBFUSCATOR_18().Ssah.HNNGLPLOENJ = cloudParserData.d_MultiLose;
        // The play counts and best score overwrite the local values directly, like the best scores
        // above.
        DataMgr.Instance.Ssah.DMNEIMLOFND = cloudParserData.d_SingleBestScore;

        DataMgr.Instance.main.LJDDEPPHAAD.ACDGMHHJJAO = cloudParserData.d_CheckAlbaGroupDanceBought;

        DataMgr.__BB_OBFUSCATOR_18().main.LJDDEPPHAAD.BGANILPKPOJ = cloudParserData.d_CheckAlbaGroupDanceApply;

        // The saved device language is handed to Localization after every data field is set.
        Localization.__BB_OBFUSCATOR_40().__BB_OBFUSCATOR_6(cloudParserData.d_DeviceLanguage);

        // Saving happens only after all fields are copied, so the stored state reflects the full
        // restore.
        DataMgr.__BB_OBFUSCATOR_0().Save();

        // Build index 1 is loaded only after the save, and LoadScene in its default mode replaces
        // the currently loaded scenes.
        SceneManager.LoadScene(1);

    }
}
