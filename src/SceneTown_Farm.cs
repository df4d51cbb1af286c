/*
 * Runs a town farm panel that switches between a main view with a button and a grid of slots taken
 * from DataMgr's town preference data. Pressing the button shows the grid and refreshes each
 * slot's open state and its tree sprite. OnEnable subscribes to the ad events and resets the panel
 * to the main view, which relies on the transforms that Init finds by child name. A finished ad
 * sets currentTime to 7 on the slot chosen by pressButtonNumber and redraws that slot. A failed ad
 * shows a localized popup.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class SceneTown_Farm : BaseUI
{
	private Transform farmParent;

	private Transform farmMain;

	private Button btnFarm;

	/// <summary>
	/// Index into Preference.Slots that FinishedAds acts on; nothing in this class assigns it.
	/// </summary>
	public int pressButtonNumber;

	[SerializeField]
	private Text txt_dialog;

	[SerializeField]
	private Text txt_charactername;

	[SerializeField]
	private Text txt_btn;

	[SerializeField]
	private Text txt_info;

	private void CheckUnLockToFarm()
	{
		for (int i = 0; i < DataMgr.Instance.town.Preference.SlotCount; i++)
		{
			DataMgr.Instance.town.Preference.Slots[i].CheckOpen();
		}
	}

	private void CheckLockToFarm()
	{
		for (int i = 0; i < DataMgr.Instance.town.Preference.SlotCount; i++)
		{
			// The slot's currentTime, cast to int, picks the sprite, so it must stay within
			// plantsSpriteArr's bounds.
			DataMgr.Instance.town.Preference.Slots[i].CheckTree(UIManager.Instance.sceneTown.plantsSpriteArr[(int)DataMgr.Instance.town.Preference.Slots[i].currentTime]);
		}
	}

	private void OnDisable()
	{
		AdManager.FinishedFarm -= FinishedAds;
		AdManager.Failed -= FailedAds;
	}

	private void OnEnable()
	{
		// Removing each handler before adding it keeps at most one subscription per event.
		AdManager.FinishedFarm -= FinishedAds;
		AdManager.FinishedFarm += FinishedAds;
		AdManager.Failed -= FailedAds;
		AdManager.Failed += FailedAds;
		SetActiveFarm(true);
	}

	public void FinishedAds()
	{
		// With currentTime at 7, the next line draws plantsSpriteArr[7].
		DataMgr.Instance.town.Preference.Slots[pressButtonNumber].currentTime = 7;
		DataMgr.Instance.town.Preference.Slots[pressButtonNumber].CheckTree(UIManager.Instance.sceneTown.plantsSpriteArr[(int)DataMgr.Instance.town.Preference.Slots[pressButtonNumber].currentTime]);
		Debug.Log("Farm");
	}

	private void Start()
	{
		LocalizationText();
	}

	public override void SetButton()
	{
		btnFarm.onClick.AddListener(OnClickFarm);
		for (int i = 0; i < DataMgr.Instance.town.Preference.SlotCount; i++)
		{
			DataMgr.Instance.town.Preference.Slots[i].SetButton();
		}
	}

	public override void SetText()
	{
		for (int i = 0; i < DataMgr.Instance.town.Preference.SlotCount; i++)
		{
			DataMgr.Instance.town.Preference.Slots[i].SetText();
		}
	}

	private void LocalizationText()
	{
		// Each array is indexed by the current language, so it needs one entry per language.
		txt_dialog.text = Gardening.PlantPrompts[Localization.CurrentLanguageIndex];
		txt_charactername.text = Gardening.BossBeggarNames[Localization.CurrentLanguageIndex];
		txt_btn.text = Gardening.GardeningLabels[Localization.CurrentLanguageIndex];
		txt_info.text = Gardening.GourdGrowthNotes[Localization.CurrentLanguageIndex];
	}

	public override void Init()
	{
		farmParent = base.transform.Find("farmParent").GetComponent<Transform>();
		farmMain = base.transform.Find("farmMain").GetComponent<Transform>();
		btnFarm = base.transform.Find("btn_farm").GetComponent<Button>();
		SetActiveFarm(true);
	}

	private void SetActiveFarm(bool isOpen)
	{
		// A true value shows the main view and button and hides the grid; false does the reverse.
		farmParent.gameObject.SetActive(!isOpen);
		farmMain.gameObject.SetActive(isOpen);
		btnFarm.gameObject.SetActive(isOpen);
	}

	private void OnClickFarm()
	{
		SetActiveFarm(false);
		CheckUnLockToFarm();
		CheckLockToFarm();
	}

	public void ShowMenu()
	{
	}

	public void FailedAds()
	{
		UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.AdViewFailedMessages[Localization.CurrentLanguageIndex]);
	}
}
