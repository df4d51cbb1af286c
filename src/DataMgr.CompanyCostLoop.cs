/*
 * Two endless coroutines: one polls cash every fifthSecondDelay against
 * PriceTierData.HighTierPrices to move sale events through their states and persist them. The
 * other applies company costs each oneMinuteDelay and keeps a randomised countdown.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class DataMgr : MonoBehaviour
{
	IEnumerator CheckPurchaseCoroutine()
	{ 
		while(true)
		{
			yield return fifthSecondDelay;

			// Every tier the cash reaches is visited in turn, so EventNum ends on the
			// last matching one.
			for(int nIndex = 0; nIndex < PriceTierData.HighTierPrices.Length; nIndex++)
			{
				if(cash >= PriceTierData.HighTierPrices[nIndex])
				{
					DataMgr.instance.main.EventNum = nIndex;

					if(DataMgr.instance.main.EventNum >=0)
					{
						// Sets tiers more than one below the current tier to END; for example,
						// EventNum 3 sets tiers 0 and 1.
						for(int i = 0; i <DataMgr.instance.main.EventNum -1; i++)
						{
							DataMgr.instance.main.EventPurchaseArray[i] = (int)EventState.END;
						}
					}
					// A waiting tier becomes ACTIVE only if it is tier 0 or the tier below it is
					// not ACTIVE. Activation stamps EventTime, saves the event and refreshes the
					// purchase UI.
					if(DataMgr.instance.main.EventPurchaseArray[DataMgr.instance.main.EventNum] == (int)EventState.WAIT)
					{
						if(DataMgr.instance.main.EventNum == 0)
						{
							DataMgr.instance.main.EventPurchaseArray[DataMgr.instance.main.EventNum] = (int)EventState.ACTIVE;
							DataMgr.Instance.main.EventTime = UnbiasedTime.Instance.Now();
							DataMgr.instance.main.SaveSaleEvent();
							UIManager.Instance.CheckPurchase();
						}
						else if(DataMgr.instance.main.EventNum > 0 && DataMgr.instance.main.EventPurchaseArray[DataMgr.instance.main.EventNum -1] != (int)EventState.ACTIVE)
						{
							DataMgr.instance.main.EventPurchaseArray[DataMgr.instance.main.EventNum ] = (int)EventState.ACTIVE;

							DataMgr.Instance.main.EventTime = UnbiasedTime.Instance.Now();
							DataMgr.instance.main.SaveSaleEvent();
							UIManager.Instance.CheckPurchase();
						}
					}
				}
			}
		}
	}

	IEnumerator CompanyCostLoop()
	{
		while(true)
		{
			UnityEngine.Random.InitState((int)DateTime.Now.Ticks);
			yield return oneMinuteDelay;

			// Counts down by the minute just waited. It does not gate the cost call, which runs
			// every unpaused minute.
			costThreshold -= 60;
			if(!GameMgr.Instance.isGamePause)
				SetCompanyCostData(false);
			
			// Once below zero, the countdown is drawn again from 180 to 3600. For example, 30
			// minus 60 gives -30, which triggers a fresh value.
			if(costThreshold < 0) 
				costThreshold = UnityEngine.Random.Range(180.0f,3600.0f);
		}
	}
}
