using System;
using UnityEngine;

public class AdmobAds : MonoBehaviour
{
	public bool playing = false;

	private void Awake()
	{
		// The static flag makes only the first instance set up the SDKs and subscribe, so
		// callbacks reach that instance alone.
		if (!AdmobAds.initialized)
		{
			AdmobAds.initialized = true;
			GoogleMobileAd.Init();
			GoogleMobileAd.LoadRewardedVideo();
			GoogleMobileAd.OnRewarded -= new Action<string, int>(this.OnRewarded);
			GoogleMobileAd.OnRewarded += new Action<string, int>(this.OnRewarded);
			GoogleMobileAd.OnRewardedVideoAdClosed -= new Action(this.OnClosed);
			GoogleMobileAd.OnRewardedVideoAdClosed += new Action(this.OnClosed);
			AppLovin.InitializeSdk();
			AppLovin.LoadRewardedInterstitial();
		}
		UnityEngine.Object.DontDestroyOnLoad(this);
	}

	public void ShowAd()
	{
		if (GoogleMobileAd.IsRewardedVideoReady)
		{
			// This stops a second show while a video is up. OnClosed clears the flag.
			if (!this.playing)
			{
				this.playing = true;
				GoogleMobileAd.ShowRewardedVideo();
				SoundMgr.Instance.PauseBG();
			}
		}
		else
		{
			UIManager.Instance.sceneMain.menuArr[7].GetComponent<SceneMain_CanPower>().adsCheck = false;
			UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, "\ub3d9\uc601\uc0c1 \uc900\ube44\uc911\uc785\ub2c8\ub2e4. \n\uc7a0\uc2dc \ud6c4\uc5d0 \uc2dc\ub3c4\ud574\uc8fc\uc138\uc694.");
		}
	}

	private void OnClosed()
	{
		this.playing = false;
		// Loads the next video right away so a later ShowAd can find one ready.
		GoogleMobileAd.LoadRewardedVideo();
		SoundMgr.Instance.UnPauseBG();
	}

	private void OnRewarded(string str, int i)
	{
		// The reward depends on adMobState, which must be set before ShowAd. Other states grant
		// nothing but still clear adsCheck.
		if (DataMgr.adMobState == (int)DataMgr.AdMobState.Mana)
		{
			this.OnRewardedMana();
		}
		else if (DataMgr.adMobState == (int)DataMgr.AdMobState.CanPower)
		{
			this.OnRewardedCanPower();
		}
		else if (DataMgr.adMobState == (int)DataMgr.AdMobState.Farm)
		{
			this.OnRewardedFarm();
		}
		UIManager.Instance.sceneMain.menuArr[7].GetComponent<SceneMain_CanPower>().adsCheck = false;
	}

	private void OnRewardedMana()
	{
		UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, "<size=50>\ub9c8\ub098 1\uac1c\ud68d\ub4dd</size>");
		DataMgr.Instance.AddMana(1);
		this.playing = false;
	}

	private void OnRewardedCanPower()
	{
		UIManager.Instance.sceneMain.menuArr[7].GetComponent<SceneMain_CanPower>().FinishedAdsCanPower();
	}

	private void OnRewardedFarm()
	{
		UIManager.Instance.sceneTown.menuArr[16].GetComponent<SceneTown_Farm>().FinishedAds();
	}

	private static bool initialized = false;
}
