using System;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>The jobs of the main menus (the panels under UIManager/sceneMain/menuParent), pressed as the Player presses them.</summary>
public class MainMenuJobsTests : GameTest
{
    /// <summary>
    /// All paths start at UIManager; Item nests under Menus, so Item + "btn_showAds" is
    /// UIManager/sceneMain/menuParent/item/btn_showAds.
    /// </summary>
    private const string Menus = "UIManager/sceneMain/menuParent/", Popups = "UIManager/popupParent/", Item = Menus + "item/";
    /// <summary>
    /// Index into the per-language text arrays that matches the English pick EnterGame makes; it is
    /// also the first index of the two-dimensional DollNames.
    /// </summary>
    private const int English = 3;

    private static DataMgr Data => DataMgr.Instance;

    /// <summary>
    /// Read through an explicit cast so asserts and arithmetic work on a plain double.
    /// </summary>
    private static double Cash => (double)Data.cash;

    /// <summary>Enters the game and presses the main menu's button for this panel.</summary>
    private void Open(string button)
    {
        // Open runs EnterGame, so a test calls it once per start of the game; C14 calls it again
        // only after Data.ResetAll.
        EnterGame();
        Click(Menus + "main/btn_main_" + button);
    }

    /// <summary>The text of a popup that is shown.</summary>
    private static string Shown(string popup)
    {
        // Checks the popup object itself with activeSelf before reading its text, so a hidden
        // popup's old text cannot pass an assert.
        Assert.True(Engine.Find(Popups + popup).activeSelf, popup + " is not shown");
        return TextAt(Popups + popup + "/txt");
    }

    private static bool Active(string path) => Engine.Find(path).activeSelf;

    /// <summary>Runs frames until a service or the web server has answered.</summary>
    private static void RunUntil(Func<bool> done)
    {
        // The condition is tested before each frame, so one that already holds runs no frame;
        // after 500 frames the final assert fails with it still false.
        for (int i = 0; i < 500 && !done(); i++) Engine.Frame();
        Assert.True(done());
    }

    [Fact]
    public void C1_TheBossBeggarLevelsUpForCashAndLearnsJackpotAtLevel200()
    {
        Open("Beggar");
        string card = Menus + "beggar/btn_beggar";
        // With only the starting cash this press leaves the boss at Lv 1.
        Click(card);
        Assert.Equal("Lv 1", TextAt(card + "/txt_level"));

        Data.AddCash(1e12);
        for (int i = 0; i < 199; i++) Click(card);
        // The price of leaving level n is Math.Round(10 * 1.05^n) + 990, summed for n = 1 to 199.
        // Level 1 costs Math.Round(10.5) + 990 = 1000, since Math.Round rounds halves to even, and
        // level 2 costs Math.Round(11.025) + 990 = 1001.
        double paid = Enumerable.Range(1, 199).Sum(level => Math.Round(10 * Math.Pow(1.05, level)) + 990);
        Assert.Equal(1e12 - paid, Cash);
        Assert.Equal("Lv 200", TextAt(card + "/txt_level"));
        Assert.Equal(SkillUnlocks.JackpotLearnedMessages[English], Shown("defaultPopup"));
        // Taken before Restart so the per-tap cash read back from the save can be compared with
        // it.
        double perTap = Data.GetTotalCashPerTab();

        Restart();
        Assert.Equal(200, (int)Data.main.Progress.Character.level);
        Assert.Equal(1e12 - paid, Cash);
        Assert.Equal(perTap, Data.GetTotalCashPerTab());
    }

