/*
 * Sets the cooking window's labels to localized strings once, when Unity calls Start. Each label
 * takes the entry at Localization.CurrentLanguageIndex from a CookingTexts array, so the text is
 * not refreshed if the language changes later.
 */
using UnityEngine;
using UnityEngine.UI;

public class PreventWindowCookingFood : MonoBehaviour {
	[SerializeField] private Text txt_title;
	[SerializeField] private Text txt_info;
	[SerializeField] private Text txt_reward;
	[SerializeField] private Text txt_btnCooking;

	[SerializeField] private Text txt_MadeSuccess;
	[SerializeField] private Text txt_SellAndReward;
	[SerializeField] private Text txt_btnCheck;

	[SerializeField] private Text txt_PressedMaterial;
	[SerializeField] private Text txt_btnCheck2;

	void Start () {
		LocalizationText ();
	}

	/// <summary>
	/// Every array read here must hold an entry at the current language index; an index past an
	/// array's end throws and leaves the remaining labels unset.
	/// </summary>
	private void LocalizationText(){
		txt_title.text = CookingTexts.CookButtonLabels [Localization.CurrentLanguageIndex];
		txt_info.text = CookingTexts.CookRewardHints [Localization.CurrentLanguageIndex];
		txt_reward.text = CookingTexts.RecipeHeaderLabels [Localization.CurrentLanguageIndex];
		txt_btnCooking.text = CookingTexts.MakeDishLabels [Localization.CurrentLanguageIndex];

		txt_MadeSuccess.text = CookingTexts.CookCompleteTitles [Localization.CurrentLanguageIndex];
		txt_SellAndReward.text = CookingTexts.SellDishMessages [Localization.CurrentLanguageIndex];
		txt_btnCheck.text = CookingTexts.ConfirmLabels [Localization.CurrentLanguageIndex];

		txt_PressedMaterial.text = CookingTexts.IngredientShortageMessages [Localization.CurrentLanguageIndex];
		// Both confirm buttons read ConfirmLabels, so they always show the same text.
		txt_btnCheck2.text = CookingTexts.ConfirmLabels [Localization.CurrentLanguageIndex];
	}
}
