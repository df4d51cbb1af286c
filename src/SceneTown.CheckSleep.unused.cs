/*
 * Runs the town scene of a Unity game. It covers the sleep prompt and the one mana that sleeping
 * costs, the first menu chosen when the scene starts, the day, time, mana and gold mana labels,
 * and the title bar, buttons and scroll view for each entered menu. It also rolls a random
 * background cartoon. The nested TownMenuHandler has one entry routine per location button. Each
 * routine sets the owner's currentEnterMenu, refuses entry when that location's done flag is set,
 * sends home straight to ChangeMenu, and otherwise either charges a one-time cash donation, tests
 * an entry condition, or opens the enter-menu popup. State is read from and written to
 * DataMgr.Instance, and every text is picked by Localization.CurrentLanguageIndex.
 */
using System;
using UnityEngine;

using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class SceneTown : MonoBehaviour
{
    #region Core
    /// <summary>
    /// 수면하기 확인
    /// </summary>
    void CheckSleep()
    {
        // When the town minute equals 3, only the already-morning message appears. No mana check
        // is made and no yes/no prompt is offered.
        if (DataMgr.Instance.town.currentTownMinute == 3)
        {
            // Nothing else happens on this branch: no handler is attached and no mana is spent.
            UIManager.Instance.popup.ShowTextPopup(SleepPromptText.AlreadyMorningMessage[Localization.CurrentLanguageIndex]);
        }
        else if (DataMgr.Instance.mana > 0)
        {
            // This is reached with mana of 1 or more; with no mana it falls through to the
            // not-enough-mana popup.
            UIManager.Instance.popup.ShowYesNoPopup(SleepPromptText.ManaCostLabel[Localization.CurrentLanguageIndex] + SleepPromptText.ManaSleepButtonText[Localization.CurrentLanguageIndex] + SleepPromptText.NextMorningStartText[Localization.CurrentLanguageIndex]);
            // The day is not reset here. ResetDay is attached to Popup's static TouchYes event, so
            // it runs from the popup's yes action. No mana is taken in this method.
            Popup.TouchYes += ResetDay;
        }
        else
        {
            // Reached when mana is 0 or below. The refusal popup reuses the main scene's mana
            // sprite as its icon.
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.NotEnoughManaMessages[Localization.CurrentLanguageIndex]);
        }
    }

    /// <summary>
    /// 타운씬 초기화
    /// </summary>
    void StartTown()
    {
        // The no-argument ChangeMenu overload runs first. currentEnterMenu is then cleared to
        // none, so the following ChangeMenu(heal) starts with no location entered.
        ChangeMenu();
        currentEnterMenu = TownLocation.none;
        ChangeMenu(TownLocation.heal);

        // The cartoon event starts only after the heal menu has been selected.
        CartoonMgr.Instance.StartEvent();
    }

    /// <summary>
    /// 메뉴버튼 완료후 처리
    /// </summary>
    /// <param name="townMenu">타운설비씬 순서</param>
    public void SetActiveSubMenuDone(int townMenu)
    {
        // The button and the flag use different offsets here. For example, townMenu 1 darkens
        // btn_mainArr[7] but sets IsMenuDone[3].
        btn_mainArr[townMenu + 6].GetComponent<Image>().color = GameConstants.DarkGray;
        DataMgr.Instance.town.IsMenuDone[townMenu + 2] = true;
    }

    /// <summary>
    /// 메뉴 진입시 체크하는 함수
    /// </summary>
    /// <param name="currentMenu">현재 진입한 설비씬</param>
    /// <param name="menuNum">표시할 화면</param>
    /// <param name="showTitle">타이틀바 보이기</param>
    /// <param name="showScrollUI">스크롤바 보이기</param>
    /// <param name="vertical">false-스크롤바좌우</param>
    void Activate_townMenu(TownLocation currentMenu, ScreenId2 menuNum, bool showTitle, bool showScrollUI, bool vertical = true)
    {
        // m_active is fixed at true, so the two button checks below reduce to showTitle and
        // !showTitle.
        bool m_active = true;

        // UI 표시
        UIManager.Instance.SetActiveUI(menuNum);

        // 타이틀 바
        menuTitleBar.SetActive(showTitle);
        if (showTitle)
        {            
            // The title table is indexed by language first and by the TownLocation value second,
            // so its second dimension must cover every location passed here.
            txt_menuTitle.text = MenuTitles.townTitle[Localization.CurrentLanguageIndex, (int)currentMenu];
        }

        // With the title bar shown, the return-to-main button appears and the next-day button is
        // hidden. With the title bar hidden it is the reverse, so exactly one of the two buttons
        // is active.
        btn_goSceneMain.gameObject.SetActive(showTitle == m_active);
        btn_nextDay.gameObject.SetActive(showTitle == !m_active);
           
        // Enabling and disabling do not touch the content. When showScrollUI is false, the scroll
        // rect keeps whatever content it had and simply stops scrolling.
        menuScroll.enabled = showScrollUI;
        if (showScrollUI)
        {
            // The content is taken from menuArr at the location's enum value, so menuArr must be
            // ordered the same way as TownLocation.
            menuScroll.content = menuArr[(int)currentMenu].GetComponent<RectTransform>();
        }

        // Scrolling runs on one axis only: vertical true scrolls up and down, false scrolls left
        // and right.
        menuScroll.vertical = vertical;
        menuScroll.horizontal = !vertical;
    }

    /// <summary>
    /// 타운 UI 표시
    /// </summary>
    public void ShowTownUI()
    {
        // 누적일, 현재일, 현재시간 표시
        txt_townTotalDay.text = DataMgr.Instance.town.townTotalDay + TimeLabels.DayLabels[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetTownCurrentDay((int)DataMgr.Instance.town.currentTownDay)
            + NumberTextFormatter.SetTownCurrentTime((int)DataMgr.Instance.town.currentTownMinute);

        // 현재일 표시
        txt_townCurrentDay.text = NumberTextFormatter.SetTownCurrentDay((int)DataMgr.Instance.town.currentTownDay);

        // 현재시간 표시
        txt_townCurrentTime.text = NumberTextFormatter.SetTownCurrentTime((int)DataMgr.Instance.town.currentTownMinute);

        // 마나표시
        txt_mana.text = DataMgr.Instance.mana + UnitSuffixes.SpacedUnitCounterSuffixes[Localization.CurrentLanguageIndex];

        // 골드마나 표시
        txt_goldMana.text = DataMgr.Instance.goldmana + UnitSuffixes.SpacedUnitCounterSuffixes[Localization.CurrentLanguageIndex];

        // 잠자기표시
        menuSleep.GetComponent<BaseUI>().ShowUI();

        // 컨텐츠 표시
        for (int i = 1; i < menuLength; i++)
        {
            // The loop starts at 1, so menuArr[0] is not refreshed here. The sleep menu is
            // refreshed separately just above, and the upper bound is menuLength, not
            // menuArr.Length.
            menuArr[i].GetComponent<BaseUI>().ShowUI();
        }
    }

    /// <summary>
    /// 수면하기
    /// </summary>
    void CheckSleepCallback()
    {
        // 애니메이션처리
        Popup.SetAnimationCallback(PlaySleepAnimation);
        // Exactly one mana is taken, the same amount whose presence CheckSleep requires (mana
        // above 0) before it offers sleep.
        DataMgr.Instance.SubtractMana(1);
        if (menuSleep == null)
        {
            UnityAnalyticsIntegration.Instance.SendEvent("结账登录失败", "txt_info", 0);
        }
        menuSleep.GetComponent<SceneTown_Sleep>().SetMouseDisable();
    }

    /// <summary>
    /// 타운 배경 만화 표시
    /// </summary>
    /// <param name="currentMenu">현재 진입한 설비씬</param>
    public void ShowTownCartoon(TownLocation currentMenu)
    {
        // Random.Range with int arguments excludes its upper bound, so the roll lies in 0 to
        // RandomRollMax - 1. A roll below 50 shows a cartoon; any other roll hides the background
        // cartoon.
        int m_ownerIndex = UnityEngine.Random.Range(0, RandomRollMax);
        if (m_ownerIndex < 50)
        {
            // The + 8 - 8 cancels out, so the cartoon file is picked by the plain location index.
            // m_ownerIndex is reused to hold a cartoon index in 0 to Count - 1. For example, with
            // 4 entries in cartoonList it becomes one of 0, 1, 2 or 3.
            m_ownerIndex = UnityEngine.Random.Range(0, CartoonMgr.Instance.cartoonDataFileArr[(int)currentMenu + 8 - 8].cartoonList.Count);
            // 5 + x - 5 is just x, so the event type is the location's integer value cast to
            // TownEventType. Location and event enums must therefore line up.
            CartoonMgr.Instance.townCartoon.ShowCartoon((TownEventType)(5 + (int)currentMenu - 5), m_ownerIndex);
        }
        else
        {
            // Reached when the roll is 50 or more. Only the background cartoon is hidden; the town
            // cartoon is not given a new index.
            CartoonMgr.Instance.townCartoon.HideBGCartoon();
        }
    }

    #endregion

    #region 컨텐츠 이동 처리

    private sealed partial class TownMenuHandler
    {
        /// <summary>
        /// 점을 누르면 관련 해금 사항을 체크하고 해금 여부에 따라 메뉴 표시 설정
        /// </summary>
        internal void ChangeMenu_Lotto()
        {
            // currentEnterMenu is set before any check, so it changes even when entry is refused
            // below.
            Owner.currentEnterMenu = (TownLocation)MenuIndex;
            // This handler reads its done flag at MenuIndex + 5; for example, MenuIndex 2 checks
            // menuDoneArr[7]. When the flag is set, the no-visit popup appears and nothing further
            // runs.
            if (DataMgr.Instance.town.menuDoneArr[MenuIndex + 5])
            {
                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.NoVisitNeededMessages[Localization.CurrentLanguageIndex]);
                return;
            }
      
            // Home bypasses the enter popup and switches the menu directly.
            if (Owner.currentEnterMenu == TownLocation.home)
            {
                Owner.ChangeMenu(Owner.currentEnterMenu);
            }
            else
            {
                switch (Owner.currentEnterMenu)
                {
                    // Because currentEnterMenu is cast from MenuIndex, this case runs only when
                    // MenuIndex equals TownLocation.donate.
                    case TownLocation.donate:
                        {
                            // isDonated is a single flag under DataMgr.Instance.town.donation and
                            // is read by every handler in this class. Once any handler's donation
                            // sets it, each donation case opens the enter popup instead of
                            // charging.
                            if (!DataMgr.Instance.town.donation.isDonated)
                            {
                                // Cash of exactly 1023 passes and drops to 0 below. Cash of 1022
                                // shows the not-enough-money popup and leaves both cash and the
                                // flag unchanged.
                                if (DataMgr.Instance.cash >= 1023)
                                {
                                    DataMgr.Instance.town.donation.isDonated = true;
                                    DataMgr.Instance.cash -= 1023;

                                    // The flag and cash are updated before the cartoon and button
                                    // changes, so the later steps see the donated state.
                                    CartoonMgr.Instance.popupCartoon.HideCartoon(TownEventType.townLottoDonate, 0);
                                    // The donate button at btn_mainArr[MenuIndex + 8] is switched
                                    // to the localized default sprite for the current language.
                                    Owner.btn_mainArr[MenuIndex + 8].GetComponent<Image>().sprite = Owner.donateDefault[Localization.CurrentLanguageIndex];
                                }
                                else
                                {
                                    UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite, MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
                                }
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            break;
                        }
                    case TownLocation.discussion:
                        {
                            // Entry to this location depends on CheckComment1. When it returns
                            // false, the refusal popup uses the aquarium-fish-shortage text.
                            if (DataMgr.Instance.CheckComment1())
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.AquariumFishShortageMessages[Localization.CurrentLanguageIndex]);
                            }
                            break;
                        }

                    default:
                        {
                            // Any other non-home location opens the enter-menu popup without a
                            // further check.
                            UIManager.Instance.popup.ShowPopupEnterMenu();
                            break;
                        }
                }

            }       
        }

        /// <summary>
        /// 점을 누르면 관련 해금 사항을 체크하고 해금 여부에 따라 메뉴 표시 설정
        /// </summary>
        internal void ChangeMenu_Ocean()
        {
            Owner.currentEnterMenu = (TownLocation)MenuIndex;
            // This handler checks its done flag at MenuIndex + 2, a different offset from the
            // Lotto handler.
            if (DataMgr.Instance.town.menuDoneArr[MenuIndex + 2])
            {
                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.NoVisitNeededMessages[Localization.CurrentLanguageIndex]);
                return;
            }      

            if (Owner.currentEnterMenu == TownLocation.home)
            {
                Owner.ChangeMenu(Owner.currentEnterMenu);
            }
            else
            {
                switch (Owner.currentEnterMenu)
                {
                    // Runs only when MenuIndex equals TownLocation.house.
                    case TownLocation.house:
                        {
                            if (!DataMgr.Instance.town.donation.isDonated)
                            {
                                // The test is strictly greater than 1631, but 500 is subtracted.
                                // Cash of 1632 passes and leaves 1132; cash of 1631 is refused.
                                if (DataMgr.Instance.cash > 1631)
                                {
                                    DataMgr.Instance.town.donation.isDonated = true;
                                    DataMgr.Instance.cash -= 500;

                                    // Unlike the Lotto handler, this one shows a donation cartoon,
                                    // with index 1, instead of hiding one.
                                    CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.townOceanDonate, 1);
                                    // The button offset here is MenuIndex + 8.
                                    Owner.btn_mainArr[MenuIndex + 8].GetComponent<Image>().sprite = Owner.donateDefault[Localization.CurrentLanguageIndex];
                                }
                                else
                                {
                                    UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite, MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
                                }
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            break;
                        }
                    case TownLocation.potionInfo:
                        {
                            // Entry to potionInfo is gated by CheckComment1, the same check the
                            // Lotto handler uses for discussion.
                            if (DataMgr.Instance.CheckComment1())
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.AquariumFishShortageMessages[Localization.CurrentLanguageIndex]);
                            }
                            break;
                        }

                    default:
                        {
                            UIManager.Instance.popup.ShowPopupEnterMenu();
                            break;
                        }
                }
            }
        }

        /// <summary>
        ///  점을 누르면 관련 해금 사항을 체크하고 해금 여부에 따라 메뉴 표시 설정
        /// </summary>
        internal void ChangeMenu_Movie()
        {
            Owner.currentEnterMenu = (TownLocation)MenuIndex;
            // The done flag is read at MenuIndex + 5.
            if (DataMgr.Instance.town.menuDoneArr[MenuIndex + 5])
            {
                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.NoVisitNeededMessages[Localization.CurrentLanguageIndex]);
                return;
            }

            if (Owner.currentEnterMenu == TownLocation.home)
            {
                Owner.ChangeMenu(Owner.currentEnterMenu);
            }
            else
            {
                switch (Owner.currentEnterMenu)
                {
                    case TownLocation.house:
                        {
                            if (!DataMgr.Instance.town.donation.isDonated)
                            {
                                // The test is strictly greater than 1742 while 592 is subtracted.
                                // Cash of 1743 passes and leaves 1151; cash of 1742 is refused.
                                if (DataMgr.Instance.cash > 1742)
                                {
                                    DataMgr.Instance.town.donation.isDonated = true;
                                    DataMgr.Instance.cash -= 592;

                                    // HideCartoon is called for townAirportDonate with index 0.
                                    CartoonMgr.Instance.popupCartoon.HideCartoon(TownEventType.townAirportDonate, 0);
                                    // The button updated here is at MenuIndex + 7.
                                    Owner.btn_mainArr[MenuIndex + 7].GetComponent<Image>().sprite = Owner.donateDefault[Localization.CurrentLanguageIndex];
                                }
                                else
                                {
                                    UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite, MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
                                }
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            break;
                        }
                    case TownLocation.matchEvent:
                        {
                            // matchEvent is gated by CheckFinishTutoriol. The refusal still uses
                            // the aquarium-fish-shortage text.
                            if (DataMgr.Instance.CheckFinishTutoriol())
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.AquariumFishShortageMessages[Localization.CurrentLanguageIndex]);
                            }
                            break;
                        }

                    default:
                        {
                            UIManager.Instance.popup.ShowPopupEnterMenu();
                            break;
                        }
                }

            }
        }

        /// <summary>
        /// 점을 누르면 관련 해금 사항을 체크하고 해금 여부에 따라 메뉴 표시 설정
        /// </summary>
        internal void ChangeMenu_Picasso()
        {
            Owner.currentEnterMenu = (TownLocation)MenuIndex;
            // The done flag is read at MenuIndex + 5.
            if (DataMgr.Instance.town.menuDoneArr[MenuIndex + 5])
            {
                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.NoVisitNeededMessages[Localization.CurrentLanguageIndex]);
                return;
            }
      
            if (Owner.currentEnterMenu == TownLocation.home)
            {
                Owner.ChangeMenu(Owner.currentEnterMenu);
            }
            else
            {
                switch (Owner.currentEnterMenu)
                {
                    case TownLocation.house:
                        {
                            if (!DataMgr.Instance.town.donation.isDonated)
                            {
                                // Cash of exactly 1107 passes and drops to 0. Cash of 1106 is
                                // refused with no change.
                                if (DataMgr.Instance.cash >= 1107)
                                {
                                    DataMgr.Instance.town.donation.isDonated = true;
                                    DataMgr.Instance.cash -= 1107;

                                    CartoonMgr.Instance.popupCartoon.HideCartoon(TownEventType.townPicassoDonate, 0);
                                    // The button updated here is at MenuIndex + 4.
                                    Owner.btn_mainArr[MenuIndex + 4].GetComponent<Image>().sprite = Owner.donateDefault[Localization.CurrentLanguageIndex];
                                }
                                else
                                {
                                    UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite, MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
                                }
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            break;
                        }
                    case TownLocation.fish:
                        {
                            // The fish location opens only when CheckHaveFish returns true.
                            if (DataMgr.Instance.CheckHaveFish())
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.AquariumFishShortageMessages[Localization.CurrentLanguageIndex]);
                            }
                            break;
                        }
                    default:
                        {
                            UIManager.Instance.popup.ShowPopupEnterMenu();
                            break;
                        }
                }

            }

        }

        /// <summary>
        /// 점을 누르면 관련 해금 사항을 체크하고 해금 여부에 따라 메뉴 표시 설정
        /// </summary>
        internal void ChangeMenu_Louvre()
        {
            Owner.currentEnterMenu = (TownLocation)MenuIndex;
            // This handler uses the largest done-flag offset, MenuIndex + 8.
            if (DataMgr.Instance.town.menuDoneArr[MenuIndex + 8])
            {
                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.NoVisitNeededMessages[Localization.CurrentLanguageIndex]);
                return;
            }      

            if (Owner.currentEnterMenu == TownLocation.home)
            {
                Owner.ChangeMenu(Owner.currentEnterMenu);
            }
            else
            {
                switch (Owner.currentEnterMenu)
                {
                    case TownLocation.donate:
                        {
                            if (!DataMgr.Instance.town.donation.isDonated)
                            {
                                // The test is strictly greater than 909 while 162 is subtracted.
                                // Cash of 910 passes and leaves 748.
                                if (DataMgr.Instance.cash > 909)
                                {
                                    DataMgr.Instance.town.donation.isDonated = true;
                                    DataMgr.Instance.cash -= 162;

                                    // This handler shows the townKiteDonate cartoon with index 1.
                                    CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.townKiteDonate, 1);
                                    // The button updated here is at MenuIndex + 5.
                                    Owner.btn_mainArr[MenuIndex + 5].GetComponent<Image>().sprite = Owner.donateDefault[Localization.CurrentLanguageIndex];
                                }
                                else
                                {
                                    UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite, MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
                                }
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            break;
                        }
                    case TownLocation.fishchoose:
                        {
                            // fishchoose shares the CheckHaveFish gate with the fish case of the
                            // Picasso handler.
                            if (DataMgr.Instance.CheckHaveFish())
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.AquariumFishShortageMessages[Localization.CurrentLanguageIndex]);
                            }
                            break;
                        }

                    default:
                        {
                            UIManager.Instance.popup.ShowPopupEnterMenu();
                            break;
                        }
                }

            }

        }

        /// <summary>
        /// 점을 누르면 관련 해금 사항을 체크하고 해금 여부에 따라 메뉴 표시 설정
        /// </summary>
        internal void ChangeMenu_Kakao()
        {
            Owner.currentEnterMenu = (TownLocation)MenuIndex;
            // The done flag is read at MenuIndex + 5.
            if (DataMgr.Instance.town.menuDoneArr[MenuIndex + 5])
            {
                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.NoVisitNeededMessages[Localization.CurrentLanguageIndex]);
                return;
            }      

            if (Owner.currentEnterMenu == TownLocation.home)
            {
                Owner.ChangeMenu(Owner.currentEnterMenu);
            }
            else
            {
                switch (Owner.currentEnterMenu)
                {
                    case TownLocation.donate:
                        {
                            if (!DataMgr.Instance.town.donation.isDonated)
                            {
                                // The test is strictly greater than 1452 while 1019 is subtracted.
                                // Cash of 1453 passes and leaves 434.
                                if (DataMgr.Instance.cash > 1452)
                                {
                                    DataMgr.Instance.town.donation.isDonated = true;
                                    DataMgr.Instance.cash -= 1019;

                                    // This handler shows the townEventAirport cartoon with index
                                    // 0.
                                    CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.townEventAirport, 0);
                                    // The button updated here is at MenuIndex + 2.
                                    Owner.btn_mainArr[MenuIndex + 2].GetComponent<Image>().sprite = Owner.donateDefault[Localization.CurrentLanguageIndex];
                                }
                                else
                                {
                                    UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite, MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
                                }
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            break;
                        }
                    case TownLocation.collection:
                        {
                            // collection is gated by CheckComment1.
                            if (DataMgr.Instance.CheckComment1())
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.AquariumFishShortageMessages[Localization.CurrentLanguageIndex]);
                            }
                            break;
                        }
                    default:
                        {
                            UIManager.Instance.popup.ShowPopupEnterMenu();
                            break;
                        }
                }

            }
        }

        /// <summary>
        /// 점을 누르면 관련 해금 사항을 체크하고 해금 여부에 따라 메뉴 표시 설정
        /// </summary>
        internal void ChangeMenu_Vatican()
        {
            Owner.currentEnterMenu = (TownLocation)MenuIndex;
            // The done flag is read at MenuIndex + 7.
            if (DataMgr.Instance.town.menuDoneArr[MenuIndex + 7])
            {
                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.NoVisitNeededMessages[Localization.CurrentLanguageIndex]);
                return;
            }        

            if (Owner.currentEnterMenu == TownLocation.home)
            {
                Owner.ChangeMenu(Owner.currentEnterMenu);
            }
            else
            {
                switch (Owner.currentEnterMenu)
                {
                    case TownLocation.house:
                        {
                            if (!DataMgr.Instance.town.donation.isDonated)
                            {
                                // The test is strictly greater than 953 while 291 is subtracted.
                                // Cash of 954 passes and leaves 663.
                                if (DataMgr.Instance.cash > 953)
                                {
                                    DataMgr.Instance.town.donation.isDonated = true;
                                    DataMgr.Instance.cash -= 291;

                                    // HideCartoon is called for townVaticanDonate with index 1.
                                    CartoonMgr.Instance.popupCartoon.HideCartoon(TownEventType.townVaticanDonate, 1);
                                    // The button updated here is at MenuIndex + 2.
                                    Owner.btn_mainArr[MenuIndex + 2].GetComponent<Image>().sprite = Owner.donateDefault[Localization.CurrentLanguageIndex];
                                }
                                else
                                {
                                    UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite, MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
                                }
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            break;
                        }
                    case TownLocation.aquarium:
                        {
                            // aquarium opens only when CheckHaveFish returns true.
                            if (DataMgr.Instance.CheckHaveFish())
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.AquariumFishShortageMessages[Localization.CurrentLanguageIndex]);
                            }
                            break;
                        }
                    default:
                        {
                            UIManager.Instance.popup.ShowPopupEnterMenu();
                            break;
                        }
                }

            }

        }

        /// <summary>
        /// 점을 누르면 관련 해금 사항을 체크하고 해금 여부에 따라 메뉴 표시 설정
        /// </summary>
        internal void ChangeMenu_CrystalFactory()
        {
            Owner.currentEnterMenu = (TownLocation)MenuIndex;
            // The done flag is read at MenuIndex + 2, the same offset as the Ocean handler.
            if (DataMgr.Instance.town.menuDoneArr[MenuIndex + 2])
            {
                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.NoVisitNeededMessages[Localization.CurrentLanguageIndex]);
                return;
            }      

            if (Owner.currentEnterMenu == TownLocation.home)
            {
                Owner.ChangeMenu(Owner.currentEnterMenu);
            }
            else
            {
                switch (Owner.currentEnterMenu)
                {
                    case TownLocation.donate:
                        {
                            if (!DataMgr.Instance.town.donation.isDonated)
                            {
                                // Cash of exactly 1211 passes and drops to 0. Cash of 1210 shows
                                // the not-enough-money popup.
                                if (DataMgr.Instance.cash >= 1211)
                                {
                                    DataMgr.Instance.town.donation.isDonated = true;
                                    DataMgr.Instance.cash -= 1211;

                                    // This handler shows the townPotionDonate cartoon with index
                                    // 0.
                                    CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.townPotionDonate, 0);
                                    // The button updated here is at MenuIndex + 8.
                                    Owner.btn_mainArr[MenuIndex + 8].GetComponent<Image>().sprite = Owner.donateDefault[Localization.CurrentLanguageIndex];
                                }
                                else
                                {
                                    UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite, MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
                                }
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            break;
                        }
                    case TownLocation.potion:
                        {
                            // potion is gated by CheckComment1. The refusal reuses the
                            // aquarium-fish-shortage text.
                            if (DataMgr.Instance.CheckComment1())
                            {
                                UIManager.Instance.popup.ShowPopupEnterMenu();
                            }
                            else
                            {
                                UIManager.Instance.popup.ShowDefaultPopup(Owner.menuDoneSprite, MainMessages.AquariumFishShortageMessages[Localization.CurrentLanguageIndex]);
                            }
                            break;
                        }
                    default:
                        {
                            UIManager.Instance.popup.ShowPopupEnterMenu();
                            break;
                        }
                }

            }
        }
    }
    #endregion
}
