/*
 * Drives the town scene's menu panels. ChangeMenu hides every panel, then shows the panel for the
 * chosen location, or the sleep panel if the town is sleeping and the target is not main. Entering
 * most locations also advances town time, marks the location's button done, refreshes the labels
 * and saves. SetButton wires the main buttons through per-slot handler objects. Location indexes
 * line up with menuArr, but btn_mainArr and the town's lock and done flags are offset by 3.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SceneTown : MonoBehaviour
{
    private void Start()
    {
        LocalizationText();
    }

    private void LocalizationText()
    {
        // Both label tables are indexed by the current language index, so each needs an entry for
        // every supported language.
        txt_title.text = SleepPromptText.VillageNames[Localization.CurrentLanguageIndex];
        txt_nextDay.text = SleepPromptText.SleepOneManaDescription[Localization.CurrentLanguageIndex];
    }

    // 메뉴 버튼 ======================================= 

    private void OnEnable()
    {
        // Main is exempt from the sleep redirect in ChangeMenu, so enabling the scene always lands
        // on the main panel before CheckSleep runs.
        ChangeMenu(TownLocation.main);

        if (SceneTown_Sky.Instance != null)
            SceneTown_Sky.Instance.ChangeSound();

        CheckSleep();

        SetText();
    }




    public void SetText()
    {
        // The red color tag only renders if the label has rich text enabled.
        txt_townTotalDay.text = "" + DataMgr.Instance.town.TownTotalDay + TimeLabels.DayLabels[Localization.CurrentLanguageIndex] + "<color=red>" + NumberTextFormatter.SetTownCurrentDay((int)DataMgr.Instance.town.TownCurrentDay) + "</color> " + NumberTextFormatter.SetTownCurrentTime((int)DataMgr.Instance.town.TownCurrentTime);
        txt_townCurrentDay.text = NumberTextFormatter.SetTownCurrentDay((int)DataMgr.Instance.town.TownCurrentDay);
        txt_townCurrentTime.text = NumberTextFormatter.SetTownCurrentTime((int)DataMgr.Instance.town.TownCurrentTime);

        txt_mana.text = DataMgr.Instance.mana + UnitSuffixes.SpacedUnitCounterSuffixes[Localization.CurrentLanguageIndex];
        txt_goldMana.text = DataMgr.Instance.goldmana + UnitSuffixes.SpacedUnitCounterSuffixes[Localization.CurrentLanguageIndex];

        menuSleep.GetComponent<BaseUI>().SetText();
        // Only the first menuLength panels are refreshed, while SetAtiveFalseAllMenu walks the
        // whole menuArr.
        for (int i = 0; i < menuLength; i++)
        {
            menuArr[i].GetComponent<BaseUI>().SetText();
        }
    }

    public void SetButton()
    {
        menuSleep.GetComponent<BaseUI>().SetButton();
        for (int i = 0; i < menuLength; i++)
        {
            menuArr[i].GetComponent<BaseUI>().SetButton();
        }

        // Buttons 0 to 2 are skipped. With 10 buttons, seven handlers are made for buttons 3 to 9,
        // with MenuIndex 0 to 6. Each handler is a separate object, so each keeps its own index
        // rather than sharing the loop variable.
        for (int i = 0; i < btn_mainArr.Length - 3; i++)
        {
            TownMenuHandler handler = new TownMenuHandler();
            handler.Owner = this;
            handler.MenuIndex = i;
            btn_mainArr[handler.MenuIndex + 3].onClick.AddListener(handler.OnAquariumSlot3Click);
        }

        btn_goSceneMain.onClick.AddListener(ExitToMainScene);
        btn_goBack.onClick.AddListener(ExitToMain);
        btn_nextDay.onClick.AddListener(OnNextDayClicked);
    }

    public void SetAtiveFalseAllMenu()
    {
        for (int i = 0; i < menuArr.Length; i++)
        {
            menuArr[i].SetActive(false);
        }

        // Slots 6, 13 and 7 must hold these exact components, since GetComponent is called on them
        // directly.
        if (InputMgr.Instance.isMiniGame)
        {
            menuArr[6].GetComponent<SceneTown_PcCafe>().StopAllGame();
            menuArr[13].GetComponent<SceneTown_MartialGym>().StopAllGame();
            menuArr[7].GetComponent<SceneTown_Park>().StopAllGame();
        }
        menuSleep.SetActive(false);
    }

    public void ChangeMenu(TownLocation state)
    {
        SetAtiveFalseAllMenu();



        // Redirects to the sleep panel and returns early, so no time is added, nothing is marked
        // done and no save happens.
        if (DataMgr.Instance.town.TownMenu.IsSleeping == true && state != TownLocation.main)
        {
            menuSleep.SetActive(true);
            btn_goSceneMain.gameObject.SetActive(true);
            UIManager.Instance.ChangeMenuState(ScreenId2.sleep);
            return;
        }
        // The enum value doubles as the menuArr index, so enum order and array order must match.
        menuArr[(int)state].SetActive(true);



        // House and donate only swap panels. Mall and every other non-main location also advance
        // time and mark the menu done, and the default branch additionally fires the entry event.
        switch (state)
        {
            case TownLocation.main:
                SetChangeMenu(state, ScreenId2.town, false, true, false);
                
                break;
            case TownLocation.house:
                SetChangeMenu(state, ScreenId2.town_menu, true, false, true);
                break;
            case TownLocation.donate:
                SetChangeMenu(state, ScreenId2.town_menu, true, true, true);
                break;
            case TownLocation.mall:
                SetChangeMenu(state, ScreenId2.town_menu, true, true, true);
                AddTownTime();
                SetActiveMenuDone((int)state);
                break;
            default:
                SetChangeMenu(state, ScreenId2.town_menu, true, false, true);
                AddTownTime();
                SetActiveMenuDone((int)state);
                ShowTownEnterEvent(state);
                break;
        }

        if (SceneTown_Sky.Instance != null)
        {
            // The sound is only changed while the town scene object is active.
            if (UIManager.Instance.sceneTown.gameObject.activeSelf == true)
                SceneTown_Sky.Instance.ChangeSound();
        }

        SetText();
        // Saves after every completed switch, so the time added and the done flags persist.
        DataMgr.Instance.Save();

    }

    public void UnLock(int index)
    {
        // Index 0 clears IsMenuLocked[3] and restyles btn_mainArr[3], but takes its icon from
        // spriteArr[0], which is not offset.
        DataMgr.Instance.town.IsMenuLocked[index + 3] = false;
        btn_mainArr[index + 3].transform.Find("image_icon").GetComponent<Image>().sprite = spriteArr[index];
        btn_mainArr[index + 3].GetComponent<Image>().color = GameConstants.PaleYellow;
        UIManager.Instance.popup.ShowPopupUnLockMenu(index);
    }

    public void SetLock(int index)
    {
    }

    void ExitToMain()
    {
        CheckSleep();
        // Resets the tracked menu before switching, so main is recorded as the current location.
        currentEnterMenu = TownLocation.main;
        ChangeMenu(TownLocation.main);
        CartoonMgr.Instance.CloseCartoon();
    }
    void ExitToMainScene()
    {
        CheckSleep();
        GoSceneMain();
        CartoonMgr.Instance.CloseCartoon();
    }

    /// <summary>
    /// 메뉴버튼 완료후 처리
    /// </summary>
    /// <param name="townMenu">타운설비씬 순서</param>
    public void SetActiveMenuDone(int townMenu)
    {
        // Both offsets are +3 here, so townMenu 2 darkens btn_mainArr[5] and sets IsMenuDone[5].
        // The handlers' done checks read this flag; the gray color alone does not block a tap.
        btn_mainArr[townMenu + 3].GetComponent<Image>().color = GameConstants.DarkGray;
        DataMgr.Instance.town.IsMenuDone[townMenu + 3] = true;
    }
}