    [Fact]
    public void C2_TheSkillsLevelUpForManaAndRunWithATenMinuteCooldown()
    {
        Open("Beggar");
        string menu = Menus + "beggar/", bar = menu + "skillBar/";
        Data.AddCash(1e12);
        // 249 presses go past level 200, so the Jackpot popup from C1 opens on the way and is
        // closed by the next line.
        for (int i = 0; i < 249; i++) Click(menu + "btn_beggar");
        Click(Popups + "defaultPopup/btn_yes");
        Click(menu + "btn_skill0");
        Click(menu + "btn_skill0");
        Assert.Equal("Lv 3", TextAt(menu + "btn_skill0/txt_level"));
        // Two upgrades to Lv 3 leave 2 mana, too few for the third press, which is refused and
        // leaves the level unchanged.
        Assert.Equal(2, (int)Data.mana);
        Click(menu + "btn_skill0");
        Assert.Equal(MainMessages.NotEnoughManaMessages[English], Shown("defaultPopup"));
        Assert.Equal("Lv 3", TextAt(menu + "btn_skill0/txt_level"));
        Click(Popups + "defaultPopup/btn_yes");

        double cash = Cash, perTap = Data.GetTotalCashPerTab();
        Click(bar + "btn_doSkill0");
        // Skill 0 pays 200 taps' worth of per-tap cash at once; the second press during its
        // cooldown pays nothing.
        Assert.Equal(cash + perTap * 200, Cash);
        // Either text passes, since the countdown may already have ticked once after the press.
        Assert.Contains(TextAt(bar + "btn_doSkill0/txt_coolTime"), new[] { "10:00", "09:59" });
        Click(bar + "btn_doSkill0");
        Assert.Equal(cash + perTap * 200, Cash);

        cash = Cash;
        Click(bar + "btn_doSkill1");
        Assert.True(UIManager.Instance.sceneMain.onSkill);
        Engine.RunSeconds(31);
        Assert.False(UIManager.Instance.sceneMain.onSkill);
        // Skill 1 runs until some time within 31 seconds and in that time pays 149 to 150 taps'
        // worth, the range allowing for one payment at the edge of the run.
        Assert.InRange((Cash - cash) / perTap, 149, 150);

        Restart();
        // Every skill in skillArr must report cooldown after Restart, so the cooldown is restored
        // from the save.
        Assert.True(UIManager.Instance.sceneMain.menuArr[0].GetComponent<SceneMain_Beggar>().skillArr.All(s => (bool)s.onSkillCool));
    }

    [Fact]
    public void C3_PartTimersAreHiredAndLevelledForCashAndTheTenthLevelUnlocksTheNext()
    {
        Open("Alba");
        string buy = Menus + "alba/0/image_buy";
        Alba first = Data.main.Items.Albas[0], second = Data.main.Items.Albas[1];
        // With no cash the press does not hire: the first part-timer stays at level 0.
        Click(buy);
        Assert.Equal(0, (int)first.level);

        Data.AddCash(1e6);
        Click(buy);
        // The first hire costs 10000; the precision argument rounds both values to two decimal
        // places before comparing.
        Assert.Equal(1e6 - 10000, Cash, 2d);
        Assert.Equal(10, Data.GetTotalCashPerSeconds());
        // Level -1 marks the second part-timer as not yet available; it becomes 0 once the first
        // reaches Lv 10.
        Assert.Equal(-1, (int)second.level);
        for (int i = 0; i < 9; i++) Click(buy);
        Assert.Equal("Lv 10", TextAt(Menus + "alba/0/txt_level"));
        Assert.Equal(0, (int)second.level);
        double cash = Cash;
        Engine.RunSeconds(1);
        // One second at Lv 10 must pay Math.Ceiling(10 * 11 * 10 * 0.5) = 550, compared to six
        // decimal places.
        Assert.Equal(cash + Math.Ceiling(10 * 11 * 10 * 0.5), Cash, 6);

        Restart();
        Assert.Equal(10, (int)Data.main.Items.Albas[0].level);
    }

    [Fact]
    public void C4_APartTimerIsHiddenAndShownAgain()
    {
        Open("Alba");
        string hide = Menus + "alba/0/btn_hide", figure = "UIManager/sceneMain/gameScreenParent/albaParent/0";
        // Before the part-timer is hired, pressing hide keeps the Hide label and isHide false.
        Click(hide);
        Assert.Equal(DanceCharacters.HideLabels[English], TextAt(hide));
        Assert.False(Data.main.Items.Albas[0].isHide);

        // 1e4 covers exactly the 10000 first hire shown in C3.
        Data.AddCash(1e4);
        Click(Menus + "alba/0/image_buy");
        Assert.True(Active(figure));
        Click(hide);
        Assert.False(Active(figure));
        Assert.Equal(DanceCharacters.ShowLabels[English], TextAt(hide));
        Click(hide);
        Assert.True(Active(figure));
        Assert.Equal(DanceCharacters.HideLabels[English], TextAt(hide));
    }

