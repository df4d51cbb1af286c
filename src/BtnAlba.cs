/*
 * Drives one row of the alba list UI, where the row's GameObject name is its index into DataMgr's
 * Albas array. Init resolves the alba and the child widgets, fills the labels and sets the hide
 * label, and SetButton then wires clicks, so it must run after Init because it uses hideButton. A
 * negative level means the row is locked. Level-ups call Alba.LevelUp, unlock the next row from
 * level 10, refresh this row and the parent's buttons, and then save cash and albas.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class BtnAlba : BaseUI
{
	/// <summary>
	/// Tints the row Parchment when cash covers the current cost, otherwise PureWhite.
	/// </summary>
	public void CheckCanLevelUp()
	{
		if (DataMgr.Instance.cash >= alba.currentCost)
		{
			this.backgroundImage.color = GameConstants.Parchment;
		}
		else
		{
			this.backgroundImage.color = GameConstants.PureWhite;
		}
	}

	public BtnAlba()
	{
	}

	public override void SetText()
	{
		this.nameText.text = this.alba.albaName;
		this.levelText.text = "Lv " + this.alba.level;
		this.costText.text = DanceCharacters.CostLabels[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(this.alba.currentCost);
		// Shows the gain from the next level: next-level cash per second minus the current rate,
		// rounded up. For example, 12.4 against 10 shows +3.
		this.rewardText.text = "+" + NumberTextFormatter.SetUnitForCash(Math.Ceiling(this.alba.GetCashPerSeconds(this.alba.level + 1) - (double)this.alba.currentCashPerSeconds)) + UnitLabels.PerSecondUnits[Localization.CurrentLanguageIndex];
		this.cashPerSecondsText.text = NumberTextFormatter.SetUnitForCash((double)this.alba.currentCashPerSeconds) + UnitLabels.PerSecondUnits[Localization.CurrentLanguageIndex];
		// Buffs are held as fractions and shown as percentages, so 0.05 shows as 5.
		this.buffText.text = string.Concat(new object[]
		{
			DanceCharacters.ClickBuffLabels[Localization.CurrentLanguageIndex],
			this.alba.currentTabBuff * 100.0,
			DanceCharacters.BuffPerSecondLabels[Localization.CurrentLanguageIndex],
			this.alba.currentSecondsBuff * 100.0,
			"%"
		});
	}

	public void OnPressHideButton()
	{
		// Hiding is only possible from level 1 up. The label then offers the opposite action, so a
		// hidden alba shows the Show text.
		if (this.alba.level > 0)
		{
			this.alba.Hide(!this.alba.isHide);
			if (this.alba.isHide)
			{
				this.hideButton.GetComponentInChildren<Text>().text = DanceCharacters.ShowLabels[Localization.CurrentLanguageIndex];
			}
			else
			{
				this.hideButton.GetComponentInChildren<Text>().text = DanceCharacters.HideLabels[Localization.CurrentLanguageIndex];
			}
		}
	}

	public void UnLock()
	{
		// Only a locked row changes, so calling this again on an unlocked row has no effect.
		if (this.alba.level < 0)
		{
			this.alba.level = 0;
			this.lockText.transform.parent.gameObject.SetActive(false);
			this.SetText();
		}
	}

	private void InitImage()
	{
		this.backgroundImage = base.GetComponent<Image>();
		this.profileImage = base.transform.Find("image_profile").GetComponent<Image>();
	}

	public override void Init()
	{
		// The object name must parse as an integer, otherwise Convert.ToInt32 throws.
		this.alba = DataMgr.Instance.main.Items.Albas[Convert.ToInt32(base.gameObject.name)];
		this.InitImage();
		this.InitText();
		this.SetText();
		this.hideButton = base.transform.Find("btn_hide").GetComponent<Button>();
		if (this.alba.isHide)
		{
			this.hideButton.GetComponentInChildren<Text>().text = DanceCharacters.ShowLabels[Localization.CurrentLanguageIndex];
		}
		else
		{
			this.hideButton.GetComponentInChildren<Text>().text = DanceCharacters.HideLabels[Localization.CurrentLanguageIndex];
		}
		this.profileImage.sprite = UIManager.Instance.sceneMain.albaIconArr[Convert.ToInt32(base.gameObject.name)];
	}

	public void OnPressLevelUpButton()
	{
		if (this.alba.level >= 0)
		{
			if (DataMgr.Instance.cash >= this.alba.currentCost)
			{
				// Buying the first level, going from 0 to 1, plays this alba's cartoon before
				// LevelUp runs.
				if (this.alba.level == 0)
				{
					CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.alba, Convert.ToInt32(base.gameObject.name));
				}
				this.alba.LevelUp();
				// Every purchase at level 10 or higher calls UnLock on the next sibling, which
				// relies on UnLock ignoring rows already unlocked. The last slot, SlotCount - 1,
				// has no next row. For example, row "2" reaching level 10 unlocks row "3".
				if (this.alba.level >= 10 && base.gameObject.name != (DataMgr.Instance.main.Items.SlotCount - 1).ToString())
				{
					base.transform.parent.Find(string.Empty + (Convert.ToInt32(base.gameObject.name) + 1)).GetComponent<BtnAlba>().UnLock();
				}
				this.SetText();
				base.transform.parent.GetComponent<SceneMain_Alba>().CheckButton();
				// Saving happens only after the UI and sibling state are updated.
				DataMgr.Instance.SaveCashAndAlba();
			}
		}
	}

	private void OnHideClicked()
	{
		this.OnPressHideButton();
	}

	public override void SetButton()
	{
		// The image_buy child serves as the level-up button.
		base.transform.Find("image_buy").GetComponent<Button>().onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnLevelUpClicked));
		this.hideButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnHideClicked));
	}

	private void InitText()
	{
		this.nameText = base.transform.Find("txt_name").GetComponent<Text>();
		this.levelText = base.transform.Find("txt_level").GetComponent<Text>();
		this.cashPerSecondsText = base.transform.Find("txt_currentCashPerSeconds").GetComponent<Text>();
		this.costText = base.transform.Find("image_buy").Find("txt_cost").GetComponent<Text>();
		this.rewardText = base.transform.Find("image_buy").Find("txt_rewardCashPerSeconds").GetComponent<Text>();
		this.lockText = base.transform.Find("image_lock").Find("txt").GetComponent<Text>();
		this.buffText = base.transform.Find("txt_buff").GetComponent<Text>();
		if (this.alba.level < 0)
		{
			this.lockText.transform.parent.gameObject.SetActive(true);
			// The lock message names the previous alba at index - 1, so a locked row at index 0
			// would read index -1.
			this.lockText.text = this.alba.albaName + DanceCharacters.AlbaLockedLabels[Localization.CurrentLanguageIndex] + DanceCharacters.ConditionLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.main.Items.Albas[Convert.ToInt32(base.gameObject.name) - 1].albaName + DanceCharacters.LevelRequirementLabels[Localization.CurrentLanguageIndex];
		}
		else
		{
			this.lockText.transform.parent.gameObject.SetActive(false);
		}
	}

	private void OnLevelUpClicked()
	{
		this.OnPressLevelUpButton();
	}

	/// <summary>
	/// Assigned in Init from the row's name and read by every other method.
	/// </summary>
	public Alba alba;

	private Image backgroundImage;

	private Image profileImage;

	private Image extraImage;

	private Button hideButton;

	private Text nameText;

	private Text levelText;

	private Text costText;

	private Text rewardText;

	private Text cashPerSecondsText;

	private Text buffText;

	private Text lockText;
}
