using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using SO;

public partial class SceneTown : MonoBehaviour
{
    public int menuLength;
    public GameObject[] menuArr;

    public TownLocation currentEnterMenu;

    public GameObject menuTitleBar;
    public UnityEngine.UI.Text txt_townTotalDay, txt_townCurrentDay, txt_townCurrentTime, txt_mana, txt_goldMana, txt_menuTitle;
    public Button[] btn_mainArr;
    public Button btn_goSceneMain, btn_goBack;
    public Image image_titleBarIcon;



    public Button btn_nextDay;
    [SerializeField] GameObject menuSleep;
    [SerializeField] Text txt_title, txt_nextDay;

    public Sprite[] spriteArr, townTitleBarIcon;
    public Sprite menuLockSprite, menuDoneSprite, farmLockSprite;
    public Sprite angelSprite;
    public Sprite[] donateDefault, donateFood;
    public const int ADD_TIME_VALUE = 2;  //일 마치면 2시간 증가

    const int RandomRollMax = 100;

    public ScrollRect menuScroll;

    public Sprite[] plantsSpriteArr;

    /// <summary>
    /// InitSceneTown runs first so menuArr and btn_mainArr exist before the later calls. CheckSleep
    /// runs last and calls SetText again itself.
    /// </summary>
    public void Init()
    {
        InitSceneTown();
        SetText();
        SetButton();
        CheckSleep();

    }

    /// <summary>
    /// Any time above 20 opens the sleep screen: 22 calls SetSleep, while 20 only clears the
    /// sleeping title icon. The text is refreshed in both cases.
    /// </summary>
    public void CheckSleep()
    {
        if (DataMgr.Instance.town.TownCurrentTime > 20)
        {
            menuSleep.GetComponent<SceneTown_Sleep>().SetSleep();
        }
        else
        {
            UIManager.Instance.ChangeTitleIconSetSleep(false);
        }
        SetText();
    }
    public void InitSceneTown()
    {
        // menuArr has one slot per TownLocation name, so (int)location indexes it directly.
        menuLength = System.Enum.GetNames(typeof(TownLocation)).Length;
        menuArr = new GameObject[menuLength];
        for (int i = 0; i < menuLength; i++)
        {
            // Child order under menuParent must match the TownLocation order.
            menuArr[i] = transform.Find("menuParent").GetChild(i).gameObject;

            // The last entry keeps its name, so MenuNames needs at least menuLength - 1 entries.
            if (i != (menuLength - 1))
            {
                menuArr[i].name = MenuTitles.MenuNames[i];
            }
        }

        menuSleep.GetComponent<BaseUI>().Init();
        // The array is sized by MenuCount, but only indices from 3 upward are filled. Each comes
        // from the child with the same index under menuArr[20].
        btn_mainArr = new Button[DataMgr.Instance.town.MenuCount];
        for (int i = 3; i < btn_mainArr.Length; i++)
        {
            btn_mainArr[i] = menuArr[20].transform.GetChild(i).GetComponent<Button>();

            // Index 4 gets a sprite for the current language: donateDefault when Shop.BuyFood is
            // set, donateFood otherwise.
            if (i == 4)
            {
                if (DataMgr.Instance.town.Shop.BuyFood)
                {
                    btn_mainArr[i].GetComponent<Image>().sprite = donateDefault[Localization.CurrentLanguageIndex];
                }
                else
                {
                    btn_mainArr[i].GetComponent<Image>().sprite = donateFood[Localization.CurrentLanguageIndex];
                }
            }
        }
        image_titleBarIcon = transform.Find("titleBar").Find("image_titleBarIcon").GetComponent<Image>();
        menuScroll = GetComponentInChildren<ScrollRect>();

        currentEnterMenu = TownLocation.main;

        for (int i = 0; i < menuLength; i++)
        {
            menuArr[i].GetComponent<BaseUI>().Init();
        }

        // Finished menus turn dark gray and the rest white. The loop covers indices 4 through
        // menuLength + 1, so btn_mainArr and IsMenuDone need at least menuLength + 2 entries.
        for (int i = 4; i < menuLength + 2; i++)
        {
            if (DataMgr.Instance.town.IsMenuDone[i])
            {
                btn_mainArr[i].GetComponent<Image>().color = GameConstants.DarkGray;
            }
            else
            {
                btn_mainArr[i].GetComponent<Image>().color = GameConstants.PureWhite;
            }
        }
    }

