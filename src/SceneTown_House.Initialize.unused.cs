/*
 * Builds and drives a house screen made of a card panel, an item list, a wall list and a choice
 * panel, with four tab buttons across the top. Initialize must run first, because it finds every
 * panel, text and button by child path and fills the fields the other methods use. It also loads
 * the language's sprites and fills the item and wall lists. The two tab methods switch which
 * panels are visible, highlight one tab, point the scroll view and set the status line.
 * OnSelectedTown spends mana to clear the three buff point counters.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SceneTown_House : BaseUI
{

    public override void Initialize()
    {
        // Each beggarItemNN array is indexed by the current language, so only slots 6–12 and 17
        // get language-specific sprites; a later language change shows up only after Initialize
        // runs again.
        beggarItemSpriteArr[6] = beggarItem06[Localization.CurrentLanguageIndex];
        beggarItemSpriteArr[7] = beggarItem07[Localization.CurrentLanguageIndex];
        beggarItemSpriteArr[8] = beggarItem08[Localization.CurrentLanguageIndex];
        beggarItemSpriteArr[9] = beggarItem09[Localization.CurrentLanguageIndex];
        beggarItemSpriteArr[10] = beggarItem10[Localization.CurrentLanguageIndex];
        beggarItemSpriteArr[11] = beggarItem11[Localization.CurrentLanguageIndex];
        beggarItemSpriteArr[12] = beggarItem12[Localization.CurrentLanguageIndex];
        beggarItemSpriteArr[17] = beggarItem17[Localization.CurrentLanguageIndex];

        // Every lookup below hangs off this path; if a child name no longer matches, Find returns
        // null and the following .gameObject or GetComponent call throws.
        CardPanel = transform.Find("image_select").Find("Rubbing and rubbing dance ").gameObject;
        BackgroundImage = CardPanel.transform.Find("黄金\n助推器").GetComponent<Image>();
        GameScreenText = CardPanel.transform.Find("buyalldance").Find("ゴールドポーション２５０個\n＋ボーナスゴールドポーション１００個\n＋ポーション３００個追加支給").GetComponent<Text>();
        DescriptionText = CardPanel.transform.Find("Quantity").Find("빨간띠").GetComponent<Text>();
        FirstStatText = CardPanel.transform.Find("プータロー").Find("buy").GetComponent<Text>();
        BankCountText = CardPanel.transform.Find("igaworks:purchaseBulk >> total result is").Find("극심한 기후변화로 삭막해진 지역에, 새로운 나무를 심었습니다.").GetComponent<Text>();
        RewardStatText = CardPanel.transform.Find("bank").Find("5 Day").GetComponent<Text>();
        StatusText = transform.Find("/click").Find("오늘은 회사에서 파티가 열렸습니다.").GetComponent<Text>();
        ActionButton = CardPanel.transform.Find("image_buy").GetComponent<Button>();
        BuffTabButton = transform.Find("null").Find("Reset").GetComponent<Button>();
        ItemTabButton = transform.Find("1").Find("果酱 乞讨道士").GetComponent<Button>();
        WallTabButton = transform.Find("粘粘...滋滋...").Find("보상 :\n1분 이내 : 클릭당 골드 x 150\n2분 이내 : 클릭당 골드 x 100\n3분 이내 : 클릭당 골드 x 70\n4분 이내 : 클릭당 골드 x 50\n4분 이상 : 클릭당 골드 x 30\n\n#최고 기록을 갱신하면 보상 x2").GetComponent<Button>();
        BonusTabButton = transform.Find("image").Find("30분 카레").GetComponent<Button>();

        ItemListPanel = transform.Find("btn_intro").Find("freeDonate").gameObject;
        WallListPanel = transform.Find("서울").Find("f2").gameObject;
        ChoicePanel = transform.Find("オーストリア").Find("Staffs look depressed.").gameObject;

        ContentScroll = transform.Find("Receiving money collected\nby the people").GetComponent<ScrollRect>();

        // The background always takes town sprite index 1.
        BackgroundImage.sprite = CartoonMgr.Instance.townSpriteArr[1];

        // Item i sits on child i + 1, so i = 1 fills child 2. The loop starts at 0, so child 1
        // holds item 0.
        for (int i = 0; i < DataMgr.Instance.town.houseData.buffCount; i++)
            ItemListPanel.transform.GetChild(i + 1).GetComponent<BeggarItem>().SetButton(i);
        // Wall child i takes wallSpriteArr[i] and the location name at column i, so the panel and
        // both arrays need at least totalWall entries.
        for (int i = 0; i < DataMgr.Instance.town.houseData.totalWall; i++)
        {
            WallListPanel.transform.GetChild(i).Find("Point : ").GetComponent<Image>().sprite = wallSpriteArr[i];
            WallListPanel.transform.GetChild(i).Find("(*´ー｀*)").GetComponent<Text>().text = SceneLocationData.LocationNames[Localization.CurrentLanguageIndex, i];
        }
        // A value of -1 means no wall has been chosen, so the first wall is shown and selected; an
        // existing choice is kept.
        if (selectedWallIndex == -1)
        {
            WallListPanel.transform.GetChild(0).gameObject.SetActive(true);
            SetWallIndex(0);
        }

        // The stat list is the view shown when setup ends.
        ShowStatList();
    }

    private void ShowWallList()
    {
        CardPanel.SetActive(false);
        ItemListPanel.SetActive(false);
        WallListPanel.SetActive(true);
        ChoicePanel.SetActive(false);

        BuffTabButton.image.color = GameConstants.PaleYellow;
        ItemTabButton.image.color = GameConstants.PaleYellow;
        // Amber marks the active tab and pale yellow marks the other three, in both tab methods.
        WallTabButton.image.color = GameConstants.AmberColor;
        BonusTabButton.image.color = GameConstants.PaleYellow;

        // With no content, dragging the scroll view moves nothing while the wall list is up.
        ContentScroll.content = null;

        StatusText.text = CollectionStatusTexts.ReinforceBossBeggarHint[Localization.CurrentLanguageIndex];

        base.ShowWallList();
    }

    public void OnSelectedTown()
    {
        // A reset needs at least one nonzero counter and more than 1 mana; with mana 2, one is
        // spent.
        if ((int)DataMgr.Instance.town.houseData.tabBuffPoint != 0 || (int)DataMgr.Instance.town.houseData.secondsBuffPoint != 0 || (int)DataMgr.Instance.town.houseData.rewardBuffPoint != 0)
        {
            if ((int)DataMgr.Instance.mana > 1)
            {
                DataMgr.Instance.SubtractMana(1);
                // Remaining points are rebuilt from the building level, not from the cleared
                // counters. For example, level 4 gives 105.
                DataMgr.Instance.town.houseData.remainingPoint = 101 + DataMgr.Instance.town.houseData.GetBuildingLevel();
                DataMgr.Instance.town.houseData.tabBuffPoint = 0;
                DataMgr.Instance.town.houseData.secondsBuffPoint = 0;
                DataMgr.Instance.town.houseData.rewardBuffPoint = 0;
                // The counters are zeroed before the refresh and SetTotalBuff, so both see the
                // reset state.
                base.RefreshText();

                DataMgr.Instance.SetTotalBuff();
            }
            else
            {
                // With too little mana, only a notice appears and no data changes.
                UIManager.Instance.popup.ShowNoticePopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.NotEnoughManaMessages[Localization.CurrentLanguageIndex]);
            }
        }
        else
        {
            // When all counters are zero, no mana is spent.
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, CollectionStatusTexts.NoPointsToResetMessage[Localization.CurrentLanguageIndex]);
        }
    }

    private void ShowTownList()
    {
        // The item list is checked before its panels become visible.
        CheckItemList();

        CardPanel.SetActive(true);
        ItemListPanel.SetActive(true);
        WallListPanel.SetActive(false);
        ChoicePanel.SetActive(false);

        BuffTabButton.image.color = GameConstants.PaleYellow;
        ItemTabButton.image.color = GameConstants.AmberColor;
        WallTabButton.image.color = GameConstants.PaleYellow;
        BonusTabButton.image.color = GameConstants.PaleYellow;

        // Scrolling now moves the item list.
        ContentScroll.content = ItemListPanel.GetComponent<RectTransform>();
        // For example, owning 3 of a limit of 10 shows the label, 3, the limit suffix, 10, then
        // the points suffix.
        StatusText.text = CollectionStatusTexts.OwnedItemCountLabel[Localization.CurrentLanguageIndex] +

        DataMgr.Instance.town.houseData.GetOwnedItemCount() + CollectionStatusTexts.ItemCountLimitSuffix[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.houseData.GetItemCountLimit() + CollectionStatusTexts.PointsSuffix[Localization.CurrentLanguageIndex];

        base.CheckStatList();
    }
}
