/*
 * Connects an Android reward and offerwall plugin to the game: Awake initializes it, registers
 * listeners and assigns three callbacks, and pause and resume end or start plugin sessions.
 * Closing the offerwall resets the counters and pending map, then asks for pending reward items.
 * Each reported item is stored by reward key and confirmed back to the plugin, and each successful
 * confirmation adds goldmana.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class IgaworksHandler : MonoBehaviour
{
	int mStartCount ;
	int mResultCount ;
	int mGoldmanaCount ;
	/// <summary>
	/// Maps reward key to quantity between report and confirmation; a repeated key overwrites the
	/// earlier quantity.
	/// </summary>
	Dictionary<string, int> mPendingRewards = new Dictionary<string, int>();
	
	void Awake()
	{
		// Keeps the handler, and so the assigned callbacks, alive across scene loads.
		DontDestroyOnLoad(gameObject);
		
		IgaworksUnityAOS.IgaworksUnityPluginAOS.InitPlugin();
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startApplication();
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.setClientRewardEventListener();
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.setAdpopcornOfferwallEventListener();
		
		IgaworksUnityAOS.IgaworksUnityPluginAOS.OnGetRewardInfo = mOnGetRewardInfo;
		IgaworksUnityAOS.IgaworksUnityPluginAOS.OnDidGiveRewardItemRequestResult = mOnDidGiveRewardItemRequestResult;
		IgaworksUnityAOS.IgaworksUnityPluginAOS.OnClosedOfferwallPage = mOnClosedOfferwallPage;
	}
	

	
	// Use this for initialization
    void Start()
    {
	    IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startSession();
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.setUserId(SystemInfo.deviceUniqueIdentifier);

    }
	
	void OnApplicationPause(bool isPause)
	{
		if (isPause)
		{
			IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.endSession();
		}
		else
		{
			IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startSession();
		}	
	}

	void mOnClosedOfferwallPage()
	{
		mStartCount = 0;
		mResultCount = 0;
		mGoldmanaCount = 0;
		mPendingRewards.Clear();
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.getClientPendingRewardItems();
		
	}
	public void mOnGetRewardInfo(string rewardItemKey, string rewardItemName, string rewardItemQuantity, string rewardKey, string withoutSynchronization) {
		string __rewardItemKey = rewardItemKey;
		string __rewardItemName = rewardItemName;
		string __rewardItemQuantity = rewardItemQuantity;
		
		mStartCount ++;
		
		// int.Parse throws on a non-integer quantity string.
		int quantity = int.Parse(__rewardItemQuantity);
		mPendingRewards[rewardKey] = quantity;
 		
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.didGiveRewardItem(rewardKey, withoutSynchronization);
	}
	void mOnDidGiveRewardItemRequestResult(bool success, string rewardKey) 
	{
		mResultCount ++;
		
		int quantity;
		if(success && rewardKey != null && mPendingRewards.TryGetValue(rewardKey, out quantity))
		{
			mPendingRewards.Remove(rewardKey);
			DataMgr.Instance.AddGoldmana(quantity);
			mGoldmanaCount += quantity;
		}
		
		// A popup appears once every reported item has a result, e.g. three results with two
		// successes of 5 and 10 show 15.
		if(mStartCount == mResultCount)
		{
			UIManager.Instance.popup.ShowDefaultPopup(
				UIManager.Instance.sceneMain.goldmanaSprite,
				"황금마나 " + mGoldmanaCount + "개를 얻었습니다.");
		}
	}
	
}
