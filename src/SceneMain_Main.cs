/*
 * Sets the captions and fonts of ten main-menu Text labels from the current language when the
 * scene starts. Start calls LocalizationText once, which reads Localization.CurrentLanguageIndex
 * and uses it both to pick each caption from a MenuLabels array and to pick a font from f_font, so
 * every label shares one font per language.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneMain_Main : BaseUI {

	[SerializeField]
	Text txt_main_Beggar;
	[SerializeField]
	Text txt_main_Alba;
	[SerializeField]
	Text txt_main_Wealth;
	[SerializeField]
	Text txt_main_Item;
	[SerializeField]
	Text txt_main_Company;
	[SerializeField]
	Text txt_main_Country;
	[SerializeField]
	Text txt_main_Town;
	[SerializeField]
	Text txt_main_CanPower;
	[SerializeField]
	Text txt_main_Doll;
	[SerializeField]
	Text txt_main_Dance_Skin;

	/// <summary>
	/// Indexed by the same language index as the MenuLabels arrays, so it needs at least one entry
	/// per supported language; an index past its end throws when the labels are set.
	/// </summary>
	[SerializeField]
	Font[] f_font;

	
	/// <summary>
	/// Each pair of lines sets one label's text and font from the shared index; for example, index
	/// 1 picks the second caption from each label array and f_font[1].
	/// </summary>
	void  LocalizationText (){

		txt_main_Beggar.text = MenuLabels.BossBeggarLabels[Localization.CurrentLanguageIndex];
		txt_main_Beggar.font = f_font[Localization.CurrentLanguageIndex];

		txt_main_Alba.text = MenuLabels.PartTimerLabels[Localization.CurrentLanguageIndex];
		txt_main_Alba.font = f_font[Localization.CurrentLanguageIndex];
		
		txt_main_Wealth.text = MenuLabels.AssetLabels[Localization.CurrentLanguageIndex];
		txt_main_Wealth.font = f_font[Localization.CurrentLanguageIndex];
		
		txt_main_Item.text = MenuLabels.PotionShopLabels[Localization.CurrentLanguageIndex];		
		txt_main_Item.font = f_font[Localization.CurrentLanguageIndex];
		
		txt_main_Company.text = MenuLabels.CompanyLabels[Localization.CurrentLanguageIndex];
		txt_main_Company.font = f_font[Localization.CurrentLanguageIndex];
		
		txt_main_Country.text = MenuLabels.CountryLabels[Localization.CurrentLanguageIndex];		
		txt_main_Country.font = f_font[Localization.CurrentLanguageIndex];
		
		txt_main_Town.text = MenuLabels.OnePennyVillageLabels[Localization.CurrentLanguageIndex];
		txt_main_Town.font = f_font[Localization.CurrentLanguageIndex];
		
		txt_main_CanPower.text = MenuLabels.CanUpgradeLabels[Localization.CurrentLanguageIndex];
		txt_main_CanPower.font = f_font[Localization.CurrentLanguageIndex];
		
		txt_main_Doll.text = MenuLabels.ClawMachineLabels[Localization.CurrentLanguageIndex];
		txt_main_Doll.font = f_font[Localization.CurrentLanguageIndex];		

		txt_main_Dance_Skin.text = MenuLabels.DanceSkinLabels[Localization.CurrentLanguageIndex];
		txt_main_Dance_Skin.font = f_font[Localization.CurrentLanguageIndex];
	}
	
	
	public override void  SetText (){
	
	}
	
	public override void  SetButton (){
	
	}
	
	public override void  Init (){
	
	}
	
	/// <summary>
	/// Labels are set only here, once per component, so they do not follow a later language change.
	/// </summary>
	void  Start (){

		LocalizationText();
	}
	
	public SceneMain_Main() {}
}