    [Fact]
    public void C5_AssetsAreBoughtAndSoldAtTheirDriftingPriceAndAllSoldAtOnce()
    {
        Open("Wealth");
        string wealth = Menus + "wealth/";
        Click(wealth + "main/btn_sellAllWealth");
        Assert.Equal(AssetTexts.NoAssetsToSellMessage[English], Shown("textPopup"));
        Click(Popups + "textPopup/btn_yes");
        // Opens the first category; collection children 2 and 3 are the assets at wealthGrid[0][0]
        // and [0][1].
        Click(wealth + "main/scrollMenu/0");
        Click(wealth + "collection/2/image_buy");
        Wealth stamp = Data.main.Shop.wealthGrid[0][0], second = Data.main.Shop.wealthGrid[0][1];
        // State 0 means not owned; the same image_buy button buys when the state is 0 and sells
        // when it is 1.
        Assert.Equal(0, (int)stamp.state);

        Data.AddCash(1e9);
        Click(wealth + "collection/2/image_buy");
        Click(wealth + "collection/3/image_buy");
        Assert.Equal(1e9 - stamp.startCost - second.startCost, Cash);
        Assert.Equal(1, (int)stamp.state);
        Engine.RunSeconds(4);
        double cash = Cash, price = (double)stamp.currentCost;
        // After 4 seconds the price has drifted to no less than the buying price, and selling pays
        // that current price.
        Assert.True(price >= stamp.startCost);
        Click(wealth + "collection/2/image_buy");
        Assert.Equal(cash + price, Cash);
        Assert.Equal(0, (int)stamp.state);

        cash = Cash;
        price = (double)second.currentCost;
        Click(wealth + "btn_back");
        // Sell-all is on the wealth main page, so the test first goes back, then confirms in
        // usePopup and receives the second asset's current price.
        Click(wealth + "main/btn_sellAllWealth");
        Assert.Equal(AssetTexts.SellAllConfirmMessage[English], Shown("usePopup"));
        Click(Popups + "usePopup/btn_yes");
        Assert.Equal(cash + price, Cash);
        Assert.Equal(0, (int)second.state);
    }

    [Fact]
    public void C6_CompaniesAreBoughtInvestedInAndSoldAndTheirPricesMoveEveryMinute()
    {
        Open("Company");
        string company = Menus + "company/scroll/1/";
        WealthCompany first = Data.main.Skills.companies[0];
        Click(company + "image_buy");
        Assert.Equal(0, (int)first.state);

        Data.AddCash(1e14);
        Click(company + "image_buy");
        // The first company costs 2e13 and one investment 2e12, raising investLevels[0] to 2 and
        // per-tap cash from 11 to 11 * (1 + 1.2) = 24.2.
        Assert.Equal(1e14 - 2e13, Cash);
        Click(company + "invest");
        Assert.Equal(1e14 - 2e13 - 2e12, Cash);
        Assert.Equal(2, (int)Data.main.Skills.investLevels[0]);
        Assert.Equal(11 * (1 + 1.2), Data.GetTotalCashPerTab(), 6);
        // The price after investing, 2.2e13, equals the 2e13 paid plus the 2e12 invested.
        Assert.Equal(2.2e13, (double)first.currentCost);
        Engine.RunSeconds(60);
        // A minute moves the price by a factor of 1.0001, to 2.2002e13; precision 1 compares to
        // one decimal place.
        Assert.Equal(2.2e13 * 1.0001, (double)first.currentCost, 1d);

        double cash = Cash;
        Click(company + "image_buy");
        Assert.Equal(cash + 2.2e13 * 1.0001, Cash, 1d);
        // State 2 is sold with image_cool shown, and a press in that state does not buy again.
        Assert.Equal(2, (int)first.state);
        Assert.True(Active(company + "image_cool"));
        Click(company + "image_buy");
        Assert.Equal(2, (int)first.state);
    }

