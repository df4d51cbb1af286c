/*
 * Drives the town through its UI paths, clicking as a player would, and checks the town data in
 * DataMgr and the keys saved in ObscuredPrefs after each step. A test enters the town in one of
 * two ways. It can start fresh through EnterTown, or it can use RestartWith, which writes saved
 * keys, restarts and enters, so an hour, a rain hour or owned items are set without playing up to
 * them. Each Random.InitState call sits just before the click whose roll it fixes. Moving it, or
 * adding a random call between the seed and that click, changes the asserted texts and amounts.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The town's jobs E1 to E13: its buildings, the day and the house, run as the Player runs them.</summary>
public class TownJobsTests : GameTest
{
    private const string Town = "UIManager/sceneTown/";
    private const string Menus = Town + "menuParent/";
    /// <summary>
    /// Expression-bodied, so each read fetches the town object DataMgr holds at that moment,
    /// including the one loaded after a Restart.
    /// </summary>
    private static TownSaveData TownData => DataMgr.Instance.town;
    /// <summary>
    /// Reads the txt child of the named popup under popupParent.
    /// </summary>
    private static string PopupText(string name) => TextAt("UIManager/popupParent/" + name + "/txt");
    /// <summary>
    /// An unresolved path counts as not shown instead of throwing, and activeInHierarchy also
    /// reports false when any parent is inactive.
    /// </summary>
    private static bool Shown(string path) => Engine.Find(path)?.activeInHierarchy == true;

    /// <summary>Starts the game (on a first start, past the language picker) and enters the town from the main menu.</summary>
    private void EnterTown(bool firstStart = true)
    {
        if (firstStart) EnterGame();
        else Engine.RunFrames(5);
        Click("UIManager/sceneMain/menuParent/main/btn_main_Town");
    }

    /// <summary>Sets saved keys, as an earlier game would have left them, and starts the game again from them.</summary>
    private void RestartWith(params (string key, int value)[] keys)
    {
        // The keys are written before Restart, so the restarted game loads them as if a previous
        // session had saved them.
        foreach (var (key, value) in keys) ObscuredPrefs.SetInt(key, value);
        Restart();
        // Always enters on the restart path, skipping EnterGame.
        EnterTown(false);
    }

    [Fact]
    public void E1_VisitingABuildingAdvancesTheHourAndMayPlayItsCartoon()
    {
        EnterTown();
        // Street button 5 opens the academy; its panel is 2_todayAcademy.
        Click(Menus + "main/5");
        Random.InitState(1); // the visit's roll plays an enter cartoon, the academy's first
        Click("UIManager/popupParent/enterMenu/btn_yes");

        // The accepted visit leaves the clock at hour 10 and stores the building's done flag under
        // isMenuDoneArr5.
        Assert.Equal(10, (int)TownData.TownCurrentTime);
        Assert.True(ObscuredPrefs.GetBool("isMenuDoneArr5", false));
        Assert.Equal("Academy 1, page 1.", TextAt(Town + "townCartoon/image_dialogArea/txt_dialog"));
        // Two next clicks reach the end of the cartoon: its next button hides and the academy
        // panel is left showing.
        Click(Town + "townCartoon/btn_next");
        Click(Town + "townCartoon/btn_next");
        Assert.False(Shown(Town + "townCartoon/btn_next"));
        Assert.True(Shown(Menus + "2_todayAcademy/btn_wiseSaying"));

        Click(Town + "btn_goBack");
        // A second visit on the same day is refused with a popup, and the hour stays 10, so the
        // refusal costs no time.
        Click(Menus + "main/5");
        Assert.Equal("There's no need to go again today.", PopupText("defaultPopup"));
        Assert.Equal(10, (int)TownData.TownCurrentTime);
    }

    [Fact]
    public void E2_AfterHour20TheBeggarSleepsAndAManaStartsTheNextDay()
    {
        EnterTown();
        // On a fresh start the next-day button only shows a notice, because the beggar hasn't
        // slept yet.
        Click(Town + "btn_nextDay");
        Assert.Equal("It's already morning", PopupText("textPopup"));
        Click("UIManager/popupParent/textPopup/btn_yes");

        // Hour 22 is past 20, so the visit to building 7 puts the beggar to sleep and sets
        // isSleep.
        RestartWith(("townCurrentTime", 22));
        Click(Menus + "main/7");
        Click("UIManager/popupParent/enterMenu/btn_yes");
        Assert.Equal(SleepPromptText.NightWaitMessage[3], TextAt(Town + "menuSleep/txt_info"));
        Assert.True(ObscuredPrefs.GetBool("isSleep", false));

        Click(Town + "btn_nextDay");
        // At night the next-day button asks for a mana through usePopup. Yes ends the sleep, and
        // the tuple shows mana 4, total day 2, weekday 1 and hour 8.
        Click("UIManager/popupParent/usePopup/btn_yes");
        Assert.False(Shown(Town + "menuSleep"));
        Assert.Equal((4, 2, 1, 8), ((int)DataMgr.Instance.mana, (int)TownData.TownTotalDay, (int)TownData.TownCurrentDay, (int)TownData.TownCurrentTime));
        Assert.False(ObscuredPrefs.GetBool("isSleep", true));
        // The day label joins the total day with the weekday in red.
        Assert.StartsWith("2day<color=red>(Tues)", TextAt(Town + "txt_townTotalDay"));
    }

    [Fact]
    public void E3_ItRainsAtTheDaysRainHour()
    {
        EnterGame();
        // Before the town is entered, the main screen's background sound is playing.
        Assert.True(SoundMgr.Instance.CompareCurrentBGSound(ScreenId.main));
        // The rain hour is saved as 10, so the day starts dry (weather 0) with the town sound.
        RestartWith(("todayRainOnTime", 10));
        Assert.Equal(0, SceneTown_Sky.Instance.m_todayWeather);
        Assert.True(SoundMgr.Instance.CompareCurrentBGSound(ScreenId.town));

        Visit(TownLocation.fortune); // hour 10
        Click(Town + "btn_goBack");

        // Coming back to the street at hour 10 turns on weather 1, swaps sky object 0 for object 2
        // and plays the rain sound.
        Assert.Equal(1, SceneTown_Sky.Instance.m_todayWeather);
        Assert.True(Shown("SceneTown_Sky/m_WeatherSkyObj/2") && !Shown("SceneTown_Sky/m_WeatherSkyObj/0"));
        Assert.True(SoundMgr.Instance.CompareCurrentBGSound(ScreenId.Raining));
    }

    [Fact]
    public void E4_UnLockOpensAMenu()
    {
        EnterTown();
        // Menu 11 is locked on a new game.
        Assert.True(TownData.IsMenuLocked[11]);

        // The unlock runs inside a frame so that its popup and button colour update as they would
        // during play.
        Engine.Frame(() => UIManager.Instance.sceneTown.UnLock((int)TownLocation.airport));
        // Save pushes the unlocked flag to ObscuredPrefs before it is read back. The key defaults
        // to true, so a missing key would fail the assertion.
        DataMgr.Instance.Save();

        Assert.False(ObscuredPrefs.GetBool("isMenuLockArr11", true));
        Assert.StartsWith("Airport", TextAt("UIManager/popupParent/unLockMenu/txt"));
        // The unlocked street button is tinted PaleYellow.
        Assert.Equal(GameConstants.PaleYellow, Engine.Find(Menus + "main/11").GetComponent<Image>().color);
    }

    [Fact]
    public void E5_TheHousesPointsGoToTheBuffsAndBackForAMana()
    {
        EnterTown();
        Click(Menus + "main/3");
        // Tab point button 0 and seconds point button 2 together use up the house's ten points: 0
        // remain, 1 goes to tab and 9 to seconds.
        Click(Menus + "0_house/btn_tabBuffPointArray/0");
        Click(Menus + "0_house/btn_secondsBuffPointArray/2");

        // The house's points are kept in the Cafe part of the town data.
        BeggarCompanyState house = TownData.Cafe;
        Assert.Equal((0, 1, 9), ((int)house.ExtraPoint, (int)house.TabBuffPoint, (int)house.SecondsBuffPoint));
        // The 9 seconds points give a secondsBuff of 0.09, compared to six decimals.
        Assert.Equal(0.09, (double)DataMgr.Instance.secondsBuff, 6);

        string stats = Menus + "0_house/scroll_house/beggarStatParent/";
        // The reset puts all 10 points back (1 + 9) and costs a mana, which leaves 4.
        Click(stats + "btn_resetPoint");
        Assert.Equal((10, 0, 0, 4), ((int)house.ExtraPoint, (int)house.TabBuffPoint, (int)house.SecondsBuffPoint, (int)DataMgr.Instance.mana));
        Assert.Equal("Remaining points : 10", TextAt(stats + "extraPoint/Text"));

        // With nothing spent, a second reset is refused and the mana stays at 4.
        Click(stats + "btn_resetPoint");
        Assert.Equal("No points to reset", PopupText("defaultPopup"));
        Assert.Equal(4, (int)DataMgr.Instance.mana);
    }

    [Fact]
    public void E6_AnOwnedWallpaperBecomesTheMainScreensBackground()
    {
        EnterGame();
        // Wallpaper 3 is saved as owned. Wallpaper 4 isn't owned, so its list entry is hidden.
        RestartWith(("isWallArr3", 1));
        Click(Menus + "main/3");
        Click(Menus + "0_house/housePanel/btn_showWall");
        string walls = Menus + "0_house/scroll_house/wallParent/";
        Assert.False(Shown(walls + "4"));

        Click(walls + "3");

        // In WallFlags, 1 marks an owned wallpaper and 2 the one in use. Choosing 3 marks it 2 and
        // leaves the default wallpaper 0 at 1.
        Assert.Equal((1, 2), (TownData.Cafe.WallFlags[0], TownData.Cafe.WallFlags[3]));
        Sprite wall = Engine.Find(Menus + "0_house").GetComponent<SceneTown_House>().wallSpriteArr[3];
        // Assert.Same checks that the main screen's bg shows the very sprite instance from the
        // house's array.
        Assert.Same(wall, Engine.Find("UIManager/sceneMain/gameScreenParent/bg").GetComponent<Image>().sprite);
    }

    [Fact]
    public void E7_AnOwnedCostumeDressesTheBeggar()
    {
        EnterGame();
        // Costume 2 is saved as owned. Row cloth2 stays hidden, and here row cloth1 is the one
        // that selects costume 2.
        RestartWith(("clothState2", 1));
        Click(Menus + "main/3");
        Click(Menus + "0_house/housePanel/btn_showCloth");
        string rows = Menus + "0_house/scroll_house/clothParent/";
        Assert.False(Shown(rows + "cloth2"));

        Click(rows + "cloth1");
        Click(Town + "btn_goBack");
        Click(Town + "btn_goSceneMain");

        Assert.Equal(2, TownData.MiniGame.SelectedClothIndex);
        Assert.Equal(ClothingItems.ClothingNames[3, 2], TextAt(rows + "cloth1/txt_name"));
        // After returning to the main screen, the character's animator layer 3 is fully weighted.
        Assert.Equal(1f, DataMgr.Instance.main.Progress.Character.GetComponent<Animator>().GetLayerWeight(3));
    }

    [Fact]
    public void E8_DonationsAndTheFreeDonationTakeCashAndGivePoints()
    {
        EnterTown();
        Click(Menus + "main/4");
        // With too little cash, building 4 shows the money-is-scarce popup.
        Assert.Equal("Money is scarce.", PopupText("defaultPopup"));
        Click("UIManager/popupParent/defaultPopup/btn_yes");

        // Adding the target minus the current cash sets cash to exactly 5.01001e11, whatever it
        // was before.
        DataMgr.Instance.AddCash(5.01001e11 - DataMgr.Instance.cash);
        Click(Menus + "main/4"); // the food, the first time
        Click("UIManager/popupCartoon/btn_skip");
        Visit(TownLocation.donate);
        // After the food and donation 3, cash is 5e11, extra points are 20 and donate points 10.
        // The bought donation's button then hides.
        Click(Menus + "1_donate/3/btn_buy");
        Assert.Equal(5e11, (double)DataMgr.Instance.cash, 0);
        Assert.Equal((20, 10), ((int)TownData.Cafe.ExtraPoint, (int)TownData.Shop.DonatePoint));
        Assert.False(Shown(Menus + "1_donate/3/btn_buy"));

        // The free donation takes all of the remaining 5e11. Extra points rise from 20 to 50 and
        // donate points from 10 to 40.
        Click(Menus + "1_donate/freeDonate/btn_buy");
        Random.InitState(14); // an angel comes
        Click("UIManager/popupParent/defaultPopup/btn_yes");
        Assert.Equal(0, (double)DataMgr.Instance.cash, 0);
        // Each free donation level raises the next cost by a factor of 1.03, so at level 1
        // NextCost is 5e11 × 1.03 = 5.15e11.
        Assert.Equal((1, 5e11 * Mathf.Pow(1.03f, 1)), ((int)TownData.Shop.FreeLevel, (double)TownData.Shop.NextCost));
        Assert.Equal((50, 40), ((int)TownData.Cafe.ExtraPoint, (int)TownData.Shop.DonatePoint));
        Assert.Equal(1, ObscuredPrefs.GetInt("donateLevel0", 0));
    }

    [Fact]
    public void E9_TheRefundPaysEveryDonationBack()
    {
        EnterTown();
        // The refund popup is opened inside a frame. With nothing donated, its yes button is
        // refused with a message.
        Engine.Frame(UIManager.Instance.popup.ShowDonatePopup);
        Click("UIManager/popupParent/donatePopup/btn_yes");
        Assert.Equal("반환할 기부금이 없습니다", PopupText("defaultPopup"));

        // The restart saves donation 0 at level 1 and the free donation at level 2.
        RestartWith(("donateLevel0", 1), ("freeLevel", 2));
        double cash = DataMgr.Instance.cash;
        Engine.Frame(UIManager.Instance.popup.ShowDonatePopup);
        Click("UIManager/popupParent/donatePopup/btn_yes");

        // The refund pays 1e9 for donation 0, plus the free donations at levels 0 and 1: 5e11 and
        // 5e11 × 1.03.
        Assert.Equal(cash + 1e9 + 5e11 + 5e11 * Mathf.Pow(1.03f, 1), (double)DataMgr.Instance.cash, 0);
        // Both keys are set back to 0. The -1 default shows that they were written, not merely
        // missing.
        Assert.Equal((0, 0), (ObscuredPrefs.GetInt("donateLevel0", -1), ObscuredPrefs.GetInt("freeLevel", -1)));
    }

    [Fact]
    public void E10_TheAcademyTellsAWiseSaying()
    {
        EnterTown();
        Visit(TownLocation.todayAcademy);
        Assert.False(Shown(Menus + "2_todayAcademy/btn_gag")); // jokes and small talk are in Korean only
        // Seed 5 fixes which saying the button draws.
        Random.InitState(5);
        Click(Menus + "2_todayAcademy/btn_wiseSaying");

        Assert.Equal("Save a little every day.", TextAt(Menus + "2_todayAcademy/txt_question"));
        Assert.Equal("Small sums add up.", TextAt(Menus + "2_todayAcademy/txt_answer"));
        Assert.Equal("Wise saying, page 1.", TextAt(Town + "townCartoon/image_dialogArea/txt_dialog"));
        // The next-page button moves the cartoon on to its second page.
        Click(Menus + "2_todayAcademy/btn_goNextPage");
        Assert.Equal("Wise saying, page 2.", TextAt(Town + "townCartoon/image_dialogArea/txt_dialog"));
    }

    [Fact]
    public void E11_TheWeeklyLuckyCanIsCheckedOnSundayAndTheInstantOneAfterAnAd()
    {
        EnterTown();
        // Ten mana are added so that the mana-paid can can be bought.
        DataMgr.Instance.AddMana(10);
        Visit(TownLocation.todayLottery);
        string lottery = Menus + "3_todayLottery/";
        Click(lottery + "btn_buyLotteryWithCash");
        Assert.Equal("Money is scarce.", PopupText("defaultPopup"));
        Click("UIManager/popupParent/defaultPopup/btn_yes");

        // Cash is set to exactly 1e6. A seeded roll with a fixed cash makes the prize exact.
        DataMgr.Instance.AddCash(1e6 - DataMgr.Instance.cash);
        Random.InitState(13); // rank 4 of the instant can: 1 % of the cash
        Click(lottery + "btn_buyLotteryWithMana");
        Engine.Frame(); // the ad reports on the next frame
        Assert.StartsWith("<size=40><color=orange>4", PopupText("defaultPopup"));
        Click("UIManager/popupParent/defaultPopup/btn_yes");
        // The mana-paid can takes no cash and pays rank 4's 1 %: 1e6 + 1e4 = 1.01e6.
        Assert.Equal(1.01e6, (double)DataMgr.Instance.cash, 0);

        NextDay();
        Visit(TownLocation.todayLottery);
        // The next day the weekly can is bought with cash, which takes cash from 1.01e6 back to
        // 1e6.
        Click(lottery + "btn_buyLotteryWithCash");
        Click("UIManager/popupParent/defaultPopup/btn_yes");
        Assert.Equal(1e6, (double)DataMgr.Instance.cash, 0);
        // Days 2 to 6 each move on a day and visit the fortune teller, so the weekly can's
        // checking day is reached.
        for (int day = 2; day <= 6; day++)
        {
            NextDay();
            Visit(TownLocation.fortune);
        }
        Click(Town + "btn_goBack");
        Visit(TownLocation.todayLottery);
        Random.InitState(9); // rank 4 of the weekly can
        Click(lottery + "btn_checkLottery");
        Click("UIManager/popupParent/defaultPopup/btn_yes");
        // Rank 4 of the weekly can pays 1e4 at this cash.
        Assert.Equal(1e6 + 1e4, (double)DataMgr.Instance.cash, 0);

        NextDay();    // the next week, with no visit on its first day: a new can is on sale
        Visit(TownLocation.fortune);
        NextDay();
        Visit(TownLocation.todayLottery);
        Assert.True(Shown(lottery + "btn_buyLotteryWithCash"));
    }

    [Fact]
    public void E12_TheFortuneTellerSellsTodaysFortune()
    {
        EnterTown();
        Visit(TownLocation.fortune);
        // With too little cash the fortune teller refuses.
        Click(Menus + "4_fortune/btn_choiceMenu");
        Assert.Equal("Money is scarce.", PopupText("defaultPopup"));
        Click("UIManager/popupParent/defaultPopup/btn_yes");

        DataMgr.Instance.AddCash(60000 - DataMgr.Instance.cash);
        // Seed 1 fixes the fortune text.
        Random.InitState(1);
        Click(Menus + "4_fortune/btn_purchase");

        // The purchase takes 50000 of the 60000, leaving 10000.
        Assert.Equal(10000, (double)DataMgr.Instance.cash, 0);
        Assert.Equal("Today's fortune", TextAt(Menus + "4_fortune/txt_title"));
        Assert.Equal("Good news may come soon.", TextAt(Menus + "4_fortune/txt_dialog"));
    }

    [Fact]
    public void E13_TheBankKeepsDepositsAndPaysThemBackWithInterest()
    {
        EnterTown();
        Visit(TownLocation.bank);
        string bank = Menus + "5_bank/";
        // Bank slot 0 refuses while cash is short. Once cash is 3e8, the same click opens the
        // deposit cartoon.
        Click(bank + "0");
        Assert.Equal("Money is scarce.", PopupText("defaultPopup"));
        Click("UIManager/popupParent/defaultPopup/btn_yes");

        DataMgr.Instance.AddCash(3e8 - DataMgr.Instance.cash);
        Click(bank + "0");
        Click("UIManager/popupCartoon/btn_skip");
        // The free-amount entry, two presses of key 0 and yes deposit all 3e8, as the next
        // assertion shows.
        Click(bank + "btn_freeAdd");
        Click(bank + "inputParent/buttonParent/0");
        Click(bank + "inputParent/buttonParent/0");
        Click(bank + "inputParent/btn_yes");
        Assert.Equal("Savings success!\nThat's great!", PopupText("textPopup"));
        Assert.Equal((0, 3e8), ((double)DataMgr.Instance.cash, (double)TownData.Gym.TotalDeposit));

        // Whatever interest is pending now is read, so the one-second step is measured from here.
        double interest = TownData.Gym.InterestRate;
        Engine.RunSeconds(1.05f); // a second's interest: a millionth of the deposit
        Assert.Equal(interest + 300, (double)TownData.Gym.InterestRate);
        Click(bank + "image_titleUnder/btn_withdraw");
        // The withdrawal pays back the deposit and all pending interest, and leaves the deposit at
        // 0.
        Assert.Equal((3e8 + interest + 300, 0), ((double)DataMgr.Instance.cash, (double)TownData.Gym.TotalDeposit));
    }
}
