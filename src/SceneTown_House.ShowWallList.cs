/*
 * Switches the house screen to the wall list: refreshes it, shows only its panel, marks the wall
 * tab amber and the others pale yellow, writes the owned-background count to the status line and
 * scrolls the list.
 */
using UnityEngine.UI;
using UnityEngine;

public partial class SceneTown_House : BaseUI
{
    public void ShowMenu()
    {
    }

    void ShowWallList()
    {
        CheckWallList();
        CardPanel.SetActive(false);
        ItemListPanel.SetActive(false);
        WallListPanel.SetActive(true);
        ChoicePanel.SetActive(false);

        BuffTabButton.image.color = GameConstants.PaleYellow;
        ItemTabButton.image.color = GameConstants.PaleYellow;
        WallTabButton.image.color = GameConstants.AmberColor;
        BonusTabButton.image.color = GameConstants.PaleYellow;

        // The prefix and suffix both come from the current language's entry and surround the
        // count.
        StatusText.text = CollectionStatusTexts.OwnedBackgroundCountLabel[Localization.CurrentLanguageIndex] + activeWallCount + CollectionStatusTexts.BackgroundCountLimitSuffix[Localization.CurrentLanguageIndex];
        ContentScroll.content = WallListPanel.GetComponent<RectTransform>();
        SetText();
    }
}