    [Fact]
    public void C7_CountriesAreBoughtAndTheirTaxCollected()
    {
        Open("Country");
        string country = Menus + "country/";
        Click(country + "scroll/1/image_buy");
        Click(country + "btn_getTax");
        // With no country bought, the tax button opens no popup.
        Assert.False(Active(Popups + "countryPopup"));

        Data.AddCash(1.5e15);
        Click(country + "scroll/1/image_buy");
        // The first country costs 1e15, leaving 0.5e15 of the 1.5e15 added.
        Assert.Equal(0.5e15, Cash);
        Assert.Equal(2e9, (double)Data.main.Donations.TotalTax);
        Engine.RunSeconds(10);
        double tax = (double)Data.main.Donations.PendingCash;
        // Ten seconds at 2e9 of tax each must give nine or ten payments, so the pending sum lies
        // between 1.8e10 and 2e10.
        Assert.InRange(tax, 9 * 2e9, 10 * 2e9);
        Click(country + "btn_getTax");
        Click(Popups + "countryPopup/btn_yes0");
        Assert.Equal(0.5e15 + tax, Cash);
        // Collecting moves all pending tax into cash and sets PendingCash to zero.
        Assert.Equal(0, (double)Data.main.Donations.PendingCash);
        Assert.StartsWith(CountryTexts.GetCashMessages[English], Shown("defaultPopup"));
        Assert.Equal(CountryTexts.HappyCountryPrefix[English] + 1 + CountryTexts.HappyCountrySuffix[English], TextAt(country + "txt_happyCountry"));
    }

    [Fact]
    public void C8_TheBoostersMultiplyTheCashPerTapAndPerSecondForTenSeconds()
    {
        Open("Alba");
        Data.AddCash(1e4);
        Click(Menus + "alba/0/image_buy");
        Click("UIManager/sceneMain/btn_goMain");
        Click(Menus + "main/btn_main_Item");
        Click(Item + "manaItems/0");
        // The booster costs one of the 5 starting mana and multiplies the 11 per tap by ten; a
        // second press while it runs is refused.
        Assert.Equal(4, (int)Data.mana);
        Assert.Equal(11 * 10, Data.GetTotalCashPerTab());
        Click(Item + "manaItems/0");
        Assert.Equal(MainMessages.GoldTabBoosterInUseMessages[English], Shown("defaultPopup"));
        Click(Popups + "defaultPopup/btn_yes");
        // 10.1 seconds lets the ten-second booster end with a margin of one frame.
        Engine.RunSeconds(10.1f);
        Assert.Equal(11, Data.GetTotalCashPerTab());
        Click(Item + "goldmanaItems/0");
        // The golden-mana booster multiplies per tap by 100 and uses one of the two starting
        // golden mana.
        Assert.Equal(11 * 100, Data.GetTotalCashPerTab());
        Engine.RunSeconds(10.1f);

        Click("UIManager/sceneMain/btn_goMain");
        string quick = "UIManager/sceneMain/quickItem/";
        Click(quick + "btn_showQuickItem");
        Click(quick + "content/btn_boostSeconds");
        // One hired part-timer gives 10 per second, so the quick booster gives 100 and the big one
        // 1000.
        Assert.Equal(10 * 10, Data.GetTotalCashPerSeconds());
        Engine.RunSeconds(10.1f);
        Click(quick + "content/btn_boostBigSeconds");
        Assert.Equal(10 * 100, Data.GetTotalCashPerSeconds());
        // The big per-second booster used the last golden mana, so the big tap booster is refused.
        Assert.Equal(0, (int)Data.goldmana);
        Click(quick + "content/btn_boostBigTab");
        Assert.Equal(MainMessages.NotEnoughGoldenManaMessages[English], Shown("defaultPopup"));
        // Mana is 5 less the tap booster and the per-second booster: 3.
        Assert.Equal("3", TextAt(quick + "content/txt_mana"));
    }

    [Fact]
    public void C9_TheQuickBarIsShownAndHiddenAndKeepsItsState()
    {
        EnterGame();
        string quick = "UIManager/sceneMain/quickItem/";
        // On a fresh start the quick bar content is hidden and its show button visible.
        Assert.False(Active(quick + "content"));
        Click(quick + "btn_showQuickItem");
        Assert.True(Active(quick + "content"));
        Assert.False(Active(quick + "btn_showQuickItem"));
        Engine.RunSeconds(30);

        Restart();
        // After Restart the bar is still open, so its shown state came back from the save.
        Assert.True(Active(quick + "content"));
        Click(quick + "content/btn_hideQuickItem");
        Assert.False(Active(quick + "content"));
        Assert.True(Active(quick + "btn_showQuickItem"));
    }

