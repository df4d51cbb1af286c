/*
 * Switches the house screen to its card tab by showing the card panel, hiding the other panels and
 * highlighting only the buff tab button; item-list clicks open the item list instead.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SceneTown_House : BaseUI
{
	private void OnItemListClicked()
	{
		ShowItemList();
	}

	private void ShowStatList()
	{
		CardPanel.SetActive(true);
		ItemListPanel.SetActive(false);
		WallListPanel.SetActive(false);
		ChoicePanel.SetActive(false);
		BuffTabButton.image.color = GameConstants.AmberColor;
		ItemTabButton.image.color = GameConstants.PaleYellow;
		WallTabButton.image.color = GameConstants.PaleYellow;
		BonusTabButton.image.color = GameConstants.PaleYellow;
		// Unhooks the scroll view from the previous tab's list content.
		ContentScroll.content = null;
		StatusText.text = CollectionStatusTexts.ReinforceBossBeggarHint[Localization.CurrentLanguageIndex];
		SetText();
	}
}
