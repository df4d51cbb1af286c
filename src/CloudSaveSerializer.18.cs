/*
 * Restores game progress from a cloud backup by turning the JSON text into a CloudParserData
 * object with Unity's JsonUtility and copying its fields onto state reached through DataMgr,
 * CartoonMgr, the fish data and Localization. Integer flags from the cloud become booleans or
 * state codes, and most empty time strings fall back to ServerTimer's current time. The length of
 * each cloud list decides how many local slots are written. After every field is copied,
 * DataMgr.Save runs and then scene 1 is loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;
using System.Globalization;





using CodeStage.AntiCheat.ObscuredTypes;
public class CloudSaveSerializer {
/// <summary>
/// Each loop indexes local arrays by the Count of a cloud list, so every local array must be at
/// least as long as its matching cloud list. An exception partway through leaves the fields already
/// copied in place, and the Save call at the end is then never reached.
/// </summary>
public void ParseCloudData (string json)
				{
					CloudParserData CloudData = new CloudParserData();					   
					
					// FromJson builds a new object from the text, so it replaces the instance
					// created above, and fields missing from the JSON keep their default values.
					CloudData = JsonUtility.FromJson<CloudParserData>(json);

					// Basic Data.
					DataMgr.Get().cash = CloudData.cash;
					DataMgr.Get().mana = CloudData.mana;
					DataMgr.GetInstance().main.win = CloudData.winPoint;
					DataMgr.Instance.main.lose = CloudData.losePoint;
					DataMgr.Get().main.draw = CloudData.drawPoint;

					// Event Data.
					if(CloudData.isFirstCloudSaveAfterGoldManaAdd == true)
					{
						// When the flag is set, the fixed 8 is used and the goldmana value from
						// the cloud is ignored.
						DataMgr.Get().goldmana = 8;
					}
					else
					{
						DataMgr.Get().goldmana = CloudData.goldmana;
					}

					// The unlock table is jagged, so the length of row i comes from cloud row i. A
					// stored 0 locks an entry and any other value, such as 2, unlocks it.
					for (int i=0; i<CloudData.isUnlockCartoonListArr.Count; i++)
					{
						for (int j=0; j<CloudData.isUnlockCartoonListArr[i].isUnlockCartoonArr.Count; j++)
						{
							if(CloudData.isUnlockCartoonListArr[i].isUnlockCartoonArr[j] == 0)
							{
								CartoonMgr.Instance.isUnlockCartoonArr[i][j] = false;
							}
							else
							{
								CartoonMgr.Instance.isUnlockCartoonArr[i][j] = true;
							}
						}
					}

				



					// Introduce Data.
					DataMgr.Get().main.introActive = CloudData.introActive;



				

					DataMgr.Instance.main.skill.beggar.level = CloudData.beggarLevel;


					for (int i=0; i<CloudData.albaLevelArr.Count; i++)
					{	
						DataMgr.GetInstance().main.alba.alba[i].level = CloudData.albaLevelArr[i];
					}

					// A stored 1 sets state 1 and restores the cost from wealthCostArr at the same
					// index. Any other value sets state 0 and leaves the local currentCost
					// unchanged, so wealthCostArr is only read where wealthArr holds 1.
					for (int i=0; i<CloudData.wealthListArr.Count; i++)
					{
						for (int j=0; j<CloudData.wealthListArr[i].wealthArr.Count; j++)
						{
							if(CloudData.wealthListArr[i].wealthArr[j] == 1)
							{
								DataMgr.Get().main.wealth.wealth[i][j].state = 1;
								DataMgr.GetInstance().main.wealth.wealth[i][j].currentCost = CloudData.wealthListArr[i].wealthCostArr[j];
							}
							else
							{
								DataMgr.Get().main.wealth.wealth[i][j].state = 0;
							}
						}
					}

					// Invest Data.
					for (int i=0; i<CloudData.companyArr.Count; i++)
					{
						// A cloud 1 becomes local state 1 with its cost
						// and level restored. Any other value is copied as the state, and the
						// level is reset to 0.
						if(CloudData.companyArr[i] == 1)
						{
							DataMgr.Instance.main.invest.company[i].state = 1;
							DataMgr.Get().main.invest.company[i].currentCost = CloudData.companyCostArr[i];
							// companyCostArr and investLevelArr are read only at indices where
							// companyArr is 1, so they must reach at least that far.
							DataMgr.Get().main.invest.level[i] = CloudData.investLevelArr[i];
						}
						else
						{
							DataMgr.Get().main.invest.company[i].state = CloudData.companyArr[i];
							DataMgr.Instance.main.invest.level[i] = 0;
						}
					}



					for (int i=0; i<CloudData.countryArr.Count; i++)
					{
						// Country states are copied as they are, with no mapping.
						DataMgr.GetInstance().main.country.country[i].state = CloudData.countryArr[i];
					}	

					DataMgr.Get().main.country.cumulativeTax = CloudData.countryTotalTax;

					DataMgr.GetInstance().main.rating.isGoFacebook = CloudData.isGoFacebook;
					DataMgr.Get().main.rating.isInviteFriends = CloudData.isInviteFriends;



					// Town Data.
					DataMgr.Get().town.totalDay = CloudData.townTotalDay;
					DataMgr.GetInstance().town.currentDay = CloudData.townCurrentDay;
					DataMgr.GetInstance().town.currentTime = CloudData.townCurrentTime;

					DataMgr.Instance.town.repeatNum = CloudData.cafeRepeatNum;
					DataMgr.Get().town.attendNum = CloudData.martialGymAttendNum;
					DataMgr.GetInstance().town.martialBelt = CloudData.martialBelt;

					// Only an exact 1 locks a menu, so 0 or 5 both unlock it. The done flags below
					// use the opposite test: only 0 means not done, and 5 counts as done.
					for (int i=0; i<CloudData.isMenuLockArr.Count; i++)
					{
						if(CloudData.isMenuLockArr[i] == 1)
						{
							DataMgr.Instance.town.isMenuLockArr[i] = true;
						}
						else
						{
							DataMgr.Get().town.isMenuLockArr[i] = false;
						}
					}

					for (int i=0; i<CloudData.isMenuDoneArr.Count; i++)
					{
						if(CloudData.isMenuDoneArr[i] == 0)
						{
							DataMgr.GetInstance().town.isMenuDoneArr[i] = false;
						}
						else
						{
							DataMgr.Get().town.isMenuDoneArr[i] = true;
						}
					}
					DataMgr.Instance.town.buff.extraPoint = CloudData.extraPoint;
					DataMgr.GetInstance().town.buff.tabBuffPoint = CloudData.tabBuffPoint;
					DataMgr.GetInstance().town.buff.secondsBuffPoint = CloudData.secondsBuffPoint;
					DataMgr.GetInstance().town.buff.rewardBuffPoint = CloudData.rewardBuffPoint;

					for (int i=0; i<CloudData.beggarItemArr.Count; i++)
					{
						DataMgr.Get().town.buff.beggarItem[i].count = CloudData.beggarItemArr[i];
					}

					for (int i=0; i<CloudData.isWallArr.Count; i++)
					{
						DataMgr.GetInstance().town.buff.isWallArr[i] = CloudData.isWallArr[i];
					}

					DataMgr.Get().town.nowADGain.isSoldOut = CloudData.isSoldOut;

					for (int i=0; i<CloudData.donateArr.Count; i++)
					{
						DataMgr.Instance.town.cafe.donate[i].level = CloudData.donateArr[i];
					}

					DataMgr.Get().town.cafe.buyFood = CloudData.buyFood;
					DataMgr.GetInstance().town.cafe.donateFreeLevel = CloudData.donateFreeLevel;
					DataMgr.Instance.town.cafe.donatePoint = CloudData.donatePoint;

					DataMgr.GetInstance().town.deposit.totalDeposit = CloudData.totalDeposit;
					DataMgr.GetInstance().town.deposit.interestRate = CloudData.interestRate;
					DataMgr.Instance.town.deposit.enterBankCount = CloudData.enterBankCount;
					for (int i=0; i<CloudData.bankArr.Count; i++)
					{
						// A cloud 1 sets trueCheck to true.
						if(CloudData.bankArr[i] == 1)
						{
							DataMgr.GetInstance().town.deposit.bank[i].trueCheck = true;
						}
						else
						{
							DataMgr.GetInstance().town.deposit.bank[i].trueCheck = false;
						}
					}


					DataMgr.Get().town.minigame.leagueOverwatchLegendBestScore = CloudData.leagueOverwatchLegendBestScore;
					DataMgr.Instance.town.minigame.findCoinBestScore = CloudData.findCoinBestScore;
					DataMgr.GetInstance().town.minigame.findCostBestTime = CloudData.findCostBestTime;
					DataMgr.GetInstance().town.minigame.matchGameBestTime = CloudData.matchGameBestTime;

					// An empty value falls back to the current server time. A value DateTime.Parse cannot read
					// in the given culture throws FormatException and stops the whole restore.
					if(CloudData.startSleepTime != String.Empty)
					{
						DataMgr.Get().town.special.startSleepTime = DateTime.Parse (CloudData.startSleepTime ,CultureInfo.CreateSpecificCulture ("["));
					}
					else
					{
						DataMgr.Get().town.special.startSleepTime = ServerTimer.Get().currentTime;
					}

					// skillStartCoolTime is read at the same index as skillLevel, so it needs at
					// least as many entries. No empty-string fallback applies here, so every entry
					// must be a date string that DateTime.Parse can read.
					for (int i=0; i<CloudData.skillLevel.Count; i++)
					{
						DataMgr.GetInstance().main.skill.skillLevel[i] = CloudData.skillLevel[i];
						DataMgr.Instance.main.skill.skillStartCoolTime[i] = DateTime.Parse (CloudData.skillStartCoolTime[i] ,CultureInfo.CreateSpecificCulture ("You got 3 times the item of attendance reward."));
					}

					for (int i=0; i<CloudData.questLevel.Count; i++)
					{
						DataMgr.Instance.option.quest.quest[i].currentLevel = CloudData.questLevel[i];
					}

					DataMgr.GetInstance().town.parkGameBestScore = CloudData.parkGameBestScore;



					DataMgr.Get().option.attendance.attendanceRecordImpossible = CloudData.attendanceRecordImpossible;
					DataMgr.Get().option.attendance.attendanceDay = CloudData.attendanceDay;
					// The attendance time is restored from saveTime. Like the other dates, an
					// empty value falls back to the current server time.
					if(CloudData.saveTime != String.Empty)
					{
						DataMgr.GetInstance().option.attendance.attendanceTime = DateTime.Parse (CloudData.saveTime ,CultureInfo.CreateSpecificCulture ("Indonesia"));
					}
					else
					{
						DataMgr.Instance.option.attendance.attendanceTime = ServerTimer.Get().currentTime;
					}

					DataMgr.Get().main.cashBuff.cashPerTabLevel = CloudData.cashPerTabLevel;
					DataMgr.Instance.main.cashBuff.cashPerSecondsLevel = CloudData.cashPerSecondsLevel;

					// When stateArr is empty, the cloth store states keep their local values, but
					// selectClothID below is still overwritten.
					if(CloudData.stateArr.Count != 0)
					{
						for (int i=0; i<CloudData.stateArr.Count; i++)
						{
							DataMgr.Get().town.clothStore.store[i].state = CloudData.stateArr[i];
						}
					}
					DataMgr.Instance.town.clothStore.selectClothID = CloudData.selectClothID;


					if(CloudData.plantOpenArr.Count > 0)
					{
						// plantCurrentTimeArr is read at the same index as plantOpenArr, so it
						// must be at least as long.
						for (int i=0; i<CloudData.plantOpenArr.Count; i++)
						{
							DataMgr.Instance.town.farmManage.plants[i].openState = CloudData.plantOpenArr[i];
							DataMgr.Get().town.farmManage.plants[i].currentTime = CloudData.plantCurrentTimeArr[i];
						}
					}

					if(CloudData.startTime != String.Empty)
					{
						DataMgr.GetInstance().main.ruleStartTime = DateTime.Parse (CloudData.startTime ,CultureInfo.CreateSpecificCulture ("사하라사막"));
					}
					else
					{
						DataMgr.Instance.main.ruleStartTime = ServerTimer.Get().currentTime;
					}

					DataMgr.Instance.main.firstPurchase = CloudData.firstPurchase;

					// The loop starts at 1, so purchaseEventArray[0] keeps its local value. With a
					// cloud list of 3 entries, only indices 1 and 2 are copied.
					for (int i=1; i<CloudData.eventPurchaseArray.Count; i++)
					{
						DataMgr.Get().main.purchaseEventArray[i] = CloudData.eventPurchaseArray[i];
					}

					if(CloudData.eventTime != String.Empty)
					{
						DataMgr.Instance.main.eventTime = DateTime.Parse (CloudData.eventTime ,CultureInfo.CreateSpecificCulture ("被选为最好的上班的公司"));
					}
					else
					{
						DataMgr.GetInstance().main.eventTime = ServerTimer.Get().currentTime;
					}
					DataMgr.GetInstance().main.eventNum = CloudData.eventNum;

					DataMgr.GetInstance().town.firstInFarm = CloudData.firstInFarm;

					for (int i=0; i<CloudData.dollArr.Count; i++)
					{
						DataMgr.Instance.main.doll.doll[i] = CloudData.dollArr[i];
					}

					for (int i=0; i<CloudData.FishesCount.Count; i++)
					{
						// Fish counts go through SetData with the index and the count instead of
						// being assigned directly.
						DataMgr.Get().m_DataFish.SetData(i, CloudData.FishesCount[i]);
					}
					DataMgr.Get().m_DataFish.MadeFoodCount  = CloudData.MadeFoodCount;

					// This loop also starts at 1. It reads d_CheckItBuyDance2 and
					// d_CheckItUsedDance up to the Count of d_CheckItBuyDance1, so those two lists
					// must be at least as long.
					for(int i=1; i<CloudData.d_CheckItBuyDance1.Count; ++i)
					{
						DataMgr.Instance.main.D_Dance.d_PlayableDancer_1[i]		= CloudData.d_CheckItBuyDance1[i];
						DataMgr.Instance.main.D_Dance.d_PlayableDancer_2[i]		= CloudData.d_CheckItBuyDance2[i];
						DataMgr.Instance.main.D_Dance.d_PlayableCharacter[i]		= CloudData.d_CheckItUsedDance[i];
					}

					DataMgr.GetInstance().main.D_Dance.allBuyCheck			= CloudData.isBuyAllDance;
					// This call runs after the dancer arrays and allBuyCheck are filled, but
					// before d_PlayableGroup and d_GroupApply are assigned below.
					DataMgr.Instance.main.D_Dance.D_DataAllSave();
					DataMgr.GetInstance().Ssah.totalPlay		= CloudData.d_TotalPlay;
					DataMgr.Get().Ssah.multiWin				= CloudData.d_MultiWin;
					DataMgr.GetInstance().Ssah.multiLose		= CloudData.d_MultiLose;
					DataMgr.GetInstance().Ssah.singleBestScore= CloudData.d_SingleBestScore;



					DataMgr.GetInstance().main.D_Dance.d_PlayableGroup 	= CloudData.d_CheckAlbaGroupDanceBought;
					DataMgr.Instance.main.D_Dance.d_GroupApply 				= CloudData.d_CheckAlbaGroupDanceApply;

					// The language stored in the cloud data replaces the current one before the
					// save.
					Localization.GetInstance().SetLanguage(CloudData.d_DeviceLanguage);
					
					// Save is reached only after every field above has been written. If any
					// earlier step throws, this save does not happen.
					DataMgr.GetInstance().Save();

					// The scene at build index 1 is loaded only after the restored data has been
					// saved.
					SceneManager.LoadScene(1);				
				}
}