    [Fact]
    public void C10_AVideoGivesOneManaUnlessABoosterIsRunning()
    {
        Open("Item");
        Click(Item + "btn_showAds");
        Engine.Frame();
        // An answered video adds one mana to the starting 5; the frame after the click lets the
        // ad's answer arrive.
        Assert.Equal(6, (int)Data.mana);
        Assert.Equal(MainMessages.ManaObtainedOneMessages[English], Shown("defaultPopup"));
        Click(Popups + "defaultPopup/btn_yes");
        Click(Item + "btn_showAds2");
        Engine.Frame();
        Assert.Equal(7, (int)Data.mana);
        Click(Popups + "defaultPopup/btn_yes");

        // The booster costs one mana, leaving 6; while it runs both video buttons show no ad and
        // give nothing.
        Click(Item + "manaItems/0");
        int ads = Engine.AdsShown;
        Click(Item + "btn_showAds");
        Click(Item + "btn_showAds2");
        Engine.RunFrames(2);
        Assert.Equal(6, (int)Data.mana);
        Assert.Equal(ads, Engine.AdsShown);
    }

    [Fact]
    public void C11_TheOfferwallsOpenAndNoRewardComes()
    {
        // Picks Korean instead of calling EnterGame, then runs the same five frames to enter the
        // game.
        Engine.Frame(Engine.Find("LoadScene").GetComponent<LoadScene>().Korean);
        Engine.RunFrames(5);
        Click(Menus + "main/btn_main_Item");
        int logged = Engine.Log.Count;
        Click(Item + "btn_showOfferWall");
        Click(Item + "btn_showOfferWall2");
        Engine.RunFrames(5);
        // Only log lines written after the clicks are searched; one offerwall logs a line starting
        // "nas: open", the other "igaworks: openOfferwall".
        Assert.Contains(Engine.Log.Skip(logged), line => line.StartsWith("nas: open"));
        Assert.Contains("igaworks: openOfferwall", Engine.Log.Skip(logged));
        // Golden mana stays at its starting 2: the offerwalls give no reward.
        Assert.Equal(2, (int)Data.goldmana);
    }

    [Fact]
    public void C12_TheFacebookPageGivesTenManaOnce()
    {
        Open("Item");
        int logged = Engine.Log.Count;
        Click(Item + "manaItems/3");
        Assert.Contains("OpenURL " + GameConstants.FacebookPageUrl, Engine.Log.Skip(logged));
        // Opening the page adds ten mana to the starting 5, and buyAfter marks the reward as
        // taken.
        Assert.Equal(15, (int)Data.mana);
        Assert.Equal(MainMessages.ManaObtainedTenMessages[English], Shown("defaultPopup"));
        Assert.True(Active(Item + "manaItems/3/buyAfter"));
        Click(Popups + "defaultPopup/btn_yes");
        Click(Item + "manaItems/3");
        // A second press gives nothing more.
        Assert.Equal(15, (int)Data.mana);
    }

    [Fact]
    public void C13_HypnosisGivesHalfTheCashOnce()
    {
        Open("Item");
        Data.AddCash(1000);
        Click(Item + "manaItems/2");
        Assert.Equal(MainMessages.HypnosisConfirmMessages[English], Shown("usePopup"));
        Click(Popups + "usePopup/btn_yes");
        Assert.Equal(UiTextCatalog.ObtainedPrefixes[English] + "500 $", Shown("defaultPopup"));
        Click(Popups + "defaultPopup/btn_yes");
        // Hypnosis adds half the cash held, 500 of 1000, and sets IsInviteFriends; afterwards the
        // button opens no confirmation and cash stays 1500.
        Assert.Equal(1500, Cash);
        Assert.True(Data.main.Boosters.IsInviteFriends);
        Click(Item + "manaItems/2");
        Assert.False(Active(Popups + "usePopup"));
        Assert.Equal(1500, Cash);
    }

    [Fact]
    public void C14_APurchaseFailsWhileTheStoreAnswersUnpaid()
    {
        Open("Item");
        Click(Item + "IAPItems/0");
        // The store shows the payment in progress, then the unpaid answer replaces it with the
        // failure popup, and mana stays at 5.
        Assert.Equal(MainMessages.PaymentInProgressMessages[English], Shown("systemPopup"));
        RunUntil(() => Active(Popups + "defaultPopup"));
        Assert.Equal(MainMessages.PaymentFailedMessages[English], Shown("defaultPopup"));
        Assert.False(Active(Popups + "systemPopup"));
        Assert.Equal(5, (int)Data.mana);
    }

