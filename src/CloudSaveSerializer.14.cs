/*
 * Restores a player's game state from a cloud-save JSON string and then reloads the game.
 * SetCloudData parses the text into a CloudParserData object, then copies each saved value into
 * the shared game singletons (DataMgr, CartoonMgr, Localization), mostly through DataMgr.Instance,
 * GetMainData() and GetTownData(). Many saved lists are matched index by index onto existing game
 * arrays, and numeric flags are turned into booleans along the way. Some sections have fallbacks
 * for older saves that lack newer fields. The restored state is saved locally before scene index 1
 * is loaded, so that save must come before the scene change.
 */
using System;
using System.Globalization;

using UnityEngine;
using UnityEngine.SceneManagement;

using CodeStage.AntiCheat.ObscuredTypes;

public class CloudSaveSerializer {
  

    /// <summary>
    /// Takes the raw JSON text from the cloud and applies it in one pass; nothing is kept on the
    /// serializer between calls.
    /// </summary>
    public void SetCloudData(string result)
    {

        CloudParserData aws = new CloudParserData();
           
        // JsonUtility maps JSON fields onto CloudParserData's public fields by name, so fields
        // missing from the JSON keep their default values.
        aws = JsonUtility.FromJson<CloudParserData>(result);


        // Main               
        DataMgr.Instance.cash = aws.cash;
        DataMgr.GetTownData().mana = aws.mana;
        DataMgr.GetMainData().main.winPoint = aws.winPoint;
        DataMgr.GetMainData().main.losePoint = aws.losePoint;
        DataMgr.Instance.main.drawPoint = aws.drawPoint;
        // When the flag is set, goldmana is set to 6 and the saved goldmana is ignored.
        if (aws.isFirstCloudSaveAfterGoldManaAdd) DataMgr.GetMainData().goldmana = 6;
        else DataMgr.Instance.goldmana = aws.goldmana;

        // Cartoon Data    
        {
            // Only 0 maps to false; any other value unlocks.
            for (var i = 0; i < aws.isUnlockCartoonListArr.Count; i++)
            {
                for (var j = 0; j < aws.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; j++)
                {
                    // Each saved list is copied into the unlock grid at the same row and column.
                    if (aws.isUnlockCartoonListArr[i].isUnlockCartoonArr[j] == 0) CartoonMgr.Instance.isUnlockCartoonArr[i][j] = false;
                    else CartoonMgr.Instance.isUnlockCartoonArr[i][j] = true;
                }
            }
        }
            

        // Intro
        DataMgr.GetTownData().main.introActive = aws.introActive;

        // Beggar  
        DataMgr.Instance.main.manager.beggar.level = aws.beggarLevel;

        // Alba             
        for (var i = 0; i < aws.albaLevelArr.Count; i++)
            DataMgr.GetTownData().main.alba.albaList[i].level = aws.albaLevelArr[i];

        // Wealth/Company    
        for (var i = 0; i < aws.wealthListArr.Count; i++) //집단(슈퍼카, 사적지, 보석들 등)
        {
            // Groups and the items in each group start at 0.
            for (var j = 0; j < aws.wealthListArr[i].wealthArr.Count; j++)
            {
                if(aws.wealthListArr[i].wealthArr[j] == 1) //샀으면
                {
                    // State 1 means bought and 0 means not bought. The cost is restored only for
                    // bought items; unbought items keep their current cost.
                    DataMgr.GetMainData().main.wealth.wealthKind[i][j].state = 1; //샀다.
                    DataMgr.GetTownData().main.wealth.wealthKind[i][j].currentCost = aws.wealthListArr[i].wealthCostArr[j];
                }
                else DataMgr.GetMainData().main.wealth.wealthKind[i][j].state = 0; //못샀다.
            }
        }

        // Each index i lines up across three saved lists: companyArr, companyCostArr and
        // investLevelArr.
        for (var i = 0; i < aws.companyArr.Count; i++)
        {
            if (aws.companyArr[i] == 1) //샀으면
            {
                DataMgr.GetMainData().main.company.company[i].state = 1; //샀다
                // Cost and invest level are read from the saved lists only for bought companies,
                // so those entries only matter when companyArr holds 1.
                DataMgr.GetMainData().main.company.company[i].currentCost = aws.companyCostArr[i];
                DataMgr.GetMainData().main.company.currentInvestLevel[i] = aws.investLevelArr[i];
            }
            else
            {
                // Any value other than 1 is stored as the state itself, not forced to 1. The
                // invest level resets to 0.
                DataMgr.GetMainData().main.company.company[i].state = aws.companyArr[i]; //못샀다.
                DataMgr.GetMainData().main.company.currentInvestLevel[i] = 0; //레벨0
            }
        }

        // Country  
        for (var i = 0; i < aws.countryArr.Count; i++)
            DataMgr.GetTownData().main.friend.country[i].state = aws.countryArr[i];
        // The saved total tax value goes into investedBusiness.
        DataMgr.GetMainData().main.friend.investedBusiness = aws.countryTotalTax;

        // 아래는 apply 해야하는거니까 외부에 놔둬야함
        DataMgr.GetMainData().main.facebook.friend = aws.isGoFacebook;
        DataMgr.GetTownData().main.facebook.invite = aws.isInviteFriends;


        // Town   
        DataMgr.Instance.town.currentTotalDay = aws.townTotalDay;
        DataMgr.Instance.town.currentDay = aws.townCurrentDay;
        DataMgr.Instance.town.currentTime = aws.townCurrentTime;
        DataMgr.Instance.town.cafeRepeatNum = aws.cafeRepeatNum;
        DataMgr.GetMainData().town.martialGymAttendNum = aws.martialGymAttendNum;
        DataMgr.GetMainData().town.martialBelt = aws.martialBelt;

        for (var i = 0; i < aws.isMenuLockArr.Count; i++)
        {
            // The two menu loops convert flags differently: a lock is set for any nonzero value,
            // while done is set only for exactly 1. For example, a stored 2 gives isMenuLock true
            // but isMenuDone false.
            if (aws.isMenuLockArr[i] == 0) DataMgr.GetTownData().town.isMenuLock[i] = false;
            else DataMgr.GetTownData().town.isMenuLock[i] = true;
        }
        for (var i = 0; i < aws.isMenuDoneArr.Count; i++)
        {
            if (aws.isMenuDoneArr[i] == 1) DataMgr.Instance.town.isMenuDone[i] = true;
            else DataMgr.Instance.town.isMenuDone[i] = false;
        }

        // Beggar Buff
        DataMgr.GetMainData().town.buff.extraPoint = aws.extraPoint;

        DataMgr.Instance.town.buff.tabPoint = aws.tabBuffPoint;
        DataMgr.GetTownData().town.buff.secondsPoint = aws.secondsBuffPoint;
        DataMgr.Instance.town.buff.rewardPoint = aws.rewardBuffPoint;        

        // Beggar items and the wall flags below start at 0.
        for (var i = 0; i < aws.beggarItemArr.Count; i++) DataMgr.GetMainData().town.buff.item[i].count = aws.beggarItemArr[i];

        // Wall flags are copied as they are stored, without any conversion.
        for (var i = 0; i < aws.isWallArr.Count; i++) DataMgr.Instance.town.buff.isWall[i] = aws.isWallArr[i];

        // Charity        
        DataMgr.GetMainData().town.charity.isSoldOut = aws.isSoldOut;

        // Donate  
        for (var i = 0; i < aws.donateArr.Count; i++) DataMgr.GetMainData().town.donation.donate[i].level = aws.donateArr[i];
        // Unlike the donation levels above, these three values are single fields rather than
        // lists.
        DataMgr.Instance.town.donation.buyFood = aws.buyFood;
        DataMgr.GetMainData().town.donation.freeLevel = aws.donateFreeLevel;
        DataMgr.GetMainData().town.donation.point = aws.donatePoint;

        // Bank            
        DataMgr.GetMainData().town.bank.totalDeposit = aws.totalDeposit;
        DataMgr.GetMainData().town.bank.interestRate = aws.interestRate;
        DataMgr.GetMainData().town.bank.enterCount = aws.enterBankCount;

        // Only 0 maps to false.
        for (var i = 0; i < aws.bankArr.Count; i++)
        {
            if (aws.bankArr[i] == 0) DataMgr.GetTownData().town.bank.need[i].trueCheck = false;
            else DataMgr.Instance.town.bank.need[i].trueCheck = true;
        }

        // Po    
        DataMgr.GetTownData().town.record.overwatch = aws.leagueOverwatchLegendBestScore;

        // Park
        DataMgr.GetMainData().town.record.findCoin = aws.findCoinBestScore;
        // Each best score or time overwrites the current record directly, with no comparison
        // against the existing value.
        DataMgr.GetMainData().town.record.findCost = aws.findCostBestTime;
        DataMgr.GetTownData().town.record.matchGame = aws.matchGameBestTime;

        
        // Hotel
        DataMgr.GetTownData().town.hotel.startSleepTime = DateTime.Parse(aws.startSleepTime, CultureInfo.CreateSpecificCulture("Australian beach"));


        // Manager
        for (var i = 0; i < aws.skillLevel.Count; i++) {
            // skillLevel and skillStartCoolTime are read at the same index, and the loop length
            // comes from skillLevel.
            DataMgr.GetTownData().main.manager.skill[i] = aws.skillLevel[i];
            DataMgr.GetMainData().main.manager.skillStartCoolTime[i] = DateTime.Parse(aws.skillStartCoolTime[i], CultureInfo.CreateSpecificCulture("btn_skip")); //쿨타임 세팅                                                                                                                                                                                    
        }
        // Quest levels are written to the task list at matching indexes.
        for (var i = 0; i < aws.questLevel.Count; i++) DataMgr.Instance.option.quest.task[i].currentLevel = aws.questLevel[i];
        
        // BlueHouse    
        DataMgr.GetTownData().town.parkGameBestScore = aws.parkGameBestScore;


        // Option   
        DataMgr.GetMainData().option.attendance.impossible = aws.attendanceRecordImpossible;
        DataMgr.Instance.option.attendance.day = aws.attendanceDay;
        // saveTime is parsed with the ko-KR culture. An empty saveTime makes the attendance time
        // fall back to ServerTimer's current time.
        if (aws.saveTime != string.Empty) DataMgr.GetMainData().option.attendance.attendanceTime = DateTime.Parse(aws.saveTime, CultureInfo.CreateSpecificCulture("ko-KR")); //서버시간으로
        else DataMgr.GetMainData().option.attendance.attendanceTime = ServerTimer.Instance.currentTime; //서버시간으로

        // Globals (프로그램 시스템에 대한 총체. 보편적 현상)
        DataMgr.GetTownData().main.global.level = aws.cashPerTabLevel;
        DataMgr.GetTownData().main.global.cashPerSecondsLevel = aws.cashPerSecondsLevel;
        

        // AutoSelect
        if (aws.stateArr.Count != 0)
        {
            // An empty list resets the first 67 shops to 0.
            for (var i = 0; i < aws.stateArr.Count; i++)
                DataMgr.GetTownData().town.massage.shop[i].state = aws.stateArr[i];
        }
        else
        {
            // This branch runs only when the saved state list is empty.
            for (var i = 0; i < 67; i++)
                DataMgr.Instance.town.massage.shop[i].state = 0;
        }

        // The selected cloth ID is restored whichever shop branch ran.
        DataMgr.GetTownData().town.massage.clothID=aws.selectClothID;

        // Pudding                                     
        if (aws.plantOpenArr.Count > 1) //성장시스템이후부터 추가된 변수
        {
            // plantOpenArr and plantCurrentTimeArr are read at the same index. A list with 0 or 1
            // entries does not enter this branch, so for example a count of 1 falls through to the
            // reset below.
            for (var i = 0; i < aws.plantOpenArr.Count; i++)
            {
                DataMgr.GetMainData().town.puddingFarm.need[i].openState = aws.plantOpenArr[i];
                DataMgr.GetMainData().town.puddingFarm.need[i].currentTime = aws.plantCurrentTimeArr[i];
            }
        }
        else //new step.성장시스템 이전 변수인 상태
        {
            // Eight farm slots are reset to closed, with time 0.
            for (var i = 0; i < 8; i++)
            {
                DataMgr.GetMainData().town.puddingFarm.need[i].openState = 0;
                DataMgr.GetTownData().town.puddingFarm.need[i].currentTime = 0;
                }
        }
        
        // DIALOG
        if (aws.startTime != string.Empty) DataMgr.GetMainData().main.startTime = DateTime.Parse(aws.startTime, CultureInfo.CreateSpecificCulture("More staffs are handing in resignation to the company."));
        else DataMgr.Instance.main.startTime = ServerTimer.Instance.currentTime;
        DataMgr.GetMainData().main.firstPurchase = aws.firstPurchase;
        // Copying starts at index 1, so element 0 of eventPurchaseArr keeps its current value.
        for (var i = 1; i < aws.eventPurchaseArray.Count; i++)
        {
            DataMgr.GetTownData().main.eventPurchaseArr[i] = aws.eventPurchaseArray[i];
        }
        // An empty eventTime falls back to the current server time, and eventNum is restored on
        // its own in either case.
        if (aws.eventTime != string.Empty) DataMgr.Instance.main.eventTime = DateTime.Parse(aws.eventTime, CultureInfo.CreateSpecificCulture("企业 总投资金 : "));
        else DataMgr.GetTownData().main.eventTime = ServerTimer.Instance.currentTime;
        DataMgr.Instance.main.eventNum = aws.eventNum;

        // FIRST TUTORIAL
        {
            DataMgr.GetTownData().town.firstInFarm = aws.firstInFarm;
        }
        
        // Markting
        {
            for (var i = 0; i < aws.dollArr.Count; i++)
            {
                DataMgr.GetMainData().main.markting.doll[i] = aws.dollArr[i];
            }
        }

        // Fish       
        {
            for (var i = 0; i < aws.FishesCount.Count; i++)
            {
                // Fish counts go through SetFishesCount one index at a time, not by direct array
                // assignment.
                DataMgr.GetTownData().m_DataFish.SetFishesCount(i, aws.FishesCount[i]);
               
            }
            DataMgr.GetTownData().m_DataFish.MadeFoodCount = aws.MadeFoodCount;
        }

        // 방구석 여포                             
        {
            // The three dance lists are read at the same index, starting at 1, and the loop length
            // comes from d_CheckItBuyDance1 alone.
            for (var i = 1; i < aws.d_CheckItBuyDance1.Count; i++)
            {
                DataMgr.GetMainData().main.newDance.CheckBuyDance1[i] = aws.d_CheckItBuyDance1[i];
                DataMgr.GetTownData().main.newDance.CheckBuyDance2[i] = aws.d_CheckItBuyDance2[i];
                DataMgr.GetTownData().main.newDance.CheckUsedDance[i] = aws.d_CheckItUsedDance[i];
            }
            DataMgr.GetTownData().main.newDance.isBuyAllDance = aws.isBuyAllDance;
            // InitPosition is called only after the bought, used and all-bought flags are set, so
            // it sees the restored values.
            DataMgr.GetTownData().main.newDance.InitPosition(); //입력/설정
        }

        // 쑈_싸하라
        DataMgr.Instance.Ssah.totalPlay = aws.d_TotalPlay;
        // Win, loss and best-score stats are taken from the save as they are, without any merging.
        DataMgr.Instance.Ssah.multiWin = aws.d_MultiWin;
        DataMgr.GetMainData().Ssah.multiLose = aws.d_MultiLose;
        DataMgr.Instance.Ssah.singleBestScore = aws.d_SingleBestScore;
        // The group-dance bought and applied flags are kept apart from the per-dance lists above.
        DataMgr.Instance.main.newDance.CheckAlbaGroupDanceBought = aws.d_CheckAlbaGroupDanceBought;
        DataMgr.GetTownData().main.newDance.CheckAlbaGroupDanceApply = aws.d_CheckAlbaGroupDanceApply;

        //디바이스 언어
        Localization.Instance.SetLocalization(aws.d_DeviceLanguage);


        // save
        DataMgr.Instance.Save();
           
        // Loads the scene at build index 1 only after Save has run.
        SceneManager.LoadScene(1);

    }


}
