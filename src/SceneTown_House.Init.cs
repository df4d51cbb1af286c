/*
 * Runs the town house screen. Init looks up the screen's panels, texts and buttons by child name
 * and fills language-specific item sprites. It then sets up the item list and the wall list and
 * opens the stat tab. SetButton attaches listeners to fields that Init assigns, so Init has to run
 * first. The wall selection lives in both selectedWallIndex and Cafe.WallFlags, where 0 means
 * hidden, 1 means shown and 2 means selected. Each tab shows one panel, hides the rest and points
 * the scroll rect at the panel it shows.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public partial class SceneTown_House : BaseUI 
{
	// ==========init==========
	public override void Init()
	{
		// Only slots 6 to 12 and 17 are set here, each from its own array indexed by the current
		// language.
		this.beggarItemSpriteArr[6] = this.beggarItem06[Localization.CurrentLanguageIndex];
		this.beggarItemSpriteArr[7] = this.beggarItem07[Localization.CurrentLanguageIndex];
		this.beggarItemSpriteArr[8] = this.beggarItem08[Localization.CurrentLanguageIndex];
		this.beggarItemSpriteArr[9] = this.beggarItem09[Localization.CurrentLanguageIndex];
		this.beggarItemSpriteArr[10] = this.beggarItem10[Localization.CurrentLanguageIndex];
		this.beggarItemSpriteArr[11] = this.beggarItem11[Localization.CurrentLanguageIndex];
		this.beggarItemSpriteArr[12] = this.beggarItem12[Localization.CurrentLanguageIndex];
		this.beggarItemSpriteArr[17] = this.beggarItem17[Localization.CurrentLanguageIndex];
		// Every lookup goes by child name, so a renamed child makes Find return null and the next
		// call on it throws.
		this.CardPanel = this.transform.Find("scroll_house").Find("beggarStatParent").gameObject;
		this.BackgroundImage = this.CardPanel.transform.Find("image_bg").GetComponent<Image>();
		this.GameScreenText = this.CardPanel.transform.Find("extraPoint").Find("Text").GetComponent<Text>();
		this.DescriptionText = this.CardPanel.transform.Find("extraPoint").Find("txt_info").GetComponent<Text>();
		this.FirstStatText = this.CardPanel.transform.Find("tabBuffPoint").Find("Text").GetComponent<Text>();
		this.BankCountText = this.CardPanel.transform.Find("secondsBuffPoint").Find("Text").GetComponent<Text>();
		this.RewardStatText = this.CardPanel.transform.Find("rewardBuffPoint").Find("Text").GetComponent<Text>();
		this.StatusText = this.transform.Find("housePanel").Find("txt_info").GetComponent<Text>();
		this.ActionButton = this.CardPanel.transform.Find("btn_resetPoint").GetComponent<Button>();
		this.BuffTabButton = this.transform.Find("housePanel").Find("btn_showStat").GetComponent<Button>();
		this.ItemTabButton = this.transform.Find("housePanel").Find("btn_showItem").GetComponent<Button>();
		this.WallTabButton = this.transform.Find("housePanel").Find("btn_showWall").GetComponent<Button>();
		this.BonusTabButton = this.transform.Find("housePanel").Find("btn_showCloth").GetComponent<Button>();
		this.ItemListPanel = this.transform.Find("scroll_house").Find("beggarItemParent").gameObject;
		this.WallListPanel = this.transform.Find("scroll_house").Find("wallParent").gameObject;
		this.ChoicePanel = this.transform.Find("scroll_house").Find("clothParent").gameObject;
		this.ContentScroll = this.transform.Find("scroll_house").GetComponent<ScrollRect>();

		this.BackgroundImage.sprite = CartoonMgr.Instance.townSpriteArr[0];

		// 걸인 아이템 
		for (int i = 0; i < DataMgr.Instance.town.Cafe.ItemCount; i++)
		{
			// Item i sits on child i + 1, so item 0 uses child 1 and child 0 is skipped.
			this.ItemListPanel.transform.GetChild(i + 1).GetComponent<BeggarItem>().Init(i);
		}

		// 벽지	
		for (int i = 0; i < DataMgr.Instance.town.Cafe.WallCount; i++)
		{
			// Wall i uses child i, sprite i and location name i, so each of these needs at least
			// WallCount entries.
			this.WallListPanel.transform.GetChild(i).Find("image_icon").GetComponent<Image>().sprite = this.wallSpriteArr[i];
			this.WallListPanel.transform.GetChild(i).Find("txt_name").GetComponent<Text>().text = SceneLocationData.LocationNames[Localization.CurrentLanguageIndex, i];

			// This scans all the flags again on each pass, shows every wall whose flag is not 0
			// and selects any wall flagged 2.
			this.CheckWallList();
		}

		//기본 벽지 
		if (this.selectedWallIndex == -1)
		{
			// An index still at -1 means no wall was flagged 2, so wall 0 is shown and selected by
			// default, which also sets its flag to 2.
			this.WallListPanel.transform.GetChild(0).gameObject.SetActive(true);
			SelectWall(0);
		}

		// The screen opens on the stat tab.
		this.ShowStatList();
	}
	// ==========init-End==========

	// ==========WallList==========
	private void SelectWall(int wallIndex)
	{
		// The previous selection loses its highlight and drops back to flag 1, so only one wall
		// keeps flag 2.
		if (this.selectedWallIndex >= 0)
		{
			this.WallListPanel.transform.GetChild(this.selectedWallIndex).Find("image_select").gameObject.SetActive(false);
			DataMgr.Instance.town.Cafe.WallFlags[this.selectedWallIndex] = 1;
		}
		this.WallListPanel.transform.GetChild(wallIndex).Find("image_select").gameObject.SetActive(true);
		DataMgr.Instance.town.Cafe.WallFlags[wallIndex] = 2;
		this.selectedWallIndex = wallIndex;
		// The chosen wall also becomes the background of the main scene's game screen.
		UIManager.Instance.sceneMain.transform.Find("gameScreenParent").Find("bg").GetComponent<Image>().sprite = this.wallSpriteArr[wallIndex];
	}
	// ==========WallList-End==========

	// ==========ClothList==========
	private void ShowClothList()
	{
		this.InitSelectCloth();
		this.CheckClothList();

		// Display
		this.CardPanel.SetActive(false);
		this.ItemListPanel.SetActive(false);
		this.WallListPanel.SetActive(false);
		this.ChoicePanel.SetActive(true);

		// Button
		this.BuffTabButton.image.color = GameConstants.PaleYellow;
		this.ItemTabButton.image.color = GameConstants.PaleYellow;
		this.WallTabButton.image.color = GameConstants.PaleYellow;
		this.BonusTabButton.image.color = GameConstants.AmberColor;

		// Info
		this.StatusText.text = CollectionStatusTexts.OwnedClothesCountLabel[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.MiniGame.UnlockedClothIds.Count + CollectionStatusTexts.ClothesCountLimitSuffix[Localization.CurrentLanguageIndex];

		// ScrollRect
		this.ContentScroll.content = this.ChoicePanel.GetComponent<RectTransform>();

		// SetText runs last, after the panel switch.
		this.SetText();
	}
	// ==========ClothList-End==========

	// ==========StatList==========
	private void HandleShowStat()
	{
		this.ShowStatList();
	}

	private void OnResetPointClicked()
	{
		this.ResetPoint();
	}

	// 포인트 추가하기
	public void AddTabBuffPoint()
	{
		// One extra point moves into the tab buff; at zero nothing changes. SetTotalBuff runs
		// after each move so the totals include the new point.
		if (DataMgr.Instance.town.Cafe.ExtraPoint > 0)
		{
			DataMgr.Instance.town.Cafe.ExtraPoint -= 1;
			DataMgr.Instance.town.Cafe.TabBuffPoint += 1;

			this.SetText();
			DataMgr.Instance.SetTotalBuff();
		}
	}
	// ==========StatList-End==========

	private void LocalizationText()
	{
		this.txt_PointReset.text = CollectionStatusTexts.ResetPointsButton[Localization.CurrentLanguageIndex];
		// The mana reset label always shows a count of 1 before the unit suffix.
		this.txt_PointResetWithMana.text = 1 + UnitSuffixes.SpacedUnitCounterSuffixes[Localization.CurrentLanguageIndex];
		this.txt_itemContentinfo.text = CollectionStatusTexts.ItemGuideText[Localization.CurrentLanguageIndex];
		this.txt_clothContentinfo.text = CollectionStatusTexts.ClothingGuideText[Localization.CurrentLanguageIndex];
		this.txt_btnshowstat.text = CollectionStatusTexts.ConditionTabLabel[Localization.CurrentLanguageIndex];
		this.txt_btnshowitem.text = CollectionStatusTexts.ItemTabLabel[Localization.CurrentLanguageIndex];
		this.txt_btnshowwall.text = CollectionStatusTexts.BackgroundTabLabel[Localization.CurrentLanguageIndex];
		this.txt_btnshowcloth.text = CollectionStatusTexts.WardrobeTabLabel[Localization.CurrentLanguageIndex];
		this.txt_characterName.text = CollectionStatusTexts.BossBeggarLabel[Localization.CurrentLanguageIndex];
		this.txt_dialog.text = CollectionStatusTexts.HomeSweetHomeText[Localization.CurrentLanguageIndex];
	}

	/// <summary>
	/// Each time the screen is enabled it goes back to the stat tab.
	/// </summary>
	private void OnEnable()
	{
		this.ShowStatList();
	}

    public override void SetButton()
    {
        // The three point-button groups are wired only when the first array is assigned.
        if (btn_tabBuffPointArray != null)
        {
            for (int i = 0; i < btn_tabBuffPointArray.Length; i++)
            {
                // Copying i into j gives each listener its own index; capturing i would give every
                // listener the loop's final value.
                int j = i;
                // PendingBuffTabIndex is set before AddBuffPoint runs: 0 for tab, 1 for seconds
                // and 2 for reward points.
                btn_tabBuffPointArray[j].onClick.AddListener(() => { PendingBuffTabIndex = 0; AddBuffPoint(j); });
            }

            for (int i = 0; i < btn_secondsBuffPointArray.Length; i++)
            {
                int j = i;
                btn_secondsBuffPointArray[j].onClick.AddListener(() => { PendingBuffTabIndex = 1; AddBuffPoint(j); });
            }

            for (int i = 0; i < btn_rewardBuffPointArray.Length; i++)
            {
                int j = i;
                btn_rewardBuffPointArray[j].onClick.AddListener(() => { PendingBuffTabIndex = 2; AddBuffPoint(j); });
            }
        }
        ActionButton.onClick.AddListener(OnResetPointClicked);
        BuffTabButton.onClick.AddListener(HandleShowStat);
        ItemTabButton.onClick.AddListener(OnItemListClicked);
        WallTabButton.onClick.AddListener(OnWallTabClicked);
        BonusTabButton.onClick.AddListener(OpenClothList);

        for (int i = 0; i < DataMgr.Instance.town.Cafe.WallCount; i++)
        {
            // Each wall button gets its own handler, which keeps this screen and that wall's
            // index.
            WallButtonHandler handler = new WallButtonHandler();
            handler.Owner = this;
            handler.WallIndex = i;
            WallListPanel.transform.GetChild(i).GetComponent<Button>().onClick.AddListener(handler.SelectWallFinal);
        }

        // This runs ClothCount + 1 times and cloth i sits on child i + 1, e.g. a count of 3
        // wires cloths 0..3 on children 1..4.
        for (int i = 0; i < DataMgr.Instance.town.MiniGame.ClothCount + 1; i++)
        {
            ClothButtonHandler handler = new ClothButtonHandler();
            handler.Owner = this;
            handler.ClothIndex = i;
            ChoicePanel.transform.GetChild(handler.ClothIndex + 1).GetComponent<Button>().onClick.AddListener(handler.SelectClothFinal);
        }
    }

    public void AddRewardBuffPoint()
    {
        // This works like AddTabBuffPoint, but the point goes to RewardBuffPoint.
        if ((int)DataMgr.Instance.town.Cafe.ExtraPoint > 0)
        {
            DataMgr.Instance.town.Cafe.ExtraPoint -= 1;
            DataMgr.Instance.town.Cafe.RewardBuffPoint += 1;
            SetText();
            DataMgr.Instance.SetTotalBuff();
        }
    }

    void CheckWallList()
    {
        // The count is rebuilt from zero on every call, so repeated calls never add up.
        activeWallCount = 0;
        for (int i = 0; i < DataMgr.Instance.town.Cafe.WallCount; i++)
        {
            if (DataMgr.Instance.town.Cafe.WallFlags[i] != 0)
            {
                activeWallCount++;
                // Walls flagged 0 are not hidden here, so a child that is already showing stays
                // visible.
                WallListPanel.transform.GetChild(i).gameObject.SetActive(true);

                if (DataMgr.Instance.town.Cafe.WallFlags[i] == 2)
                {
                    // SelectWall resets the wall selected before to flag 1, so if several walls
                    // are flagged 2 the last one wins.
                    SelectWall(i);
                }
            }
        }
    }

    void OpenClothList()
    {
        ShowClothList();
    }
}