    [Fact]
    public void C14_EachPaidPackGivesItsRewardAndAPurchaseIsRestored()
    {
        Billing.Paid = true;
        Open("Item");
        // Rewards per pack by index of IAPItems child: mana and golden mana added.
        int[] mana = { 50, 120, 700, 1500, 50, 300, 1000 }, gold = { 0, 0, 0, 0, 60, 350, 1000 };
        for (int i = 0; i < mana.Length; i++)
        {
            int before = Data.mana, goldBefore = Data.goldmana;
            Click(Item + "IAPItems/" + i);
            // Every pack adds mana, so a change in mana marks the purchase as done.
            RunUntil(() => Data.mana != before);
            Assert.Equal(before + mana[i], (int)Data.mana);
            Assert.Equal(goldBefore + gold[i], (int)Data.goldmana);
            Click(Popups + "defaultPopup/btn_yes");
        }
        Click(Item + "btn_autotouch");
        // The auto-touch pack adds no mana, so the wait is on its flag, and its button is hidden
        // once bought.
        RunUntil(() => Data.main.Boosters.IsAutoTouch);
        Assert.False(Active(Item + "btn_autotouch"));

        Data.ResetAll();
        Engine.Frame();
        // ResetAll clears the progress, so the game is entered again from its language picker
        // before restoring.
        Open("Item");
        Assert.False(Data.main.Boosters.IsAutoTouch);
        Click(Item + "btn_restore");
        // Restore gives auto-touch back to the cleared progress.
        RunUntil(() => Data.main.Boosters.IsAutoTouch);
        Assert.Equal(MainMessages.AutoClickItemMessages[English], Shown("defaultPopup"));
    }

    [Fact]
    public void C15_TheSalePacksCountDownAndArePaidOnce()
    {
        EnterGame();
        // The first sale's countdown reads 47 or 48 hours, as "H : M : S".
        Assert.Matches("^4[78] : [0-9]+ : [0-9]+$", TextAt("UIManager/btn_sales/Text"));
        Click("UIManager/btn_sales");
        Click(Popups + "saleEventPopup/button");
        RunUntil(() => Active(Popups + "defaultPopup"));
        Assert.Equal(MainMessages.PaymentFailedMessages[English], Shown("defaultPopup"));
        Click(Popups + "defaultPopup/btn_yes");

        Billing.Paid = true;
        Click("UIManager/btn_sales");
        Click(Popups + "saleEventPopup/button");
        // The paid sale adds 20 golden mana to 2 and 500 mana to 5, then hides its button.
        RunUntil(() => Data.goldmana == 22);
        Assert.Equal(505, (int)Data.mana);
        Assert.False(Active("UIManager/btn_sales"));
        Click(Popups + "defaultPopup/btn_yes");

        Data.AddCash(1e12);
        // After adding cash the second sale's button appears within 500 frames; its countdown
        // reads 23 or 24 hours.
        RunUntil(() => Active("UIManager/btn_saleEvent"));
        Engine.RunSeconds(1.1f);
        Assert.Matches("^2[34] : [0-9]+ : [0-9]+$", TextAt("UIManager/btn_saleEvent/Text"));
        Click("UIManager/btn_saleEvent");
        Click(Popups + "saleEventByGoldPopup/button");
        RunUntil(() => Data.goldmana == 52);
        Assert.Equal(905, (int)Data.mana);
        // The second sale adds 30 golden mana and 400 mana and ends as EventState.END in slot 0.
        Assert.Equal((int)EventState.END, Data.main.EventPurchaseArray[0]);
        Assert.False(Active("UIManager/btn_saleEvent"));
    }

