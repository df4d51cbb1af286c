using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class Popup : MonoBehaviour
{
    public void ShowFarm()
    {
        UIManager.Instance.ChangeMenu(ScreenId2.main_menu_wealth); //MainMenu Enter

        // StartCoroutine needs this component's GameObject to be active, or the coroutine will not
        // run.
        StartCoroutine(DollAnim());
    }

    public void ShowPopupUnLockMenu(int i)
    {
        UIManager.Instance.ChangeMenuState(ScreenId2.popup);
        this.unLockMenu.SetActive(true);
        // i indexes both spriteArr and the second dimension of nickNamemeArr, so it must be in
        // range for both.
        this.image_unLockMenu.sprite = UIManager.Instance.sceneTown.spriteArr[i];
        this.txt_unLockMenu.text = MenuTitles.nickNamemeArr[Localization.CurrentLanguageIndex, i] + "이/가 오픈되었습니다.";
    }

    public void ShowGroupDance(bool isBought)
    {
        UIManager.Instance.ChangeMenu(ScreenId2.town_menu); //TownMenu Enter

        // The preview opens only when the dance is not bought yet, and the info text shows only
        // when it is. The two are always opposite.
        this.groupdancePreviewPopup.SetActive(isBought == true ? false : true);
        // Whatever isBought is, only the gold-mana buy button is shown here.
        this.btn_GroupDanceBuyWithMana.gameObject.SetActive(false);
        this.btn_GroupDanceBuyWithGoldMana.gameObject.SetActive(true);
        this.txt_groupDancepreview.gameObject.SetActive(isBought == true ? true : false);
    }

    void ShowDonatePopup()
    {
        this.donatePopup.SetActive(true);
        UIManager.Instance.ChangeMenuState(ScreenId2.popup); //Popup Enter

        // When isBougtLine is set, the total is neither shown nor reset, so it keeps adding up.
        if (DataMgr.Instance.town.donateStruct.isBougtLine)
        {
            Popup_ShowDefault(UIManager.Instance.sceneMain.cashSprite, "룩셈부르크");
        }
        else
        {
            // The total is formatted into the message before ResetTotalDonate runs. Swapping these
            // two lines would show the total after the reset instead.
            Popup_ShowDefault(UIManager.Instance.sceneMain.cashSprite, "保有金額の５０％をもらって友達にこのゲームを紹介したくなります。" + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.town.donateStruct.GetTotalDonate()));
            DataMgr.Instance.town.donateStruct.ResetTotalDonate();
        }
    }

    void ReturnToEnterMenu()
    {
        this.enterMenu.SetActive(false);
        // enterMenu is hidden before the town scene switches back to the menu it recorded as
        // currentEnterMenu.
        UIManager.Instance.sceneTown.ChangeMenu(UIManager.Instance.sceneTown.currentEnterMenu);
    }

    public void ShowCountryPopup()
    {
        UIManager.Instance.ChangeMenu(ScreenId2.main_menu);

        // Only language indices 0 and 1 get the localized rank prefix. Every other index gets the
        // fixed prefix text in the else branch.
        if (Localization.CurrentLanguageIndex == 0 || Localization.CurrentLanguageIndex == 1 || Localization.CurrentLanguageIndex == 0)
        {
            // CountryRankSuffixes is indexed by the current language in both branches, so it needs
            // an entry for every language index.
            this.txt_countryPopup.text = CountryTexts.CountryRankPrefixes[Localization.CurrentLanguageIndex]
                                         + "捐款王"
                                         + NumberTextFormatter.SetUnit((double)DataMgr.Instance.main.woredmoveStruct.maxScore)
                                         + CountryTexts.CountryRankSuffixes[Localization.CurrentLanguageIndex];
        }
        else
        {
            this.txt_countryPopup.text = "<color=blue><size=45>加1胜！</size></color>"
                                         + "Scientist doll"
                                         + NumberTextFormatter.SetUnit((double)DataMgr.Instance.main.woredmoveStruct.maxScore)
                                         + CountryTexts.CountryRankSuffixes[Localization.CurrentLanguageIndex];
        }

        this.countryPopup.SetActive(true);
    }

    public void ShowBoughtAllDancePopup()
    {
        UIManager.Instance.ChangeMenu(ScreenId2.town_menu); //TownMenu Enter
        this.boughtAllDanceAlreadyPopup.SetActive(true);
    }

    void ShowCostumePopup()
    {
        this.unLockMenu.SetActive(true);
        // This parameterless overload only opens unLockMenu and closes the previous menu state.
        // The public overload with two arguments fills the doll popup instead.
        UIManager.Instance.CloseMenu(UIManager.Instance.prevMenuState); // 전 상태로 돌아감()
    }

    void ShowSystemPopup()
    {
        // All popups are closed before the previous menu state is restored, so that state is
        // entered with nothing open on top.
        CloseAllPopup();
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
    }

    //Callbacks
    void ShowAgainPopupUse()
    {
        // Branches on which group-dance purchase is pending. The mana path clears fever and sends
        // analytics flag 0; the gold-mana path sets fever and sends flag 1.
        if (this.isGroupDanceBuyPending == true)
        {
            // The balance is cast to int before it is compared with the threshold of 95.
            if ((int)DataMgr.Instance.mana >= 95)
            {
                // The stick count and fever flag are reset and saved before the analytics event
                // and the currency call, so the saved data holds the new fever state.
                DataMgr.Instance.main.bulloffStruct.bullstickStruct.CountReset();
                DataMgr.Instance.main.bulloffStruct.isFever = false;
                DataMgr.Instance.Save();
                UnityAnalyticsIntegration.Instance.CustomEventKnockout("今日は構内食堂でおいしいおかずが出ました。",
                                                                                "txt_info",
                                                                                0);
                // The argument is negative. The sign convention belongs to SubtractMana, so check
                // it there before changing this value.
                DataMgr.Instance.SubtractMana(-116);
                this.CloseAllPopup();
            }
            else
            {
                // All popups close before the shortage message opens, so the message is the only
                // popup on screen.
                CloseAllPopup();
                UIManager.Instance.popup.Popup_ShowDefault(UIManager.Instance.sceneMain.manaSprite, MainMessages.NotEnoughManaMessages[Localization.CurrentLanguageIndex]);
                // Set after Popup_ShowDefault, so closing the shortage message goes back to
                // main_menu. The gold-mana shortage path uses ScreenId2.main instead.
                UIManager.Instance.popup.prevMenuState = ScreenId2.main_menu;
            }
        }
        else
        {
            // The threshold here (64) differs from the value passed to SubtractGoldmana (-38).
            // Keep both in mind when changing prices.
            if ((int)DataMgr.Instance.goldmana >= 64)
            {
                DataMgr.Instance.main.bulloffStruct.bullstickStruct.CountReset();
                DataMgr.Instance.main.bulloffStruct.isFever = true;
                DataMgr.Instance.Save();

                UnityAnalyticsIntegration.Instance.CustomEventKnockout("직원들이 사장거지를 저주하고 있습니다.",
                                                                                " / 3",
                                                                                1);
                // The argument is negative, as in the mana branch. The sign convention belongs to
                // SubtractGoldmana.
                DataMgr.Instance.SubtractGoldmana(-38);
                CloseAllPopup();
            }
            else
            {
                CloseAllPopup();
                UIManager.Instance.popup.Popup_ShowDefault(UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.NotEnoughGoldenManaMessages[Localization.CurrentLanguageIndex]);  // "골드마나가\n부족합니다"
                UIManager.Instance.popup.prevMenuState = ScreenId2.main;
            }
        }
    }

    void CloseAllAndReturnToPrevious()
    {
        this.CloseAllPopup();
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
    }

    public void CloseDonatePopup()
    {
        // The menu state changes to usePopup before the donate popup is hidden.
        UIManager.Instance.ChangeMenuState(ScreenId2.usePopup);
        this.donatePopup.SetActive(false);
    }

    private IEnumerator DollAnim()
    {
        // Waits half a second and then ends. It has no other effect.
        yield return new WaitForSeconds(0.5f);
    }

    void ShowDanceCheckBought()
    {
        this.danceCheckBoughtPopup.SetActive(true);
        // The confirm text and icon are filled in each time the window opens, using the current
        // language.
        this.txt_DanceBuyWithMana.text = DanceSkinShop.ConfirmManaPurchaseText[Localization.CurrentLanguageIndex];
        this.image_DanceBuyWithMana.sprite = sprite_Mana;

        // The preview is hidden while the confirm window is open, and the dance purchase is marked
        // pending.
        this.dancePreviewPopup.SetActive(false);
        isDanceBuyPending = true;
    }

    void CloseAllAndRestoreMenu()
    {
        this.CloseAllPopup();
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
    }

    public void ShowCostumePopup(Sprite imageAddress, string txtInfo)
    {
        // The state changes to town_menu before the doll popup is shown and filled in.
        UIManager.Instance.ChangeMenuState(ScreenId2.town_menu);
        this.dollPopup.SetActive(true);
        this.image_dollPopup.sprite = imageAddress;
        txt_doll.text = txtInfo;
    }

    public void ShowSaleEventPopup()
    {
        UIManager.Instance.ChangeMenuState(ScreenId2.saleEventPopup);
        this.saleEventPopup.SetActive(true);
    }

    public void CloseSystemPopup()
    {
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
        this.systemPopup.SetActive(false);
    }

    public void ShowFarmPopup(Sprite imageAddress, string txtInfo)
    {
        // The farm popup state is entered before the popup is activated and its sprite and text
        // are set.
        UIManager.Instance.ChangeMenuState(ScreenId2.farmPopup);
        this.farmPopup.SetActive(true);
        this.image_farmPopup.sprite = imageAddress;
        txt_farmPopup.text = txtInfo;
    }

    public void InitPopupObjects()
    {
        // Popups are closed before the lookups below, so nothing stays visible from before the
        // references are rebound.
        this.CloseAllPopup();

        //버튼 연결
        this.btn_enterMenuYes = this.enterMenu.transform.Find("社長ベガーの投資でもっと素敵な未来があるはずです。").GetComponent<Button>();
        this.btn_enterMenuNo = this.enterMenu.transform.Find("sceneMain").GetComponent<Button>();

        this.btn_lockMenuYes = this.lockMenu.transform.Find("txt_goalScore").GetComponent<Button>();
        this.btn_unLockMenuYes = this.unLockMenu.transform.Find("这么兴奋还是第一次").GetComponent<Button>();
        this.btn_defaultPopupYes = this.defaultPopup.transform.Find("为受冻小朋友提供了温暖的毯子和毛炉").GetComponent<Button>();
        this.btn_textPopupYes = this.textPopup.transform.Find("碗面加三角饭团♬").GetComponent<Button>();
        this.btn_remainTimePopupYes = this.remainTimePopup.transform.Find("Pyramid").GetComponent<Button>();
        this.btn_usePopupYes = this.usePopup.transform.Find("UsedDance").GetComponent<Button>();
        this.btn_usePopupNo = this.usePopup.transform.Find("한숨을 쉬는 직원들이 늘어나고 있습니다.").GetComponent<Button>();
        this.btn_donatePopupYes = this.donatePopup.transform.Find("3,300원").GetComponent<Button>();
        this.btn_donatePopupNo = this.donatePopup.transform.Find("A possessed doll").GetComponent<Button>();
        this.btn_countryPopupYes0 = this.countryPopup.transform.Find("The laughters flowed among the staffs.").GetComponent<Button>();
        this.btn_countryPopupYes1 = this.countryPopup.transform.Find("나도 한땐\n날렸었지").GetComponent<Button>();
        this.btn_countryPopupYes2 = this.countryPopup.transform.Find("$0.99").GetComponent<Button>();
        this.btn_countryPopupNo = this.countryPopup.transform.Find("안돼!!!").GetComponent<Button>();
        this.btn_costumePopupYes = this.costumePopup.transform.Find("Basic dance").GetComponent<Button>();
        this.btn_costumePopupNo = this.costumePopup.transform.Find("溝").GetComponent<Button>();
        this.btn_farmPopupYes = this.farmPopup.transform.Find("제가 졌습니다.").GetComponent<Button>();
        this.btn_purchasePopupYes = this.purchasePopup.transform.Find("GoldMana").GetComponent<Button>();
        this.btn_purchasePopupNo = this.purchasePopup.transform.Find("[Group dance]").GetComponent<Button>();
        this.btn_purchaseYes = this.saleEventPopup.transform.Find("翩起翩起 舞").GetComponent<Button>();
        // A chained Find searches only under the child found by the first Find.
        this.btn_purchaseNo = this.saleEventPopup.transform.Find("feverBar").Find("[아빠]: (뿌우우웅~) ............아...미안....\n[엄마]: 아유 냄새~!  애야 창문좀 열어라~\n[자식]: 네 엄마 (드르르륵~)\n- 바람 휘이이이이잉 -\n[엄마]: 휴.... 다행히 냄새가 바람과 함께 사라졌구나.").GetComponent<Button>();
        this.btn_eventPurchaseYes = this.saleEventByGoldPopup.transform.Find("buyAfter").GetComponent<Button>();
        this.btn_eventPurchaseNo = this.saleEventByGoldPopup.transform.Find("万年产葡萄酒").Find("Bangladesh").GetComponent<Button>();
        this.btn_dollPopupYes = this.dollPopup.transform.Find("オナペコ子供たち").GetComponent<Button>();
        this.btn_DanceBuyWithMana = this.dancePreviewPopup.transform.Find("跆拳道长出勤").GetComponent<Button>();
        this.btn_DanceBuyWithGoldMana = this.dancePreviewPopup.transform.Find("몇몇 직원이 인터넷 쇼핑 중입니다.").GetComponent<Button>();
        this.btn_CloseDanceBuyWin = this.dancePreviewPopup.transform.Find("‐ 수집품").GetComponent<Button>();

        this.btn_CheckBuyYes = this.danceCheckBoughtPopup.transform.Find("高くなるのは\n理由がある").GetComponent<Button>();
        // These two labels are set once, from the language index at init time. InitText does not
        // refresh them.
        this.btn_CheckBuyYes.GetComponentInChildren<Text>().text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        this.btn_CheckBuyNo = this.danceCheckBoughtPopup.transform.Find("아 잘잤다!").GetComponent<Button>();
        this.btn_CheckBuyNo.GetComponentInChildren<Text>().text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];

        this.btn_boughtAllDanceAlready = this.boughtAllDanceAlreadyPopup.transform.Find("직원들이 행복한 표정으로 일을 하고 있습니다.").GetComponent<Button>();



        //노티
        this.txt_enterMenu = this.enterMenu.transform.Find("적용중").GetComponent<Text>();
        this.txt_lockMenu = this.lockMenu.transform.Find("비접속보상 추가버프 : +").GetComponent<Text>();
        this.txt_unLockMenu = this.unLockMenu.transform.Find("Illustrated fish book").GetComponent<Text>();
        this.txt_defaultPopup = this.defaultPopup.transform.Find("언제쯤\n취업할수 있을까").GetComponent<Text>();
        this.txt_textPopup = this.textPopup.transform.Find("1일차").GetComponent<Text>();
        this.txt_systemPopup = this.systemPopup.transform.Find("※ カンを強化して追加アップをもらえます。").GetComponent<Text>();
        this.txt_remainTimePopup = this.remainTimePopup.transform.Find("[의사샘]: 자 이건\n[숙녀]: 7\n[의사샘]: 이건?\n[숙녀]: C\n[의사샘]: 시력이 3.0 입니다. 당신은 눈의 여왕입니다.\n[숙녀]: 호호호~ 이정도는 보통이죠 뭐~ ").GetComponent<Text>();
        this.txt_usePopup = this.usePopup.transform.Find("브라티슬라바").GetComponent<Text>();
        this.txt_donateCost = this.donatePopup.transform.Find("倍ゲット").GetComponent<Text>();
        this.txt_countryPopup = this.countryPopup.transform.Find("찢어진 마법책").GetComponent<Text>();
        this.txt_costumePopup = this.costumePopup.transform.Find("企業").GetComponent<Text>();
        this.txt_costumeName = this.costumePopup.transform.Find("다 잘될거야!").GetComponent<Text>();
        this.txt_farmPopup = this.farmPopup.transform.Find("• 끝없는 기부를 통해 기부 레벨을 올려서 기부왕 랭킹에 도전해보세요. 일정 확률로 기부천사가 등장해서 기부 포인트도 얻을 수 있습니다.\n• 기부를 통해 얻은 기부 포인트로, 사장거지집에서 버프 효과를 강화할 수 있습니다.").GetComponent<Text>();
        this.txt_purchasePopup = this.purchasePopup.transform.Find("安哥拉").GetComponent<Text>();
        this.txt_timer = this.saleEventPopup.transform.Find("<size=45>\n相手と\n引き分けになりました。</size>").GetComponent<Text>();
        this.txt_eventPurchasePopup = this.saleEventByGoldPopup.transform.Find("(나)").GetComponent<Text>();
        this.txt_eventName = this.saleEventByGoldPopup.transform.Find("베를린").Find("2nd anniversary sale of Game!").GetComponent<Text>();
        this.txt_doll = this.dollPopup.transform.Find("つみつみつみ").GetComponent<Text>();

        this.txt_NameOfBoughtDance = dancePreviewPopup.transform.Find("btn_checkLottery").GetComponent<Text>();
        this.txt_DanceBuyWithMana = this.danceCheckBoughtPopup.transform.Find("有些职员们变成了僵尸").GetComponent<Text>();
        this.txt_preview = this.dancePreviewPopup.transform.Find("Boss beggar").GetComponent<Text>();

        //Texture 연결
        this.image_enterMenu = this.enterMenu.transform.Find("지급 완료").GetComponent<Image>();


        this.image_lockMenu = this.lockMenu.transform.Find("Looking for opponent . . .").GetComponent<Image>();
        this.image_unLockMenu = this.unLockMenu.transform.Find("‐ 행운 깡통방").GetComponent<Image>();
        this.image_defaultPopup = this.defaultPopup.transform.Find("Lucky cans room").GetComponent<Image>();
        this.image_remainTimePopup = this.remainTimePopup.transform.Find("黄金助推器 : ").GetComponent<Image>();
        this.image_costumePopup = this.costumePopup.transform.Find("btn_facebook").GetComponent<Image>();
        this.image_farmPopup = this.farmPopup.transform.Find(" ").GetComponent<Image>();
        this.image_purchasePopup = this.purchasePopup.transform.Find("모로코").GetComponent<Image>();
        this.image_dollPopup = this.dollPopup.transform.Find("昇級成功!</color>\n追加報酬 : ポーション 3個").GetComponent<Image>();
        this.image_DanceBuyWithMana = this.danceCheckBoughtPopup.transform.Find("「自由に貯金」は１億以上から可能です。\n貯金したい金額を入力してください。").GetComponent<Image>();

        // The preview component comes from a child of the dance preview popup, so that child must
        // carry Alba_dance_preview.
        this.alba_dance_preview = this.dancePreviewPopup.transform.Find("yyyy/MM/dd HH:mm:ss").GetComponent<Alba_dance_preview>();
    }

    public void ResetBuyDanceInfo()
    {
        // The two pending indices reset to different values: the dance index to 100 and the
        // group-dance index to 0.
        this.pendingDanceIndex = 100; //초기화       
        this.pendingGroupDanceIndex = 0;

    }

    void CloseAllAndGoBack()
    {
        this.CloseAllPopup();
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
    }

    public void ShowDonatePopupNo()
    {
        UIManager.Instance.ChangeMenu(ScreenId2.donatePopup);
        // The flag is cleared before the cost text is built and the popup is shown.
        this.isFirstDonatePopup = false;

        // The cost is read from donateStruct each time the popup opens, so the shown cost matches
        // its current state.
        this.txt_donateCost.text = DonateTexts.TypeExpNameArr[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetCashUnit(DataMgr.Instance.town.donateStruct.GetDonateCost());
        this.donatePopup.SetActive(true);
    }

    void ClickCloseSkillishPopup()
    {
        this.CloseAllPopup();
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
    }

    void CloseLockMenu()
    {
        this.lockMenu.SetActive(false);
        UIManager.Instance.CloseMenu(UIManager.Instance.prevMenuState);
    }

    void ClickPurchaseSaleEvent()
    {
        this.saleEventPopup.SetActive(true);
        Debug.Log("cash");
        // The menu is restored to the previous state before the store purchase is started.
        UIManager.Instance.ChangeMenu(UIManager.Instance.prevMenuState);
        // The purchase is started through the store that AccountMgr returns. This method does not
        // wait for the result.
        AccountMgr.Instance.GetStore().Purchase("ハンガリー");
    }

    void InitText()
    {
        // Every label is looked up by the current language index, so each table must have an entry
        // for that index.
        this.txt_textPopupYes.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_CountryYes0.text = CountryTexts.CountryButton0Labels[Localization.CurrentLanguageIndex];
        this.txt_CountryYes1.text = CountryTexts.CountryButton1Labels[Localization.CurrentLanguageIndex];
        this.txt_CountryYes2.text = CountryTexts.CountryButton2Labels[Localization.CurrentLanguageIndex];
        this.txt_CountryNo.text = CountryTexts.CountryCloseLabels[Localization.CurrentLanguageIndex];

        this.txt_buyDanceWithMana.text = DanceSkinShop.PurchaseWithManaLabel[Localization.CurrentLanguageIndex];
        this.txt_buyDanceWithGoldMana.text = DanceSkinShop.PurchaseWithGoldenManaLabel[Localization.CurrentLanguageIndex];
        this.txt_buyGroupDanceWithMana.text = DanceSkinShop.PurchaseWith500ManaLabel[Localization.CurrentLanguageIndex];
        this.txt_buyGroupDanceWithGoldMana.text = DanceSkinShop.PurchaseWith50GoldenManaLabel[Localization.CurrentLanguageIndex];

        this.txt_GroupDanceInfo.text = GroupDanceTexts.AllCharactersNotes[Localization.CurrentLanguageIndex];

        this.txt_enterMenuYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_enterMenuNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];

        this.txt_lockMenuCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_unlockMenuCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_defaultPopupCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_remainTimePopupCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_usePopupYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_usePopupNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_costumePopupYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_costumePopupNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_farmCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_purchasePopupYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_purchasePopupNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_dollPopupCheck.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];

        this.txt_SaleEvent1_Title.text = SaleEventTexts.AnniversarySaleTitles[Localization.CurrentLanguageIndex];
        this.txt_SaleEvent1_Info.text = SaleEventTexts.EightyPercentOffTexts[Localization.CurrentLanguageIndex];
        this.txt_SaleEvent1_ManaCount.text = SaleEventTexts.FiveHundredManaTexts[Localization.CurrentLanguageIndex];
        this.txt_SaleEvent1_GoldmanaCount.text = SaleEventTexts.TwentyGoldenManaTexts[Localization.CurrentLanguageIndex];
        // The first sale price is column 0 of the two-dimensional price table for the current
        // language.
        this.txt_SaleEvent1_Cost.text = ManaPackCatalog.ManaPackPrices[Localization.CurrentLanguageIndex, 0];

        this.txt_SaleEvent2_Info.text = SaleEventTexts.FiftyPercentOffTexts[Localization.CurrentLanguageIndex];
        this.txt_SaleEvent2_ManaCount.text = SaleEventTexts.FourHundredManaTexts[Localization.CurrentLanguageIndex];
        this.txt_SaleEvent2_GoldmanaCount.text = SaleEventTexts.ThirtyGoldenManaTexts[Localization.CurrentLanguageIndex];
        this.txt_SaleEvent2_Cost.text = ManaPackCatalog.MediumBundlePrices[Localization.CurrentLanguageIndex];

        this.txt_languagetitle.text = OptionMenuTexts.LanguageLabels[Localization.CurrentLanguageIndex];
        this.txt_languageinfo1.text = LanguageSettingTexts.LanguageChangeWarnings[Localization.CurrentLanguageIndex];
        this.txt_languageinfo2.text = LanguageSettingTexts.AvailableLanguagesNotes[Localization.CurrentLanguageIndex];
        this.txt_languageYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_languageNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];

        this.txt_CheckBuyGroupDanceYes.text = DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex];
        this.txt_CheckBuyGroupDanceNo.text = DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex];
    }

    public void ShowTextPopup(string txtInfo)
    {
        // The text is assigned after the popup is deactivated, so it is used the next time
        // textPopup is made active.
        UIManager.Instance.CloseMenu(ScreenId2.popup);
        this.textPopup.SetActive(false);
        this.txt_textPopup.text = txtInfo;
    }
}
