/*
 * Drives the main game screen by switching between one panel per UnlockCategory. InitSceneMain
 * finds the panels, main buttons and child components by hierarchy position and name. SetButton
 * then wires each main button to ChangeMenu. ChangeMenu hides every panel, applies that category's
 * screen state, title bar, input blocking, scrolling and quick item visibility, then shows the
 * panel whose index equals the category value. Each time the screen is enabled it returns to the
 * main menu and shows either the intro cartoon, on first run, or an offline-earnings popup that
 * credits cash.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneMain : MonoBehaviour
{
	/// <summary>
	/// Number of UnlockCategory names, set in InitSceneMain; it bounds the loops over menuArr, and
	/// btn_mainArr gets one fewer slot.
	/// </summary>
	public int menuLength;

	public Transform menuParent;

	/// <summary>
	/// Indexed by the UnlockCategory integer value and filled from menuParent's children in order,
	/// so child order must match enum order.
	/// </summary>
	public BaseUI[] menuArr;

	/// <summary>
	/// Taken from the children of the panel at index 11; the button at index i opens the category
	/// with value i.
	/// </summary>
	public Button[] btn_mainArr;

	public Button btn_goMain;

	public SceneMain_QuickItem quickItem;

	[SerializeField]
	private SceneMain_Ssah m_scenemain_ssah;

	/// <summary>
	/// SetBuffActive toggles this transform's children by index.
	/// </summary>
	private Transform buffBarParent;

	public ScrollRect menuScroll;

	public Image image_townIcon;

	private Image image_titleBar;

	public Text txt_remainTime;

	public UnlockCategory currentMenu;

	public Sprite manaSprite;

	public Sprite cashSprite;

	public Sprite goldmanaSprite;

	public Sprite[] albaIconArr;

	public Sprite wealthIcon;

	public Sprite danceSprite;

	public CharacterDialog characterDialog;

	public Fever fever;

	public Sprite[] buttonSpriteArr;

	public bool onSkill;

	public bool onItem;

	public bool onBoostCashPerTab;

	public bool onBoostCashPerSeconds;

	public bool onBigBoostCashPerTab;

	public bool onBigBoostCashPerSeconds;

	public Kids kids;

	private void OnEnable()
	{
		ChangeMenu(UnlockCategory.main);
		SetText();
		if (fever != null)
		{
			fever.StartCheckFever();
		}
		// On first enable the flag is set and the intro cartoon shown, and the early return skips
		// the offline-earnings popup and SetDance on that pass.
		if (!DataMgr.Instance.main.IntroActive)
		{
			DataMgr.Instance.main.IntroActive = true;
			CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.intro, 0);
			return;
		}
		// The popup text is built before AddCash, so it shows the cash held before crediting: cash
		// 1000 and CashByRemainTime 250 display 1000, 250 and 1250, and then cash becomes 1250.
		if (DataMgr.Instance.option.GetRemainValue() > 60.0)
		{
			UIManager.Instance.popup.ShowRemainTimePopup(MainMessages.MoneyHeldLabels[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash((double)DataMgr.Instance.cash) + MainMessages.OfflineEarningsHeaders[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.CashByRemainTime()) + MainMessages.CurrentMoneyLabels[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash((double)DataMgr.Instance.cash + DataMgr.Instance.CashByRemainTime()));
			DataMgr.Instance.AddCash(DataMgr.Instance.CashByRemainTime());
		}
		DataMgr.Instance.main.Lottery.SetDance();
	}

	private void OnDisable()
	{
	}

	public void ChangeMenu(UnlockCategory menuType)
	{
		// Every panel is hidden first so that only the one activated at the end of this method is
		// left active.
		for (int i = 0; i < menuArr.Length; i++)
		{
			menuArr[i].gameObject.SetActive(value: false);
		}
		switch (menuType)
		{
		case UnlockCategory.main:
			SetChangeMenu(menuType, ScreenId2.main, titleBarActive: false, blockInput: false);
			SetActiveScroll(menuType, activeScroll: false);
			UIManager.Instance.bottomBar.SetActiveQuestText();
			quickItem.ShowQuickItem(true);
			break;
		// These list menus get the title bar, and their own panel becomes the scroll content.
		case UnlockCategory.beggar:
		case UnlockCategory.alba:
		case UnlockCategory.item:
			SetChangeMenu(menuType, ScreenId2.main_menu, titleBarActive: true, blockInput: false);
			SetActiveScroll(menuType, activeScroll: true);
			quickItem.ShowQuickItem(true);
			break;
		// These menus block input, hide the quick item and turn scrolling and masking off.
		case UnlockCategory.wealth:
		case UnlockCategory.company:
		case UnlockCategory.country:
		case UnlockCategory.canPower:
		case UnlockCategory.doll:
		case UnlockCategory.danceskin:
			SetChangeMenu(menuType, ScreenId2.main_menu, titleBarActive: false, blockInput: true);
			SetActiveScroll(menuType, activeScroll: false);
			quickItem.ShowQuickItem(false);
			break;
		// Multi skips SetActiveScroll, so the mask and the scroll keep whatever state the previous
		// menu left.
		case UnlockCategory.multi:
			SetChangeMenu(menuType, ScreenId2.main_menu, titleBarActive: false, blockInput: true);
			quickItem.ShowQuickItem(false);
			break;
		// Town deactivates this whole object and the bottom bar and enables the town scene. The
		// last line of the method still activates the town panel, though under an inactive parent.
		case UnlockCategory.town:
			SetChangeMenu(menuType, ScreenId2.main_menu, titleBarActive: false, blockInput: true);
			base.gameObject.SetActive(value: false);
			UIManager.Instance.bottomBar.gameObject.SetActive(value: false);
			UIManager.Instance.sceneTown.gameObject.SetActive(value: true);
			quickItem.ShowQuickItem(false);
			break;
		}
		// The category value is used directly as the panel index, so a category without a case
		// above still gets its panel shown but keeps the previous screen state.
		menuArr[(int)menuType].gameObject.SetActive(value: true);
	}

	public void Init()
	{
		// InitSceneMain runs first because SetButton and SetText index the arrays it fills.
		InitSceneMain();
		SetButton();
		SetText();
		CheckSsahSingleRetryTime();
	}

	private void CheckSsahSingleRetryTime()
	{
		// When PlayLock is set, the single-play cooldown display is restarted.
		if ((bool)DataMgr.Instance.Ssah.PlayLock)
		{
			m_scenemain_ssah.SetSsahSingleCooldownTime();
		}
	}

	private void SetChangeMenu(UnlockCategory menuType, ScreenId2 screenId, bool titleBarActive, bool blockInput)
	{
		UIManager.Instance.ChangeMenuState(screenId);
		currentMenu = menuType;
		SetActiveTitleBar(titleBarActive, menuType);
		InputMgr.Instance.blockInput = blockInput;
	}

	public void SetButton()
	{
		SetButtonSceneMain();
		// Each call adds another listener to every button, so a second call makes one click run
		// ChangeMenu twice.
		for (int i = 0; i < menuLength; i++)
		{
			menuArr[i].SetButton();
		}
		quickItem.SetButton();
	}

	public void SetButtonSceneMain()
	{
		for (int i = 0; i < btn_mainArr.Length; i++)
		{
			// The loop variable is copied so that each closure keeps its own index; capturing i
			// would give every button the final value of i.
			int _i = i;
			btn_mainArr[_i].onClick.AddListener(delegate
			{
				// While onItem is set, the button at index 6 shows a popup with the town icon
				// instead of switching menus.
				if (_i == 6 && onItem)
				{
					UIManager.Instance.popup.ShowDefaultPopup(image_townIcon.sprite, MainMessages.ItemOrSkillInUseMessages[Localization.CurrentLanguageIndex]);
				}
				else
				{
					ChangeMenu((UnlockCategory)_i);
				}
			});
		}
		btn_goMain.onClick.AddListener(delegate
		{
			ChangeMenu(UnlockCategory.main);
		});
	}

	public void SetText()
	{
		for (int i = 0; i < menuLength; i++)
		{
			menuArr[i].SetText();
		}
		quickItem.SetText();
	}

	private void SetActiveCanPower()
	{
		// The lock overlay on button 7 stays shown while the character level is below 500.
		if ((int)DataMgr.Instance.main.Progress.Character.level < 500)
		{
			((Component)((Component)btn_mainArr[7]).transform.Find("btn_lock")).gameObject.SetActive(value: true);
		}
		else
		{
			((Component)((Component)btn_mainArr[7]).transform.Find("btn_lock")).gameObject.SetActive(value: false);
		}
	}

	public void SetBuffActive(int index, bool active)
	{
		// The index must be within the child count of buffBarParent.
		buffBarParent.GetChild(index).gameObject.SetActive(active);
	}

	private void SetActiveTitleBar(bool active, UnlockCategory menuType)
	{
		((Component)btn_goMain).gameObject.SetActive(active);
		((Component)image_titleBar).gameObject.SetActive(active);
		// The title text is chosen per category, and the icon is copied from the matching main
		// button's Image; danceskin sets only the text and keeps the previous icon.
		switch (menuType)
		{
		case UnlockCategory.beggar:
			((Component)((Component)image_titleBar).transform.Find("txt_title")).GetComponent<Text>().text = UpgradeMenuLabels.BossBeggarTitles[Localization.CurrentLanguageIndex];
			((Component)((Component)image_titleBar).transform.Find("image_icon")).GetComponent<Image>().sprite = ((Component)((Component)menuArr[11].transform.Find("btn_main_Beggar")).transform.Find("Image")).GetComponent<Image>().sprite;
			break;
		case UnlockCategory.alba:
			((Component)((Component)image_titleBar).transform.Find("txt_title")).GetComponent<Text>().text = UpgradeMenuLabels.PartTimerHireLabels[Localization.CurrentLanguageIndex];
			((Component)((Component)image_titleBar).transform.Find("image_icon")).GetComponent<Image>().sprite = ((Component)((Component)menuArr[11].transform.Find("btn_main_Alba")).transform.Find("Image")).GetComponent<Image>().sprite;
			break;
		case UnlockCategory.item:
			((Component)((Component)image_titleBar).transform.Find("txt_title")).GetComponent<Text>().text = UpgradeMenuLabels.PotionShopTitles[Localization.CurrentLanguageIndex];
			((Component)((Component)image_titleBar).transform.Find("image_icon")).GetComponent<Image>().sprite = ((Component)((Component)menuArr[11].transform.Find("btn_main_Item")).transform.Find("Image")).GetComponent<Image>().sprite;
			break;
		case UnlockCategory.canPower:
			((Component)((Component)image_titleBar).transform.Find("txt_title")).GetComponent<Text>().text = UpgradeMenuLabels.CanPowerTitles[Localization.CurrentLanguageIndex];
			((Component)((Component)image_titleBar).transform.Find("image_icon")).GetComponent<Image>().sprite = ((Component)((Component)menuArr[11].transform.Find("btn_main_CanPower")).transform.Find("Image")).GetComponent<Image>().sprite;
			break;
		case UnlockCategory.danceskin:
			((Component)((Component)image_titleBar).transform.Find("txt_title")).GetComponent<Text>().text = UpgradeMenuLabels.DanceSkinTitles[Localization.CurrentLanguageIndex];
			break;
		}
	}

	/// <summary>
	/// The RectMask2D and the ScrollRect are switched together, and the content is reassigned only
	/// when scrolling is turned on.
	/// </summary>
	private void SetActiveScroll(UnlockCategory menuType, bool activeScroll)
	{
		((Behaviour)((Component)menuParent).GetComponent<RectMask2D>()).enabled = activeScroll;
		((Behaviour)menuScroll).enabled = activeScroll;
		if (activeScroll)
		{
			menuScroll.content = ((Component)menuArr[(int)menuType]).GetComponent<RectTransform>();
		}
	}

	private void InitSceneMain()
	{
		menuParent = base.transform.Find("menuParent");
		// With an enum of 13 names, for example, there are 13 panels read from the first 13
		// children of menuParent and 12 main buttons.
		menuLength = System.Enum.GetNames(typeof(UnlockCategory)).Length;
		menuArr = new BaseUI[menuLength];
		for (int i = 0; i < menuLength; i++)
		{
			menuArr[i] = ((Component)menuParent.GetChild(i)).GetComponent<BaseUI>();
			menuArr[i].Init();
		}
		btn_mainArr = new Button[menuLength - 1];
		for (int j = 0; j < btn_mainArr.Length; j++)
		{
			btn_mainArr[j] = ((Component)menuArr[11].transform.GetChild(j)).GetComponent<Button>();
		}
		quickItem = ((Component)base.transform.Find("quickItem")).GetComponent<SceneMain_QuickItem>();
		quickItem.Init();
		buffBarParent = base.transform.Find("gameScreenParent").Find("buffBarParent");
		menuScroll = GetComponentInChildren<ScrollRect>();
		// This sprite is the one ShowDefaultPopup uses when the button at index 6 is blocked.
		image_townIcon = ((Component)((Component)btn_mainArr[6]).transform.Find("image_townIcon")).GetComponent<Image>();
		image_titleBar = ((Component)((Component)menuParent).transform.Find("image_titleBar")).GetComponent<Image>();
		characterDialog = ((Component)base.transform.Find("gameScreenParent").Find("characterDialog")).GetComponent<CharacterDialog>();
		characterDialog.Init();
		fever = ((Component)base.transform.Find("gameScreenParent").Find("feverParent")).GetComponent<Fever>();
		fever.Init();
		kids = ((Component)base.transform.Find("gameScreenParent").Find("kids")).GetComponent<Kids>();
		kids.Init();
		// The remaining-time label sits under the main panel's town button and starts hidden.
		txt_remainTime = ((Component)((Component)menuParent.Find("main")).transform.Find("btn_main_Town").Find("txt_remainTime")).GetComponent<Text>();
		((Component)txt_remainTime).gameObject.SetActive(value: false);
	}
}
