/*
 * Drives a panel with one level-up button and a row of skill buttons, one for each name in
 * SkillIndex. Init finds the children, fills the skill array and initializes every component, so
 * it is expected to run before SetText, SetButton or enabling. While the panel is enabled, each
 * DataMgr.CheckButtonPressed event rechecks whether the main button and every skill can level up.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public class SceneMain_Beggar : BaseUI
{
	public Button btn_beggar;
	public Skill[] skillArr;

	[SerializeField]
	private Text txt_UseSKill;
	[SerializeField]
	private Text txt_1Skillname;
	[SerializeField]
	private Text txt_2Skillname;
	[SerializeField]
	private Text txt_1Skillinfo;
	[SerializeField]
	private Text txt_2Skillinfo;
	[SerializeField]
	private Text txt_1SkillLock;
	[SerializeField]
	private Text txt_2SkillLock;

	void OnEnable()
	{
		DataMgr.CheckButtonPressed += CheckButton; 
		// Runs once right away, so the buttons show the current state before any event fires.
		CheckButton ();
		
		if (skillArr [0] != null) {
			for (int i = 0; i < skillArr.Length; i++) {
				skillArr [i].StartWaitingCoolTime ();
			}
		}
	}
	public override void Init()
	{
		btn_beggar = transform.Find ("btn_beggar").GetComponent<Button> ();
		btn_beggar.GetComponent<BtnBeggar> ().Init ();
		// The array length is the number of SkillIndex names, so two names mean the children
		// btn_skill0 and btn_skill1 must exist.
		skillArr = new Skill[Enum.GetNames (typeof(SkillIndex)).Length];
        for (int i = 0; i < skillArr.Length; i++)
        {
			skillArr [i] = transform.Find ("btn_skill" + i).GetComponent<Skill> ();
			skillArr [i].Init ();
		}
	}
	public override void SetText()
	{
		btn_beggar.GetComponent<BtnBeggar> ().SetText ();
		for (int i = 0; i < skillArr.Length; i++) {
			if (skillArr [i] != null)
				skillArr [i].SetText ();
		}
	}
	public override void SetButton()
	{
		btn_beggar.onClick.AddListener (() => OnclickBtnObj());
		for (int i = 0; i < skillArr.Length; i++) {
			int m = i;
			skillArr [m].SetButton ();;
		}
	}
	
	void LocalizationText()
	{		
		// Each label array is indexed by the current language, so every array needs one entry per
		// language.
		txt_UseSKill.text = SkillTexts.SkillUseLabels[Localization.CurrentLanguageIndex];
		txt_1Skillname.text = SkillTexts.JackpotLabels[Localization.CurrentLanguageIndex];
		txt_2Skillname.text = SkillTexts.DjembeBeggarNames[Localization.CurrentLanguageIndex];
		txt_1Skillinfo.text = SkillTexts.ImmediateSkillDetails[Localization.CurrentLanguageIndex];
		txt_2Skillinfo.text = SkillTexts.DurationSkillDetails[Localization.CurrentLanguageIndex];
		txt_1SkillLock.text = SkillTexts.JackpotDescriptions[Localization.CurrentLanguageIndex];
		txt_2SkillLock.text = SkillTexts.DjembeBeggarDescriptions[Localization.CurrentLanguageIndex];
	}

	void Start()
	{
		LocalizationText ();
	}
	void OnDisable()
	{
		// Removes the handler added in OnEnable, so a disabled panel stops reacting to the event.
		DataMgr.CheckButtonPressed -= CheckButton;
	}

	void CheckButton()
	{
		btn_beggar.GetComponent<BtnBeggar> ().CheckCanLevelUp ();
		for (int i = 0; i < skillArr.Length; i++) {
			skillArr [i].CheckCanLevelUp ();
		}
	}
	
	void OnclickBtnObj()
	{
		btn_beggar.GetComponent<BtnBeggar> ().LevelUp ();
	}
}