    public void ShowTownEnterEvent(TownLocation location)
    {
        int randomValue = UnityEngine.Random.Range(0, RandomRollMax);  //0~99

        // Rolls 0 to 49 play a town cartoon, so about half of all entries do.
        if (randomValue < 50)
        {
            //이벤트 발생 Random.Range 로 컷신 랜덤하게 불러오기
            randomValue = UnityEngine.Random.Range(0, CartoonMgr.Instance.cartoonDataFileArr[(int)location + 2 - 2].cartoonList.Count);
            // The +2 and -2 cancel, so (int)location picks both the cartoon file and the event
            // type. randomValue is rolled again as an index into that file's list.
            CartoonMgr.Instance.townCartoon.ShowCartoon((TownEventType)(2 + (int)location - 2), randomValue);
        }
        else
        {
            // The other half skip the event and open the menu at once.
            CartoonMgr.Instance.townCartoon.CallTownShowMenu();
        }
    }

    public void AddTownTime()
    {
        // For example, 18 becomes 20. No sleep check is made here.
        DataMgr.Instance.town.TownCurrentTime += ADD_TIME_VALUE;
        SetText();
    }

    public void ResetAllMenuDone()
    {
        // The button color and the IsMenuDone flag are reset together over the same index range so
        // they stay in step.
        for (int i = 4; i < menuLength + 2; i++)
        {
            btn_mainArr[i].GetComponent<Image>().color = GameConstants.PureWhite;
            DataMgr.Instance.town.IsMenuDone[i] = false;
        }
    }

    /// <summary>
    /// The title bar and the main buttons are shown inversely. Scroll content is replaced only when
    /// scrolling is enabled, and vertical false allows horizontal scrolling only.
    /// </summary>
    void SetChangeMenu(TownLocation location, ScreenId2 screen, bool showTitle, bool scrollEnabled, bool vertical = true)
    {
        UIManager.Instance.ChangeMenuState(screen);
        menuTitleBar.SetActive(showTitle);
        if (showTitle)
        {
            txt_menuTitle.text = MenuTitles.Titles[Localization.CurrentLanguageIndex, (int)location];
        }
        btn_goSceneMain.gameObject.SetActive(!showTitle);
        btn_nextDay.gameObject.SetActive(!showTitle);
        menuScroll.enabled = scrollEnabled;
        if (scrollEnabled)
        {
            menuScroll.content = menuArr[(int)location].GetComponent<RectTransform>();
        }
        menuScroll.vertical = vertical;
        menuScroll.horizontal = !vertical;
    }

    public void GoSceneMain()
    {

        // PC cafe games are stopped before the town is hidden.
        if (currentEnterMenu == TownLocation.pcCafe)
        {
            menuArr[(int)currentEnterMenu].GetComponent<SceneTown_PcCafe>().StopAllGame();
        }
        if (UIManager.Instance.sceneMain.fever.isFever)
        {
            SoundMgr.Instance.PlayBg(ScreenId.fever);
        }
        else
        {
            SoundMgr.Instance.PlayBg(ScreenId.main);
        }

        gameObject.SetActive(false);

        UIManager.Instance.bottomBar.gameObject.SetActive(true);
        UIManager.Instance.sceneMain.gameObject.SetActive(true);
        // The animation index is the selected cloth index plus one, so index 0 plays animation 1.
        DataMgr.Instance.main.Progress.Character.ChangeAnim(DataMgr.Instance.town.MiniGame.SelectedClothIndex + 1);
    }

    void ResetDay()
    {
        // Unsubscribing first lets each confirmation run this once, so handlers added by later
        // popups don't stack.
        Popup.TouchYes -= ResetDay;
        // Sleeping costs one mana before the wake-up sequence runs.
        DataMgr.Instance.SubtractMana(1);
        if (menuSleep == null)
        {
            UnityAnalyticsIntegration.Instance.SendCustomEvent("menuSleep Null", "null", 0);
        }
        menuSleep.GetComponent<SceneTown_Sleep>().WakeUp();
    }
    void OnNextDayClicked()
    {
        // A time of exactly 8 counts as morning already and only shows a message.
        if (DataMgr.Instance.town.TownCurrentTime == 8)
        {
            UIManager.Instance.popup.ShowTextPopup(SleepPromptText.AlreadyMorningMessage[Localization.CurrentLanguageIndex]);
        }
        else if (DataMgr.Instance.mana > 0)
        {
            // The confirm text joins three localized strings. ResetDay is subscribed to TouchYes
            // so that pressing yes runs it.
            UIManager.Instance.popup.ShowUsePopup(SleepPromptText.ManaCostLabel[Localization.CurrentLanguageIndex] + SleepPromptText.ManaSleepButtonText[Localization.CurrentLanguageIndex]
            + SleepPromptText.NextMorningStartText[Localization.CurrentLanguageIndex]);
            Popup.TouchYes += ResetDay;
        }
        else
        {
            // With no mana, a default popup with the mana sprite is shown instead.
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.NotEnoughManaMessages[Localization.CurrentLanguageIndex]);
        }
    }
}
