/*
 * Routes cloud save work to a platform-specific ICloudSaveService chosen once at construction, and
 * drives the popups around it. SaveWithLogin checks the game service connection, opens a system
 * popup and calls Save; OnSaved or OnSavedFail then close that popup and show the result message.
 * Each message is picked by the current language index.
 */
using UnityEngine;

public class CloudSaveController2
{
	private ICloudSaveService mono;

	//---------------------------------------------------------------------------
	//Constructor
	//---------------------------------------------------------------------------
	public CloudSaveController2 ()
	{
		// Only iPhone and Android set mono; on any other platform it stays null for the forwarding
		// methods below.
		switch (Application.platform) {
		case RuntimePlatform.IPhonePlayer:
			mono = new CloudSaveController3 ();
			break;
		case RuntimePlatform.Android:
			mono = new CloudSaveController ();
			break;
		}
	}

	public void OnSaved ()
	{
		UIManager.Instance.popup.CloseSystemPopup ();
		UIManager.Instance.popup.ShowDefaultPopup (UIManager.Instance.sceneTown.spriteArr [8], CloudSaveTexts.CloudSavedMessages [Localization.CurrentLanguageIndex]);
	}

	public void GetParsedData (string value)
	{
		// A new serializer is made on each call, so no parse state carries from one call to the
		// next.
		CloudSaveSerializer instance = new CloudSaveSerializer ();
		instance.GetCloudeParseData (value);
	}

	public string SetParsedData ()
	{
		CloudSaveSerializer instance = new CloudSaveSerializer ();
		return instance.SetCloudeParseData ();
	}

	public void SaveWithLogin ()
	{
		if (SA.Common.Pattern.Singleton<UM_GameServiceManager>.Instance.ConnectionSate == UM_ConnectionState.CONNECTED) {
			UIManager.Instance.popup.ShowSystemPopup (CloudSaveTexts.CloudSavingMessages [Localization.CurrentLanguageIndex]);
			Save ();
		} else {
			UIManager.Instance.popup.ShowDefaultPopup (UIManager.Instance.sceneTown.spriteArr [8], CloudSaveTexts.CloudFailureMessages [Localization.CurrentLanguageIndex]);
		}
	}

	public void CallCloudWithLogin ()
	{
		// Unlike SaveWithLogin, a missing connection here shows no popup and simply returns.
		if (SA.Common.Pattern.Singleton<UM_GameServiceManager>.Instance.ConnectionSate == UM_ConnectionState.CONNECTED) {
			UIManager.Instance.popup.ShowSystemPopup (CloudSaveTexts.CloudInfoLoadingMessages [Localization.CurrentLanguageIndex]);
			CallCloud ();
		}
	}

	public void Save ()
	{
		mono.Save ();
	}

	public void OnSavedFail ()
	{
		// Closes the system popup opened by SaveWithLogin before showing the failure message.
		UIManager.Instance.popup.CloseSystemPopup ();
		UIManager.Instance.popup.ShowDefaultPopup (UIManager.Instance.sceneTown.spriteArr [8], CloudSaveTexts.CloudFailureMessages [Localization.CurrentLanguageIndex]);
	}

	public void Load ()
	{
		mono.Load ();
	}

	public void Remove ()
	{
		mono.Remove ();
	}

	public void ShowUI ()
	{
		mono.ShowUI ();
	}

	public void CallCloud ()
	{
		mono.CallCloud ();
	}
}
