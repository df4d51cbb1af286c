/*
 * Shows Unity Ads videos and reports how each one ended through static events. Start initializes
 * the SDK for the current platform and builds the show options, which route results to
 * HandleShowResult, so ShowAd must run after Start. When a video is watched to the end, every
 * finished event fires together, so each subscriber is told no matter which feature asked for the
 * ad. Skipped or failed videos raise Failed.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour {
	
	public delegate void FinishedHandler();
	public delegate void FailedHandler();
	public delegate void CanPowerFinishedHandler();
	public delegate void FarmFinishedHandler();
	public delegate void FishingRestartFinishedHandler();
	public delegate void SsahSingleFinishedHandler();
	
	[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
	static FinishedHandler finishedAds = delegate {};
	[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
	static FailedHandler failedAds = delegate {};
	[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
	static CanPowerFinishedHandler finishedAdsForCanPower = delegate {};
	[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
	static FarmFinishedHandler finishedAdsForFarm = delegate {};
	[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
	static FishingRestartFinishedHandler finishedAdsForFishingRestart = delegate {};
	[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
	static SsahSingleFinishedHandler finishedAdsForSsahSingle = delegate {};
	
	/// <summary>
	/// Stops a second Show while a video is playing; HandleShowResult clears it.
	/// </summary>
	public bool IsShowing;
	/// <summary>
	/// Holds the result of the last readiness check in ShowAd.
	/// </summary>
	public bool ready;
	
	ShowOptions showOptions;
	
	public static event FinishedHandler Finished
	{
		add { finishedAds += value; }
		remove { finishedAds -= value; }
	}
	
	public static event CanPowerFinishedHandler FinishedCanPower
	{
		add { finishedAdsForCanPower += value; }
		remove { finishedAdsForCanPower -= value; }
	}
	
	public static event FarmFinishedHandler FinishedFarm
	{
		add { finishedAdsForFarm += value; }
		remove { finishedAdsForFarm -= value; }
	}
	
	public static event FishingRestartFinishedHandler FinishedFishingRestart
	{
		add { finishedAdsForFishingRestart += value; }
		remove { finishedAdsForFishingRestart -= value; }
	}
	
	public static event SsahSingleFinishedHandler FinishedSsahSingle
	{
		add { finishedAdsForSsahSingle += value; }
		remove { finishedAdsForSsahSingle -= value; }
	}
	
	public static event FailedHandler Failed
	{
		add { failedAds += value; }
		remove { failedAds -= value; }
	}

	public void Start () {
		if (Advertisement.isSupported)
		{
			if (!Advertisement.isInitialized)
			{
				// Only iPhone and Android get initialized; on other platforms the SDK is left
				// uninitialized.
				switch (Application.platform)
				{
				case RuntimePlatform.IPhonePlayer:
					Advertisement.Initialize ("YOUR_IOS_GAME_ID", false);
					break;
				case RuntimePlatform.Android:
					Advertisement.Initialize ("YOUR_ANDROID_GAME_ID", false);
					break;
				}
			}
		}
		
		// Built even when ads are unsupported, so ShowAd always has options to pass.
		showOptions = new ShowOptions ();
		showOptions.resultCallback = HandleShowResult;
	}
	
	public void ShowAd()
	{
		if (Advertisement.IsReady ()) {
			ready = true;
			
			// If a video is already showing, the call does nothing and shows no popup.
			if(!IsShowing) {
				IsShowing = true;
				Advertisement.Show (showOptions);
			}
		}
		else {
			ready = false;
			// The message is chosen from the localized array by the current language index.
			UIManager.Instance.popup.ShowDefaultPopup (UIManager.Instance.sceneMain.manaSprite, MainMessages.VideoWatchLimitMessages [Localization.CurrentLanguageIndex]);
		}
	}
	
	void HandleShowResult (ShowResult result)
	{
		IsShowing = false;
		switch (result) {
		case ShowResult.Finished:
			finishedAds ();
			finishedAdsForCanPower ();
			finishedAdsForFarm ();
			finishedAdsForFishingRestart ();
			finishedAdsForSsahSingle ();
			break;
		// A skipped video counts as a failure, so the finished events do not fire.
		case ShowResult.Skipped:
			failedAds ();
			break;
		case ShowResult.Failed:
			failedAds ();
			break;
		}
	}
}