    [Fact]
    public void C16_TheCanPowerRisesForManaGoldenManaOrVideos()
    {
        Open("CanPower");
        string cards = Menus + "canPower/buttonParent/";
        SaveData can = Data.main.Dolls;
        Click(cards + "cashPerTab/btn_mana");
        Assert.Equal(CanUpgradeTexts.ReinforcementSuccessMessages[English], Shown("defaultPopup"));
        // The mana reinforcement takes all 5 mana, sets CurrentRate to 50 and per-tap cash to 11 *
        // 1.5 = 16.5.
        Assert.Equal(50, (double)can.CurrentRate);
        Assert.Equal(0, (int)Data.mana);
        Assert.Equal(11 * 1.5, Data.GetTotalCashPerTab(), 6);
        Click(Popups + "defaultPopup/btn_yes");
        Click(cards + "cashPerTab/btn_mana");
        // A second press with no mana leaves the level at 1.
        Assert.Equal(1, (int)can.CashPerTabLevel);

        Click(cards + "cashPerSeconds/btn_goldMana");
        Assert.Equal(1, (int)can.CashPerSecondsLevel);
        // The golden-mana reinforcement takes one of the 2 golden mana.
        Assert.Equal(1, (int)Data.goldmana);
        Click(Popups + "defaultPopup/btn_yes");
        // A video succeeds on a roll of 33 or less out of 100, and after six misses at most: the seed gives a success.
        int seed = Enumerable.Range(0, 100).First(n => { UnityEngine.Random.InitState(n); return UnityEngine.Random.Range(0, 100) <= 33; });
        for (int i = 0; i < 7 && can.CashPerSecondsLevel == 1; i++)
        {
            // Reseeding before every press gives each video the same first roll; the loop stops
            // once the level reaches 2 and tries at most seven times.
            UnityEngine.Random.InitState(seed);
            Click(cards + "btn_adsForUpgrade2");
            Engine.Frame();
            Click(Popups + "defaultPopup/btn_yes");
        }
        Assert.Equal(2, (int)can.CashPerSecondsLevel);
        // TargetRate is now 10 + 20 = 30, while the per-tap level stays 1.
        Assert.Equal(10 + 20, (double)can.TargetRate);
        Assert.Equal(1, (int)can.CashPerTabLevel);

        // No video plays while a booster runs, and the button plays one again once it is over.
        Data.AddMana(1);
        // Escape leaves the panel so the quick bar's tap booster can take the mana just added.
        Engine.Key(KeyCode.Escape);
        Click("UIManager/sceneMain/quickItem/btn_showQuickItem");
        Click("UIManager/sceneMain/quickItem/content/btn_boostTab");
        Click(Menus + "main/btn_main_CanPower");
        int ads = Engine.AdsShown;
        Click(cards + "btn_adsForUpgrade1");
        Engine.RunSeconds(10.1f);
        // A video pressed while the booster runs plays no ad, and after the 10.1 seconds the same
        // button plays exactly one.
        Assert.Equal(ads, Engine.AdsShown);
        Click(cards + "btn_adsForUpgrade1");
        Engine.Frame();
        Assert.Equal(ads + 1, Engine.AdsShown);
    }

    [Fact]
    public void C17_TheClawMachineDrawsADollForThirtyMana()
    {
        Open("Doll");
        string buy = Menus + "doll/buyDoll/";
        Click(buy + "btn_buyMana");
        Click(Popups + "purchasePopup/btn_yes");
        // With the 5 starting mana the draw is refused.
        Assert.Equal(MainMessages.NotEnoughManaMessages[English], Shown("defaultPopup"));
        Click(Popups + "defaultPopup/btn_yes");

        Data.AddMana(25);
        Click(buy + "btn_buyMana");
        Click(Popups + "purchasePopup/btn_yes");
        // 25 added makes 30, which the draw spends; one doll is owned and gives a 30 seconds buff.
        Assert.Equal(0, (int)Data.mana);
        Assert.Equal(1, Data.main.Wealth.Values.Sum(v => (int)v));
        Assert.Equal(30, Data.GetSecondsBuff());
        Assert.True(Active(Popups + "dollAnimPopup"));
        Engine.RunSeconds(2.1f);
        // The draw's animation popup closes within 2.1 seconds, and dollPopup then names the doll
        // drawn.
        Assert.False(Active(Popups + "dollAnimPopup"));
        int doll = Array.FindIndex(Data.main.Wealth.Values, v => v == 1);
        Assert.Contains(ClawMachineTexts.DollNames[English, doll], Shown("dollPopup"));

        Restart();
        // The doll found by its index must still be owned after Restart.
        Assert.Equal(1, (int)Data.main.Wealth.Values[doll]);
    }

