/*
 * Plays the system jobs and the core loop through the game's components. It clicks scene paths,
 * presses keys and runs frames or seconds on Engine. It reads results from DataMgr, from
 * UIManager's current ScreenId2 state, from ObscuredPrefs and from the lines Engine logs. Most
 * tests start with EnterMain, which closes the first start's cartoon. Saving tests pair
 * QuitWithSave with Restart, so the next start reads back what was written. HireFirstPartTimer
 * gives cash and buys levels for a per-second income that several tests rely on.
 */
using System;
using System.Globalization;
using System.Linq;
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.ObscuredTypes;
using StandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>The jobs of the system and the core loop (the README's parts A and B), run as the Player runs them.</summary>
public class SystemJobsTests : GameTest
{
    /// <summary>
    /// Path prefixes end in a slash so child names can be appended directly; where the option panel
    /// itself is found, the slash is trimmed.
    /// </summary>
    private const string Popup = "UIManager/popupParent/";
    private const string OptionPanel = "UIManager/option/";
    private const string Alba0Buy = "UIManager/sceneMain/menuParent/alba/0/image_buy";

    private static DataMgr Data => DataMgr.Instance;
    private static UIManager UI => UIManager.Instance;
    private static double Cash => Data.cash;
    /// <summary>
    /// The screen the UI manager reports; most tests check it after a back key.
    /// </summary>
    private static ScreenId2 State => UI.currentMenuState;

    /// <summary>Enters the game and closes the first start's intro cartoon with the back key: the main screen.</summary>
    private void EnterMain()
    {
        EnterGame();
        Engine.Key(KeyCode.Escape);
        Assert.Equal(ScreenId2.main, State);
    }

    private static void Tap() => Engine.Tap(0, 0);

    /// <summary>Gives the cash, then buys the first part-timer's levels with its button in the part-timer menu, and goes back to the main screen.</summary>
    private void HireFirstPartTimer(int levels, double cash)
    {
        // The cash given must cover every level bought. A click with too little cash buys no
        // level, as B3 checks.
        Engine.Frame(() => Data.AddCash(cash));
        Press(UI.sceneMain.btn_mainArr[(int)UnlockCategory.alba]);
        for (int i = 0; i < levels; i++) Click(Alba0Buy);
        Engine.Key(KeyCode.Escape); // the cartoon of the first hire
        // The second back key leaves the part-timer menu for the main screen.
        Engine.Key(KeyCode.Escape);
        Assert.Equal(ScreenId2.main, State);
    }

    /// <summary>The back key on the main screen opens the quit panel; its save-and-quit button saves and closes the app.</summary>
    private void QuitWithSave()
    {
        Engine.Key(KeyCode.Escape);
        Click(OptionPanel + "quit/btn_quitSave");
        Assert.True(Engine.QuitRequested);
    }

    /// <summary>
    /// Takes the latest log line starting with "OpenURL " and cuts that 8-character prefix, leaving
    /// the link. Enumerable.Last throws if no link has been opened yet.
    /// </summary>
    private static string LastUrl => Engine.Log.Last(l => l.StartsWith("OpenURL ")).Substring(8);

    [Fact]
    public void A1_TheLanguageIsChosenAgainFromTheOptionsThroughSceneZero()
    {
        EnterMain();
        Click("UIManager/bottomBar/btn_option");
        var option = Engine.Find(OptionPanel.TrimEnd('/')).GetComponent<Option>();
        // SetLanguage opens the language popup. Answering no keeps scene 1 and the current
        // language index, 3.
        Engine.Frame(option.SetLanguage);
        Click(Popup + "btn_languageNo");
        Assert.Equal(1, Engine.LoadedScene);
        Assert.Equal(3, Localization.CurrentLanguageIndex);

        Engine.Frame(option.SetLanguage);
        // Yes reloads scene 0, shows its language picker and sets the DeviceLanguageisDefault
        // pref.
        Click(Popup + "btn_languageYes");
        Assert.Equal(0, Engine.LoadedScene);
        Assert.True(Engine.Find("LoadScene/LanguageOption").activeSelf);
        Assert.True(ObscuredPrefs.GetBool("DeviceLanguageisDefault"));

        // Picking Korean on the picker sets index 0. The top bar's per-click label then ends with
        // that language's unit from column 0.
        Engine.Frame(Engine.Find("LoadScene").GetComponent<LoadScene>().Korean);
        Engine.RunFrames(2);
        Assert.Equal(0, Localization.CurrentLanguageIndex);
        Assert.EndsWith(UnitLabels.PerClickUnits[0], TextAt("UIManager/topBar/txt_cashPerTab"));
    }

    [Fact]
    public void A2_AutosaveAndSaveWriteTheGameThatTheNextStartReadsBack()
    {
        EnterMain();
        Tap();
        // Thirty seconds are enough for the autosave to write the cash of the single 11-dollar
        // tap.
        Engine.RunSeconds(30);
        Assert.Equal(11d, ObscuredPrefs.GetDouble("cash"));

        // The cash left after buying two levels is read only now, so the comparison after the
        // restart covers the purchase.
        HireFirstPartTimer(2, 100000);
        double cash = Cash;
        QuitWithSave();
        Restart();
        Engine.RunFrames(1);
        // Precision 0 compares the two values rounded to whole units.
        Assert.Equal(cash, Cash, 0);
        Assert.Equal(2, (int)Data.main.Items.Albas[0].level);
        // Once a save exists, the intro cartoon isn't shown again.
        Assert.False(CartoonMgr.Instance.popupCartoon.gameObject.activeSelf);
    }

    [Fact]
    public void A3_AStartMoreThanAMinuteAfterTheLastSavePaysOfflineEarnings()
    {
        EnterMain();
        HireFirstPartTimer(1, 10000); // 10 $ a second
        // A device on the Buddhist calendar writes the year 2569 for 2026.
        var culture = CultureInfo.CurrentCulture;
        // The culture changes only around the save and the next start. So the end time is written
        // and read back under that calendar, and the finally restores it even on failure.
        CultureInfo.CurrentCulture = CultureInfo.CreateSpecificCulture("th-TH");
        try
        {
            QuitWithSave();
            Restart();
            Engine.RunFrames(1);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
        // Right after a save, less than a minute has passed. So no offline popup appears, and
        // RemainingSeconds lies between 0 and 60.
        Assert.False(Engine.Find(Popup + "remainTimePopup").activeSelf);
        Assert.InRange(Data.option.RemainingSeconds, 0, 60);

        double held = Cash;
        QuitWithSave();
        // As if an hour passed since this save.
        ObscuredPrefs.SetString("endTime", DateTime.Now.AddHours(-1).ToString("yyyy/MM/dd HH:mm:ss"));
        ObscuredPrefs.Save();
        Restart();
        Engine.RunFrames(1);
        Assert.True(Engine.Find(Popup + "remainTimePopup").activeSelf);
        Assert.Equal(ScreenId2.remainTimePopup, State);
        // 3600 s × 10 $ × 0.05
        Assert.InRange(Cash - held, 1800, 1810);
        Assert.Contains(NumberTextFormatter.SetUnitForCash(Cash), TextAt(Popup + "remainTimePopup/txt"));
        double paid = Cash;
        // The offline pay is made when the popup opens, so closing it with the back key leaves the
        // cash unchanged.
        Engine.Key(KeyCode.Escape);
        Assert.Equal(paid, Cash);
        Assert.Equal(ScreenId2.main, State);
    }

    [Fact]
    public void A4_TheIntroCartoonShowsOnTheFirstStartOnly()
    {
        EnterGame();
        Assert.Equal(ScreenId2.popupCartoon, State);
        // The first start sets the intro's first unlock flag. After the restart, it is read back
        // from the isUnlockCartoon20_0 pref.
        Assert.True(CartoonMgr.Instance.isUnlockCartoonArr[(int)TownEventType.intro][0]);
        string first = TextAt("UIManager/popupCartoon/image_dialogArea/txt_dialog");
        // Next advances the dialog text, while skip closes the whole cartoon.
        Click("UIManager/popupCartoon/btn_next");
        Assert.NotEqual(first, TextAt("UIManager/popupCartoon/image_dialogArea/txt_dialog"));
        Click("UIManager/popupCartoon/btn_skip");
        Assert.False(CartoonMgr.Instance.popupCartoon.gameObject.activeSelf);
        Assert.Equal(ScreenId2.main, State);

        QuitWithSave();
        Restart();
        Engine.RunFrames(1);
        Assert.False(CartoonMgr.Instance.popupCartoon.gameObject.activeSelf);
        Assert.True(ObscuredPrefs.GetBool("isUnlockCartoon20_0"));
    }

    [Fact]
    public void A5_TheOptionButtonsTurnTheMusicAndTheEffectsOffAndOn()
    {
        EnterMain();
        SoundMgr sound = SoundMgr.Instance;
        Click("UIManager/bottomBar/btn_option");
        // Each option button toggles its sound. These two clicks turn both sounds off, and the
        // same two clicks below turn them on again.
        Click(OptionPanel + "optionParent/btn_bgSound");
        Click(OptionPanel + "optionParent/btn_effectSound");
        Assert.False(sound.bgAudioPlayer.isPlaying);
        Assert.False(Data.option.BackgroundSoundOn);
        // The labels come from per-language tables, read at row 3 for the language these tests
        // start in.
        Assert.Equal(OptionMenuTexts.BgmOffLabels[3], TextAt(OptionPanel + "optionParent/btn_bgSound"));
        Engine.Key(KeyCode.Escape);
        // A tap after the option panel closes checks that no effect sound plays.
        Tap();
        Assert.False(sound.effectAudioPlayer.isPlaying);

        Click("UIManager/bottomBar/btn_option");
        Click(OptionPanel + "optionParent/btn_bgSound");
        Click(OptionPanel + "optionParent/btn_effectSound");
        Assert.True(sound.bgAudioPlayer.isPlaying);
        Assert.Equal(OptionMenuTexts.SoundEffectOnLabels[3], TextAt(OptionPanel + "optionParent/btn_effectSound"));
        Engine.Key(KeyCode.Escape);
        Tap();
        // With effects on, a tap plays the clip at the cash entry of the effect list.
        Assert.Same(sound.effectSound[(int)AchievementKind.cash], sound.effectAudioPlayer.clip);
        Assert.True(sound.effectAudioPlayer.isPlaying);
    }

    [Fact]
    public void A6_TheLinksOpenTheStoreFacebookMailMoreGamesAndTheBanner()
    {
        // This test starts from the language picker and picks Korean rather than using EnterMain;
        // the back key then closes the intro cartoon.
        Engine.Frame(Engine.Find("LoadScene").GetComponent<LoadScene>().Korean);
        Engine.RunFrames(2);
        Engine.Key(KeyCode.Escape);
        Click("UIManager/bottomBar/btn_option");
        Click(OptionPanel + "optionParent/btn_evaluation");
        Assert.Equal(GameConstants.StoreDetailsUrl, LastUrl);
        Click(OptionPanel + "optionParent/btn_facebook");
        Assert.Equal(GameConstants.FacebookPageUrl, LastUrl);
        Click(OptionPanel + "optionParent/btn_question");
        // Only the prefix is checked, since the subject follows it.
        Assert.StartsWith("mailto:support@gamestudio.example?subject=", LastUrl);
        Click(OptionPanel + "optionParent/btn_quit");
        Click(OptionPanel + "quit/btn_moreGame");
        Assert.Equal(GameConstants.PlayStoreDeveloperUrl, LastUrl);
        // The banner (Korean only) opens the link that the game's server gave for it; the stand-in
        // server has no such page and answers "Not Found".
        Engine.RunFrames(50);
        Click(OptionPanel + "quit/btn_banner");
        Assert.Equal("Not Found", LastUrl);
        // Cancel closes the quit panel so that the item menu can be opened.
        Click(OptionPanel + "quit/btn_quitCancle");
        Press(UI.sceneMain.btn_mainArr[(int)UnlockCategory.item]);
        Click("UIManager/sceneMain/menuParent/item/manaItems/rateThisApp");
        Assert.Equal(GameConstants.StoreDetailsUrl, LastUrl);
        Click("UIManager/sceneMain/menuParent/item/btn_mail");
        Assert.StartsWith("mailto:", LastUrl);
    }

    [Fact]
    public void A7_TheBackKeyClosesEachScreenAndTheQuitPanelSaves()
    {
        EnterGame();
        Engine.Key(KeyCode.Escape);
        Assert.False(CartoonMgr.Instance.popupCartoon.gameObject.activeSelf);
        Tap();
        // Each entry opens a screen, names the object that must then be shown, and gives the state
        // expected after one back key. The house opens inside the town, so its back key returns to
        // the town. The empty last entry then closes the town itself.
        var screens = new (Action open, GameObject shown, ScreenId2 after)[]
        {
            (() => Press(UI.sceneMain.btn_mainArr[(int)UnlockCategory.beggar]), UI.sceneMain.menuArr[0].gameObject, ScreenId2.main),
            (() => Click("UIManager/bottomBar/btn_card"), UI.bottomBar.card.gameObject, ScreenId2.main),
            (() => Click("UIManager/bottomBar/btn_quest"), UI.bottomBar.quest.gameObject, ScreenId2.main),
            (() => Click("UIManager/bottomBar/btn_changePos"), UI.bottomBar.changePos.panel.gameObject, ScreenId2.main),
            (() => Click("UIManager/bottomBar/btn_option"), UI.bottomBar.option.gameObject, ScreenId2.main),
            (() => Engine.Frame(UI.popup.ShowLanguagePopup), Engine.Find(Popup + "languagePopup"), ScreenId2.main),
            (() => Click("UIManager/btn_sales"), Engine.Find(Popup + "saleEventPopup"), ScreenId2.main),
            (() => Engine.Frame(() => UI.popup.ShowPurchasePopup(null, "")), Engine.Find(Popup + "purchasePopup"), ScreenId2.main),
            (() => Click("UIManager/bottomBar/btn_house"), UI.sceneTown.menuArr[(int)TownLocation.house].gameObject, ScreenId2.town),
            (() => { }, UI.sceneTown.gameObject, ScreenId2.main),
        };
        // The order matters: the last entry relies on the town that the house entry left open.
        foreach (var (open, shown, after) in screens)
        {
            open();
            Assert.True(shown.activeInHierarchy);
            Engine.Key(KeyCode.Escape);
            Assert.False(shown.activeInHierarchy);
            Assert.Equal(after, State);
        }

        // While a system message (such as a payment in progress) shows, the back key does nothing.
        Engine.Frame(() => UI.popup.ShowSystemPopup(""));
        Engine.Key(KeyCode.Escape);
        Assert.Equal(ScreenId2.system, State);
        // The system popup is closed by code, since the back key is ignored while it shows.
        Engine.Frame(UI.popup.CloseSystemPopup);

        // On the main screen, back opens the quit panel, and cancelling it must not quit.
        Engine.Key(KeyCode.Escape);
        Assert.True(Engine.Find(OptionPanel + "quit").activeInHierarchy);
        Click(OptionPanel + "quit/btn_quitCancle");
        Assert.False(Engine.QuitRequested);
        Tap();      // taps earn again once the quit panel is closed, by its button or by the back key
        // Back opens the quit panel and back again closes it, the second way of closing it.
        Engine.Key(KeyCode.Escape);
        Engine.Key(KeyCode.Escape);
        Tap();
        // The save made here holds the three taps: 3 × 11 = 33.
        QuitWithSave();
        Assert.Equal(33d, ObscuredPrefs.GetDouble("cash"));   // three taps
    }

    [Fact]
    public void A8_ResetWipesTheSaveAndGoesBackToTheLanguagePicker()
    {
        EnterMain();
        Tap();
        // Save is called directly, so the cash key exists before the reset.
        Engine.Frame(Data.Save);
        Assert.True(ObscuredPrefs.HasKey("cash"));

        // The debug reset removes the saved keys and reloads scene 0 with its language picker, so
        // entering again starts at zero cash.
        Engine.Frame(Engine.Find("DebugBtn").GetComponent<DebugBtn>().onClickeReset);
        Assert.Equal(0, Engine.LoadedScene);
        Assert.False(ObscuredPrefs.HasKey("cash"));
        Assert.True(Engine.Find("LoadScene/LanguageOption").activeSelf);
        EnterGame();
        Assert.Equal(0d, Cash);
    }

    [Fact]
    public void A9_TheDebugButtonsAddCash()
    {
        EnterMain();
        // Button 0 adds 1e12 and button 6 adds 1e19, so the total becomes 1e19 + 1e12.
        Click("DebugBtn/buttonArr/0");
        Assert.Equal(1e12, Cash);
        Click("DebugBtn/buttonArr/6");
        Assert.Equal(1e19 + 1e12, Cash);
        // Only the first seven buttons get an amount.
        Click("DebugBtn/buttonArr/7");
        Assert.Equal(1e19 + 1e12, Cash);
    }

    [Fact]
    public void A10_TheCheatDetectorsAreStartedOnAndroidAndADetectionQuits()
    {
        EnterMain();
        // All three anti-cheat detectors have a callback once the main screen is up. One second of
        // play without a detection must not quit.
        Assert.NotNull(SpeedHackDetector.Callback);
        Assert.NotNull(ObscuredCheatingDetector.Callback);
        Assert.NotNull(InjectionDetector.Callback);
        Engine.RunSeconds(1);
        Assert.False(Engine.QuitRequested);
        // What the plug-in would do on a detection.
        Engine.Frame(InjectionDetector.Callback);
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void A11_TheMenuButtonsAndPopupsSwitchTheScreen()
    {
        EnterMain();
        // Both menus switch to the main_menu state, but only the wealth menu sets InputMgr's
        // blockInput.
        foreach (UnlockCategory menu in new[] { UnlockCategory.alba, UnlockCategory.wealth })
        {
            Press(UI.sceneMain.btn_mainArr[(int)menu]);
            Assert.True(UI.sceneMain.menuArr[(int)menu].gameObject.activeInHierarchy);
            Assert.Equal(ScreenId2.main_menu, State);
            Assert.Equal(menu == UnlockCategory.wealth, InputMgr.Instance.blockInput);
            Engine.Key(KeyCode.Escape);
            Assert.Equal(ScreenId2.main, State);
        }
        // The town replaces the main scene rather than covering it.
        Press(UI.sceneMain.btn_mainArr[(int)UnlockCategory.town]);
        Assert.True(UI.sceneTown.gameObject.activeSelf);
        Assert.False(UI.sceneMain.gameObject.activeSelf);
        Assert.Equal(ScreenId2.town, State);
        Engine.Key(KeyCode.Escape);
        Assert.False(UI.sceneTown.gameObject.activeSelf);
        Assert.Equal(ScreenId2.main, State);

        // The town cannot be entered while a boost runs: a per-tap boost for one mana.
        Press(UI.sceneMain.btn_mainArr[(int)UnlockCategory.item]);
        // The first mana item starts a boost. While it runs, the town button shows a default popup
        // with the message at row 3 instead of the town.
        Click("UIManager/sceneMain/menuParent/item/manaItems/0");
        Engine.Key(KeyCode.Escape);
        Press(UI.sceneMain.btn_mainArr[(int)UnlockCategory.town]);
        Assert.False(UI.sceneTown.gameObject.activeSelf);
        Assert.Equal(ScreenId2.popup, State);
        Assert.Equal(MainMessages.ItemOrSkillInUseMessages[3], TextAt(Popup + "defaultPopup/txt"));
        Click(Popup + "defaultPopup/btn_yes");
        Assert.Equal(ScreenId2.main, State);
    }

    [Fact]
    public void B1_ATapEarnsTheCashPerTapTimesTheBoost()
    {
        EnterMain();
        Tap();
        // 11 is the cash per tap at the start.
        Assert.Equal(11d, Cash);
        Assert.Equal("+11 $/click", TextAt("UIManager/sceneMain/gameScreenParent/txt_cashPerTabHud"));
        // Below the game screen (y under -130) a tap earns nothing.
        Engine.Tap(0, -200);
        Assert.Equal(11d, Cash);

        Press(UI.sceneMain.btn_mainArr[(int)UnlockCategory.item]);
        // The first mana item makes a tap pay ten times: 11 × 10 = 110. Ten seconds later the
        // boost is over, and a tap earns 11 again.
        Click("UIManager/sceneMain/menuParent/item/manaItems/0");
        Engine.Key(KeyCode.Escape);
        Tap();
        Assert.Equal(11d + 110d, Cash);
        Engine.RunSeconds(10);
        Tap();
        Assert.Equal(11d + 110d + 11d, Cash);
    }

    [Fact]
    public void B2_IncomeIsPaidEveryFifthOfASecond()
    {
        EnterMain();
        Engine.RunSeconds(1);
        // With no part-timer, the per-second income is zero.
        Assert.Equal(0d, Cash);

        HireFirstPartTimer(1, 10000);
        // One level of the first part-timer pays 10 a second in fifths. So 0.2 s brings 2, and a
        // further second brings 10 more, 12 in all.
        Assert.Equal("10 $/sec", TextAt("UIManager/topBar/txt_cashPerSeconds"));
        double cash = Cash;
        Engine.RunSeconds(0.2f);
        Assert.Equal(cash + 2, Cash, 6);
        Engine.RunSeconds(1);
        Assert.Equal(cash + 12, Cash, 6);
        Engine.RunSeconds(64);      // the pay keeps its pace however long the run
        cash = Cash;
        Engine.RunSeconds(10);
        // Worked: 10 s × 10 = 100. Precision 6 allows for rounding in the floating-point sums.
        Assert.Equal(cash + 100, Cash, 6);
    }

    [Fact]
    public void B3_TheBuffTotalsAreSummedAfterEachUpgrade()
    {
        EnterMain();
        // Nineteen levels stay below the first buff tier, so tabBuff is still 0.
        HireFirstPartTimer(19, 1e9);
        Assert.Equal(0d, (double)Data.tabBuff);
        // Level 20 gives the part-timer's first buff tier, level 25 the second.
        Press(UI.sceneMain.btn_mainArr[(int)UnlockCategory.alba]);
        Click(Alba0Buy);
        Assert.Equal(0.05, (double)Data.tabBuff, 6);
        Assert.Equal(0.01, (double)Data.secondsBuff, 6);
        for (int i = 0; i < 5; i++) Click(Alba0Buy);
        Assert.Equal(0.10, (double)Data.tabBuff, 6);
        Assert.Equal(0.02, (double)Data.secondsBuff, 6);
        // Worked: 11 × (1 + 0.10) = 12.1 per tap, and the per-second income is multiplied by 1 +
        // 0.02.
        Assert.Equal(11 * 1.1, Data.GetTotalCashPerTab(), 6);
        Assert.Equal(Data.cashPerSeconds * 1.02, Data.GetTotalCashPerSeconds(), 6);

        // Too little cash: no level, the same buffs.
        Engine.Frame(() => Data.SubtractCash(Cash));
        Click(Alba0Buy);
        Assert.Equal(25, (int)Data.main.Items.Albas[0].level);
        Assert.Equal(0.10, (double)Data.tabBuff, 6);
    }

    [Fact]
    public void B4_FeverStartsAfterAHundredQuickTapsAndMultipliesThem()
    {
        EnterMain();
        // Taps a tenth of a second apart fill the gauge more slowly than it drains.
        for (int i = 0; i < 100; i++) { Tap(); Engine.RunFrames(4); }
        Assert.False(UI.sceneMain.fever.isFever);

        // Taps with no frames run between them fill the gauge, and the loop stops as soon as fever
        // starts.
        for (int i = 0; i < 120 && !UI.sceneMain.fever.isFever; i++) Tap();
        Assert.True(UI.sceneMain.fever.isFever);
        // Fever switches the background music to the fever clip.
        Assert.Same(SoundMgr.Instance.bgSound[(int)ScreenId.fever], SoundMgr.Instance.bgAudioPlayer.clip);
        double cash = Cash;
        Tap();
        // A fever tap pays 1.2 times: 11 × 1.2 = 13.2.
        Assert.Equal(cash + 11 * 1.2, Cash, 6);
        // The fever is over within 25 seconds.
        Engine.RunSeconds(25);
        Assert.False(UI.sceneMain.fever.isFever);
    }

    [Fact]
    public void B5_AutoTouchRepeatsTheTapWhileHeldOnceBought()
    {
        EnterMain();
        // Without auto touch, a hold earns only its first tap, 11.
        Engine.Hold(0, 0, 100);
        Assert.Equal(11d, Cash);

        Press(UI.sceneMain.btn_mainArr[(int)UnlockCategory.item]);
        // The first purchase fails because Billing.Paid is not yet set. The failure message shows,
        // and auto touch stays off.
        Click("UIManager/sceneMain/menuParent/item/btn_autotouch");
        Engine.RunFrames(10);
        Assert.Equal(MainMessages.PaymentFailedMessages[3], TextAt(Popup + "defaultPopup/txt"));
        Assert.False(Data.main.Boosters.IsAutoTouch);
        Click(Popup + "defaultPopup/btn_yes");

        // With Billing.Paid set, the purchase succeeds. Frames run, up to 100, until the booster
        // flag turns on.
        Billing.Paid = true;
        Click("UIManager/sceneMain/menuParent/item/btn_autotouch");
        for (int i = 0; i < 100 && !Data.main.Boosters.IsAutoTouch; i++) Engine.Frame();
        Assert.True(ObscuredPrefs.GetBool("autotouch"));
        Assert.Equal(MainMessages.AutoClickItemMessages[3], TextAt(Popup + "defaultPopup/txt"));
        Click(Popup + "defaultPopup/btn_yes");
        Engine.Key(KeyCode.Escape);

        // Two seconds held: the first tap, then one every 0.1 s after 1.1 s.
        double cash = Cash;
        Engine.Hold(0, 0, 100);
        Assert.Equal(cash + 9 * 11, Cash);
    }

    [Fact]
    public void B6_TheCharactersSaySomethingWhenTouchedAndNowAndThen()
    {
        EnterMain();
        Transform bubbles = UI.sceneMain.characterDialog.transform;
        // Lists the texts of the bubbles currently active under the character dialog.
        Func<string[]> shown = () => Engine.Children(bubbles.gameObject).Where(b => b.activeSelf)
            .Select(b => b.transform.Find("txt_dialog").GetComponent<Text>().text).ToArray();
        var beggar = Data.main.Progress.Character;
        // Row 3 of each line table, the language these tests start in, holds the three lines that
        // character can say.
        string[] beggarLines = Enumerable.Range(0, 3).Select(i => BeggarText.BeggarLines[3, i]).ToArray();
        string[] kidLines = Enumerable.Range(0, 3).Select(i => KidsDialogue.KidsLines[3, i]).ToArray();

        // Touching the beggar shows exactly one of its lines, and 4.1 s later the bubble is gone.
        Engine.Frame(() => beggar.OnPointerDown(null));
        Assert.Contains(Assert.Single(shown()), beggarLines);
        Engine.RunSeconds(4.1f);
        Assert.Empty(shown());

        // While the characters are being moved, they say nothing.
        Click("UIManager/bottomBar/btn_changePos");
        Engine.Frame(() => beggar.OnPointerDown(null));
        Assert.Empty(shown());
        Click("UIManager/bottomBar/btn_changePos/panel/btn_complete");

        // Within 15 s with no touch, the beggar and the kid each speak on their own.
        var seen = new System.Collections.Generic.HashSet<string>();
        // Runs 750 frames and collects every line shown on any of them.
        for (int i = 0; i < 750; i++)
        {
            Engine.Frame();
            seen.UnionWith(shown());
        }
        Assert.Contains(seen, beggarLines.Contains);
        Assert.Contains(seen, kidLines.Contains);
    }

    [Fact]
    public void B7_TheCharactersAreMovedInsideTheScreenAndTheirPlacesSaved()
    {
        EnterMain();
        var beggar = Data.main.Progress.Character;
        var drag = new PointerEventData(EventSystem.current) { position = new Vector2(500, -400) };
        // Outside the move mode, a drag leaves the beggar at its start, (0, -100).
        Engine.Frame(() => beggar.OnDrag(drag));
        Assert.Equal(new Vector2(0, -100), beggar.currentPosition);

        Click("UIManager/bottomBar/btn_changePos");
        // In the move mode, the beggar's drag to (500, -400) is held inside the screen at (300,
        // -127). The kids' drag to (100, 100) is kept as it is.
        Engine.Frame(() => beggar.OnDrag(drag));
        Engine.Frame(() => UI.sceneMain.kids.OnDrag(new PointerEventData(EventSystem.current) { position = new Vector2(100, 100) }));
        Assert.Equal(new Vector2(300, -127), beggar.currentPosition);
        Click("UIManager/bottomBar/btn_changePos/panel/btn_complete");
        Assert.Equal(ScreenId2.main, State);

        // The places are saved on quit and read back after the restart.
        QuitWithSave();
        Restart();
        Engine.RunFrames(1);
        Assert.Equal(new Vector2(300, -127), (Vector2)Data.main.Progress.Character.transform.localPosition);
        Assert.Equal(new Vector2(100, 100), (Vector2)UI.sceneMain.kids.transform.localPosition);

        Click("UIManager/bottomBar/btn_changePos");
        // Reset puts both characters back where the scene placed them, whatever was saved.
        Click("UIManager/bottomBar/btn_changePos/panel/btn_reset");
        Assert.Equal(new Vector2(0, -100), (Vector2)Data.main.Progress.Character.transform.localPosition);   // where the scene put them
        Assert.Equal(new Vector2(0, 267.5f), (Vector2)UI.sceneMain.kids.transform.localPosition);
    }
}
