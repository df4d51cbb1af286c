/*
 * Drives an options panel with three mutually exclusive subpanels: the main options list, cloud
 * save and load, and a quit dialog. Init looks up every child control by name, applies the stored
 * sound flags, writes localized labels and hides the panel, and SetButton then wires the click
 * handlers, so Init has to run first. The Set* methods switch subpanels and titles, and the quit
 * dialog blocks game input until the panel closes again. A coroutine downloads the quit-dialog
 * banner image and the URL its click opens. Cloud actions go through AccountMgr login callbacks,
 * and confirmations go through the static Popup.TouchYes event.
 */
#pragma warning disable 414
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Option : MonoBehaviour
{
	/// <summary>
	/// Unity runs this coroutine when the component first starts, and SetActiveQuit may restart it.
	/// The image is downloaded before the banner URL text, and each yield waits for its request to
	/// finish.
	/// </summary>
	private IEnumerator Start()
	{
		WWW boardMiddleWWW = new WWW(GameConstants.EndBannerImageUrl);
		yield return boardMiddleWWW;
		// The sprite covers the whole downloaded texture, with its pivot at the bottom-left corner
		// (0,0).
		this.btnBanner.GetComponent<Image>().sprite = Sprite.Create(boardMiddleWWW.texture, new Rect(0f, 0f, (float)boardMiddleWWW.texture.width, (float)boardMiddleWWW.texture.height), new Vector2(0f, 0f));
		WWW applicationUrlWWW = new WWW(GameConstants.EndPopupUrl);
		yield return applicationUrlWWW;
		// This replaces the default bannerUrl, so a banner click before this line runs opens the
		// default URL.
		this.bannerUrl = applicationUrlWWW.text;
		yield break;
	}

	/// <summary>
	/// Every Find path must match the prefab hierarchy, or the GetComponent call after it throws.
	/// The fields set here are used by every other method, so this must run before them.
	/// </summary>
	public void Init()
	{
		this.optionParent = base.transform.Find("optionParent");
		this.cloudSaveParent = base.transform.Find("cloudSave");
		this.quitParent = base.transform.Find("quit");
		this.btnBgSound = this.optionParent.Find("btn_bgSound").GetComponent<Button>();
		this.btnEffectSound = this.optionParent.Find("btn_effectSound").GetComponent<Button>();
		this.btnEvaluation = this.optionParent.Find("btn_evaluation").GetComponent<Button>();
		this.btnFacebook = this.optionParent.Find("btn_facebook").GetComponent<Button>();
		this.btnQuestion = this.optionParent.Find("btn_question").GetComponent<Button>();
		this.btnCloudSave = this.optionParent.Find("btn_cloudSave").GetComponent<Button>();
		this.btnQuit = this.optionParent.Find("btn_quit").GetComponent<Button>();
		this.btnGoMain = base.transform.Find("btn_goMain").GetComponent<Button>();
		this.txtTitle = base.transform.Find("image_bg").Find("image_title").Find("txt_title").GetComponent<Text>();
		this.txtVersion = this.optionParent.Find("txt_version").GetComponent<Text>();
		this.txtVersion.text = "Version : " + Application.version;
		this.btnSaveCloud = this.cloudSaveParent.Find("btn_saveCloud").GetComponent<Button>();
		this.btnLoadCloud = this.cloudSaveParent.Find("btn_loadCloud").GetComponent<Button>();
		this.txtLastSavedTime = this.cloudSaveParent.Find("txt_lastSavedTime").GetComponent<Text>();
		this.btnQuitSave = this.quitParent.Find("btn_quitSave").GetComponent<Button>();
		// The child name "btn_quitCancle" is matched exactly as spelled.
		this.btnQuitCancel = this.quitParent.Find("btn_quitCancle").GetComponent<Button>();
		this.btnQuitCloudSave = this.quitParent.Find("btn_quitCloudSave").GetComponent<Button>();
		this.btnBanner = this.quitParent.Find("btn_banner").GetComponent<Button>();
		this.btnMoreGame = this.quitParent.Find("btn_moreGame").GetComponent<Button>();
		this.SetBGSound(DataMgr.Instance.option.BackgroundSoundOn);
		this.SetEffectSound(DataMgr.Instance.option.EffectSoundOn);
		// This hides the panel. prevBlockInput is still null at this point, so input blocking is
		// left unchanged.
		this.SetActiveOption(false);
		this.LocalizationText();
		// The quit banner is shown only for language index 0.
		if (Localization.CurrentLanguageIndex != 0)
		{
			this.btnBanner.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Every label array is indexed by the current language, so each array needs an entry for every
	/// language index. These Text targets are serialized fields assigned in the inspector, not
	/// found in Init.
	/// </summary>
	private void LocalizationText()
	{
		this.txt_evaluation.text = OptionMenuTexts.EvaluateGameLabels[Localization.CurrentLanguageIndex];
		this.txt_facebook.text = OptionMenuTexts.FacebookLabels[Localization.CurrentLanguageIndex];
		this.txt_question.text = OptionMenuTexts.InquiryLabels[Localization.CurrentLanguageIndex];
		this.txt_LoadCloud.text = OptionMenuTexts.CloudSaveLoadLabels[Localization.CurrentLanguageIndex];
		this.txt_Quit.text = OptionMenuTexts.QuitLabels[Localization.CurrentLanguageIndex];
		this.txt_CloudMainInfo.text = CloudSaveTexts.CloudSaveDescriptions[Localization.CurrentLanguageIndex];
		this.txt_CloudContentInfo.text = CloudSaveTexts.CloudRequirementNotices[Localization.CurrentLanguageIndex];
		this.txt_CloudSavebtn.text = CloudSaveTexts.CloudSaveButtonLabels[Localization.CurrentLanguageIndex];
		this.txt_CloudLoadbtn.text = CloudSaveTexts.CloudImportButtonLabels[Localization.CurrentLanguageIndex];
		this.txt_SaveAndQuitbtn.text = SaveDialogTexts.DeviceSaveAndQuitLabels[Localization.CurrentLanguageIndex];
		this.txt_CancleQuitbtn.text = SaveDialogTexts.CancelButtonLabels[Localization.CurrentLanguageIndex];
		this.txt_info.text = SaveDialogTexts.CloudSavePromptMessages[Localization.CurrentLanguageIndex];
		this.txt_CloudSavebtnofQuit.text = SaveDialogTexts.SaveToCloudLabels[Localization.CurrentLanguageIndex];
		this.txt_showOtherMeldebexgamesbtn.text = SaveDialogTexts.MoreGamesLabels[Localization.CurrentLanguageIndex];
		this.txt_languagesetting.text = OptionMenuTexts.LanguageLabels[Localization.CurrentLanguageIndex];
	}

	/// <summary>
	/// Opening the panel always lands on the main options subpanel and hides the other two.
	/// </summary>
	public void SetActiveOption(bool isActive)
	{
		base.gameObject.SetActive(isActive);
		if (isActive)
		{
			this.txtTitle.text = OptionMenuTexts.OptionsTitles[Localization.CurrentLanguageIndex];
			this.optionParent.gameObject.SetActive(true);
			this.cloudSaveParent.gameObject.SetActive(false);
			this.quitParent.gameObject.SetActive(false);
		}
		else if (this.prevBlockInput != null)
		{
			// Closing the panel after the quit dialog gives the block flag back as it was.
			InputMgr.Instance.blockInput = this.prevBlockInput.Value;
			this.prevBlockInput = null;
		}
	}

	public void SetActiveCloud()
	{
		this.txtTitle.text = CloudSaveTexts.CloudLabels[Localization.CurrentLanguageIndex];
		this.optionParent.gameObject.SetActive(false);
		this.cloudSaveParent.gameObject.SetActive(true);
		this.quitParent.gameObject.SetActive(false);
	}

	/// <summary>
	/// The ?? keeps the value saved the first time. If blockInput starts false and the quit dialog
	/// opens twice, the second call does not overwrite the saved false with true, so closing still
	/// restores false.
	/// </summary>
	public void SetActiveQuit()
	{
		// Game input is blocked before the quit dialog is shown, until the panel closes.
		this.prevBlockInput = this.prevBlockInput ?? InputMgr.Instance.blockInput;
		InputMgr.Instance.blockInput = true;
		base.gameObject.SetActive(true);
		this.txtTitle.text = CloudSaveTexts.SaveAndQuitLabels[Localization.CurrentLanguageIndex];
		this.optionParent.gameObject.SetActive(false);
		this.cloudSaveParent.gameObject.SetActive(false);
		this.quitParent.gameObject.SetActive(true);
		// The download is retried only while the banner's sprite is still named "none", meaning
		// Start has not yet replaced it.
		if (this.btnBanner.GetComponent<Image>().sprite.name == "none")
		{
			base.StartCoroutine(this.Start());
		}
	}

	public void SetLanguage()
	{
		UIManager.Instance.popup.ShowLanguagePopup();
	}

	/// <summary>
	/// The savedTime text is appended to the localized label exactly as given, with no added
	/// separator.
	/// </summary>
	public void SetCloudText(string savedTime)
	{
		this.txtLastSavedTime.text = CloudSaveTexts.LastSavedLabels[Localization.CurrentLanguageIndex] + savedTime;
	}

	/// <summary>
	/// This only forwards the flag to SoundMgr and restyles the button: pale yellow and the "on"
	/// label when enabled, transparent gray and the "off" label when disabled.
	/// </summary>
	private void SetBGSound(bool isOn)
	{
		SoundMgr.Instance.SetBGSound(isOn);
		if (isOn)
		{
			this.btnBgSound.GetComponent<Image>().color = GameConstants.PaleYellow;
			this.btnBgSound.GetComponentInChildren<Text>().text = OptionMenuTexts.BgmOnLabels[Localization.CurrentLanguageIndex];
		}
		else
		{
			this.btnBgSound.GetComponent<Image>().color = GameConstants.TransparentGray;
			this.btnBgSound.GetComponentInChildren<Text>().text = OptionMenuTexts.BgmOffLabels[Localization.CurrentLanguageIndex];
		}
	}

	/// <summary>
	/// Works the same way as SetBGSound, for effect sounds.
	/// </summary>
	private void SetEffectSound(bool isOn)
	{
		SoundMgr.Instance.SetEffectSound(isOn);
		if (isOn)
		{
			this.btnEffectSound.GetComponent<Image>().color = GameConstants.PaleYellow;
			this.btnEffectSound.GetComponentInChildren<Text>().text = OptionMenuTexts.SoundEffectOnLabels[Localization.CurrentLanguageIndex];
		}
		else
		{
			this.btnEffectSound.GetComponent<Image>().color = GameConstants.TransparentGray;
			this.btnEffectSound.GetComponentInChildren<Text>().text = OptionMenuTexts.SoundEffectOffLabels[Localization.CurrentLanguageIndex];
		}
	}

	/// <summary>
	/// Each call adds another listener to every button, so calling this twice makes each click run
	/// twice.
	/// </summary>
	public void SetButton()
	{
		this.btnBgSound.onClick.AddListener(delegate()
		{
			// The toggle negates the stored option flag, so it alternates only if that flag
			// changes after SoundMgr.SetBGSound runs.
			this.SetBGSound(!DataMgr.Instance.option.BackgroundSoundOn);
		});
		this.btnEffectSound.onClick.AddListener(delegate()
		{
			this.SetEffectSound(!DataMgr.Instance.option.EffectSoundOn);
		});
		this.btnEvaluation.onClick.AddListener(delegate()
		{
			Application.OpenURL(GameConstants.StoreDetailsUrl);
		});
		this.btnFacebook.onClick.AddListener(delegate()
		{
			Application.OpenURL(GameConstants.FacebookPageUrl);
		});
		this.btnQuestion.onClick.AddListener(delegate()
		{
			this.SendEmail();
		});
		this.btnCloudSave.onClick.AddListener(delegate()
		{
			// Only the two reachable states open the cloud subpanel and start a login that then
			// calls the cloud routine. Without a network, a popup is shown and the panel stays as
			// it is.
			switch (Application.internetReachability)
			{
			case NetworkReachability.ReachableViaLocalAreaNetwork:
			case NetworkReachability.ReachableViaCarrierDataNetwork:
				this.SetActiveCloud();
				AccountMgr.Instance.LoginWithAction(new Action(AccountMgr.Instance.Store.CallCloudWithLogin));
				break;
			case NetworkReachability.NotReachable:
				UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]);
				break;
			}
		});
		this.btnQuit.onClick.AddListener(delegate()
		{
			this.SetActiveQuit();
		});
		this.btnGoMain.onClick.AddListener(delegate()
		{
			this.SetActiveOption(false);
			// Closing first restores any saved input-block flag, then the menu returns to the
			// state that was active before.
			UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
		});
		this.btnSaveCloud.onClick.AddListener(delegate()
		{
			UIManager.Instance.popup.ShowUsePopup(CloudSaveTexts.CloudSaveConfirmMessages[Localization.CurrentLanguageIndex]);
			// The handler is subscribed only after the popup is shown. CloudSave removes itself
			// when Yes is pressed, so one Yes runs one save.
			Popup.TouchYes += this.CloudSave;
		});
		this.btnLoadCloud.onClick.AddListener(delegate()
		{
			UIManager.Instance.popup.ShowUsePopup(CloudSaveTexts.CloudImportConfirmMessages[Localization.CurrentLanguageIndex]);
			Popup.TouchYes += this.CloudLoad;
		});
		this.btnQuitSave.onClick.AddListener(delegate()
		{
			// The local save happens before the plugin session ends and the application quits.
			DataMgr.Instance.Save();
			IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.endSession();
			Application.Quit();
		});
		this.btnQuitCancel.onClick.AddListener(delegate()
		{
			this.SetActiveOption(false);
			UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
		});
		// Has the same network check and login flow as the options cloud button, reached from the
		// quit dialog.
		this.btnQuitCloudSave.onClick.AddListener(delegate()
		{
			switch (Application.internetReachability)
			{
			case NetworkReachability.ReachableViaLocalAreaNetwork:
			case NetworkReachability.ReachableViaCarrierDataNetwork:
				this.SetActiveCloud();
				AccountMgr.Instance.LoginWithAction(new Action(AccountMgr.Instance.Store.CallCloudWithLogin));
				break;
			case NetworkReachability.NotReachable:
				UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]);
				break;
			}
		});
		this.btnBanner.onClick.AddListener(delegate()
		{
			Debug.Log(this.bannerUrl);
			Application.OpenURL(this.bannerUrl);
		});
		this.btnMoreGame.onClick.AddListener(delegate()
		{
			Application.OpenURL(GameConstants.PlayStoreDeveloperUrl);
		});
	}

	/// <summary>
	/// The panel is closed and the previous menu restored before the login-then-save starts, which
	/// also releases any input block set by the quit dialog.
	/// </summary>
	private void CloudSave()
	{
		Popup.TouchYes -= this.CloudSave;
		this.SetActiveOption(false);
		UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
		AccountMgr.Instance.LoginWithAction(new Action(AccountMgr.Instance.Store.SaveWithLogin));
	}

	/// <summary>
	/// Unsubscribing first means a later Yes on an unrelated popup does not trigger another load.
	/// </summary>
	private void CloudLoad()
	{
		Popup.TouchYes -= this.CloudLoad;
		AccountMgr.Instance.Store.Load();
	}

	/// <summary>
	/// Builds a mailto URI whose subject is the localized game title. The body lists app version,
	/// device model and OS on separate lines, followed by the localized inquiry notice, all
	/// percent-encoded.
	/// </summary>
	private void SendEmail()
	{
		string text = "support@gamestudio.example";
		string str = this.MyEscapeURL(PaymentNotices.GameTitles[Localization.CurrentLanguageIndex]);
		string str2 = this.MyEscapeURL(string.Concat(new string[]
		{
			"- Version:",
			Application.version,
			"\n- Device Model:",
			SystemInfo.deviceModel,
			"\n- OS:",
			SystemInfo.operatingSystem,
			"\n"
		}));
		str2 += this.MyEscapeURL(PaymentNotices.PaymentInquiryNotices[Localization.CurrentLanguageIndex]);
		Application.OpenURL("mailto:" + text + "?subject=" + str + "&body=" + str2);
	}

	private string MyEscapeURL(string text)
	{
		return WWW.EscapeURL(text).Replace("+", "%20");
	}

	private string bannerUrl = "https://play.google.com/store/apps/dev?id=0000000000000000000";

	/// <summary>
	/// Null means no block flag is held. A value holds the InputMgr.blockInput that SetActiveQuit
	/// found, which closing the panel restores.
	/// </summary>
	private bool? prevBlockInput;

	private Button btnGoMain;

	private Button btnBgSound;

	private Button btnEffectSound;

	private Button btnEvaluation;

	private Button btnFacebook;

	private Button btnQuestion;

	private Button btnCloudSave;

	private Button btnQuit;

	private Text txtTitle;

	private Text txtVersion;

	private Transform optionParent;

	private Transform cloudSaveParent;

	private Transform quitParent;

	private Button btnSaveCloud;

	private Button btnLoadCloud;

	private Text txtLastSavedTime;

	private Button btnQuitSave;

	private Button btnQuitCancel;

	private Button btnQuitCloudSave;

	private Button btnBanner;

	private Button btnMoreGame;

	/// <summary>
	/// The Text fields from here down are assigned in the inspector and written only by
	/// LocalizationText.
	/// </summary>
	[SerializeField]
	private Text txt_evaluation;

	[SerializeField]
	private Text txt_facebook;

	[SerializeField]
	private Text txt_question;

	[SerializeField]
	private Text txt_LoadCloud;

	[SerializeField]
	private Text txt_Quit;

	[SerializeField]
	private Text txt_CloudMainInfo;

	[SerializeField]
	private Text txt_CloudContentInfo;

	[SerializeField]
	private Text txt_CloudSavebtn;

	[SerializeField]
	private Text txt_CloudLoadbtn;

	[SerializeField]
	private Text txt_SaveAndQuitbtn;

	[SerializeField]
	private Text txt_CancleQuitbtn;

	[SerializeField]
	private Text txt_info;

	[SerializeField]
	private Text txt_CloudSavebtnofQuit;

	[SerializeField]
	private Text txt_showOtherMeldebexgamesbtn;

	[SerializeField]
	private Text txt_languagesetting;
}