    [Fact]
    public void C18_ADanceIsBoughtForManaAndApplied()
    {
        Open("Dance_Skin");
        string police = Menus + "danceskin/scroll/police/m_Dance2/";
        AlbaDanceManager dances = Data.main.Lottery;
        Click(police + "1");
        Click(Popups + "dancePreviewPopup/btn_Buywithmana");
        Click(Popups + "danceCheckBoughtPopup/btn_CheckBuyYes");
        Assert.Equal(MainMessages.NotEnoughManaMessages[English], Shown("defaultPopup"));
        Click(Popups + "defaultPopup/btn_yes");
        // Without mana the police dance stays locked in flag 7.
        Assert.False(dances.UnlockedFlags[7]);

        Data.AddMana(45);
        Click(police + "1");
        Click(Popups + "dancePreviewPopup/btn_Buywithmana");
        Click(Popups + "danceCheckBoughtPopup/btn_CheckBuyYes");
        Assert.True(dances.UnlockedFlags[7]);
        // 45 added to 5 makes 50, all spent on the dance.
        Assert.Equal(0, (int)Data.mana);
        Assert.False(Active(police + "image_lock"));
        Click(police + "2");
        Assert.Equal(1, dances.UsedDanceIds[7]);
        // Choosing entry 2 stores id 1 for part-timer 7 and sets that figure's Animator "Dance" to
        // 1.
        Assert.Equal(1, Engine.Find("UIManager/sceneMain/gameScreenParent/albaParent/7").GetComponent<Animator>().GetInteger("Dance"));

        Restart();
        Assert.True(Data.main.Lottery.UnlockedFlags[7]);
        Assert.Equal(1, Data.main.Lottery.UsedDanceIds[7]);
    }

    [Fact]
    public void C19_TheGroupDanceIsBoughtForManaAndApplied()
    {
        Open("Dance_Skin");
        string group = Menus + "danceskin/scroll/20/";
        Click(group + "btn_Buy");
        Click(Popups + "btn_GroupDanceBuyWithMana");
        Click(Popups + "btn_CheckBuyGroupDanceYes");
        Assert.Equal(MainMessages.NotEnoughManaMessages[English], Shown("defaultPopup"));
        Click(Popups + "defaultPopup/btn_yes");
        Assert.False(Data.main.Lottery.IsBuyGroupDance);

        Data.AddMana(600);
        Click(group + "btn_Buy");
        Click(Popups + "btn_GroupDanceBuyWithMana");
        Click(Popups + "btn_CheckBuyGroupDanceYes");
        Assert.True(Data.main.Lottery.IsBuyGroupDance);
        // 600 added to 5 makes 605; the group dance costs 500, leaving 105.
        Assert.Equal(105, (int)Data.mana);
        Assert.False(Active(group + "btn_Buy"));
        Click(group + "btn_Apply");
        Assert.True(Data.main.Lottery.IsApplyGroupDance);
        Assert.True(Active(group + "btn_CancelApplied"));
        // In a fever (quick taps on the main screen) the part-timers dance the group dance.
        Animator dancer = Engine.Find("UIManager/sceneMain/gameScreenParent/albaParent/0").GetComponent<Animator>();
        Engine.Key(KeyCode.Escape);
        Engine.Key(KeyCode.Escape);
        // Two Escapes return to the main screen; up to 120 taps at (0, 0) start a fever, in which
        // the first part-timer's Animator gets GroupDance.
        for (int i = 0; i < 120 && !dancer.GetBool("GroupDance"); i++) Engine.Tap(0, 0);
        Assert.True(UIManager.Instance.sceneMain.fever.isFever);
        Assert.True(dancer.GetBool("GroupDance"));

        Restart();
        Assert.True(Data.main.Lottery.IsBuyGroupDance);
        // Both the bought and applied flags come back from the save.
        Assert.True(Data.main.Lottery.IsApplyGroupDance);
    }

    [Fact]
    public void C20_AllDancesAreBoughtInOnePurchase()
    {
        Open("Dance_Skin");
        string button = Menus + "danceskin/btn_buyAllDance";
        Click(button);
        RunUntil(() => Active(Popups + "defaultPopup"));
        // Without payment the store answers with failure and nothing is unlocked.
        Assert.Equal(MainMessages.PaymentFailedMessages[English], Shown("defaultPopup"));
        Click(Popups + "defaultPopup/btn_yes");
        Assert.False(Data.main.Lottery.IsBuyAllDance);

        Billing.Paid = true;
        Click(button);
        RunUntil(() => Data.main.Lottery.IsBuyAllDance);
        // A paid purchase sets every unlocked and purchased flag and hides the buy-all button both
        // here and in the item menu.
        Assert.All(Data.main.Lottery.UnlockedFlags.Concat(Data.main.Lottery.PurchasedFlags), Assert.True);
        Assert.False(Active(button));
        Assert.False(Active(Item + "btn_buyAllDance"));
    }
}
