/*
 * Visits each of the town's places through UI paths and checks cash, mana, item counts and texts,
 * with the expected texts read from the game's own tables at the current language index, so the
 * tests hold in any language. OnADayWhen drives the outcomes that depend on chance. It adds 50
 * mana once, then visits a place day after day, running the caller's clicks on each visit, until a
 * condition holds, and fails after 40 days. AssertPopup checks and closes the default popup.
 * AssertVisitedToday goes back to the street and checks that a second visit to a place is refused.
 */
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>The town's places (park, airport, shops, theater, hospital, gym, library, mall, farm) and its animals.</summary>
public class TownPlacesJobsTests : GameTest
{
    /// <summary>
    /// Street is the main menu, whose numbered children are the places' buttons.
    /// </summary>
    private const string Town = "UIManager/sceneTown/", Menus = Town + "menuParent/", Street = Menus + "main/";
    private const string Dialog = Town + "townCartoon/image_dialogArea/txt_dialog", Popup = "UIManager/popupParent/defaultPopup/";
    private static DataMgr Data => DataMgr.Instance;
    private static int Lang => Localization.CurrentLanguageIndex;
    /// <summary>
    /// Sums the count of every item in the house's list, re-read on each use. Tests compare it
    /// before and after to detect a gained item.
    /// </summary>
    private static int Items => Data.town.Cafe.Items.Sum(i => (int)i.count);

    private void EnterTown(bool hireAPartTimer = false)
    {
        EnterGame();
        if (hireAPartTimer)
        {
            // Hiring takes cash: 10000 is added inside a frame, part-timer 0 is bought, and the
            // test returns to the main screen before going to town.
            Engine.Frame(() => Data.AddCash(10000));
            Click("UIManager/sceneMain/menuParent/main/btn_main_Alba");
            Click("UIManager/sceneMain/menuParent/alba/0/image_buy");
            Click("UIManager/sceneMain/btn_goMain");
        }
        Click("UIManager/sceneMain/menuParent/main/btn_main_Town");
    }

    /// <summary>Visits a place day after day (from the next one, if it was visited today) until its chance gives what is asked for.</summary>
    private void OnADayWhen(Func<bool> happened, TownLocation at, Action visit, bool visitedToday = false)
    {
        // The mana is added once, before the first visit, and is not topped up on later days.
        Engine.Frame(() => Data.AddMana(50));
        for (int day = 0; ; day++)
        {
            // Forty days bounds a loop whose end depends on chance. Without the bound, an outcome
            // that never comes would hang the test.
            Assert.True(day < 40, "never happened in 40 days");
            // Day 0 uses today's visit unless the place was already visited today. In that case
            // the day moves on first, because a repeated visit would be refused.
            if (day > 0 || visitedToday) NextDay();
            Visit(at);
            visit();
            // The check runs after the caller's clicks, so the screen of the winning day is left
            // for the caller's assertions.
            if (happened()) return;
        }
    }

    /// <summary>The game's message, closed as the player would.</summary>
    private void AssertPopup(string text)
    {
        Assert.Equal(text, TextAt(Popup + "txt"));
        // The popup is closed so that the next click reaches the screen underneath it.
        Click(Popup + "btn_yes");
    }

    private void AssertVisitedToday(TownLocation at)
    {
        Click(Town + "btn_goBack");
        // A place's street button is its location value plus 3; for example, button 5 opens the
        // academy's panel 2.
        Click(Street + ((int)at + 3));
        AssertPopup(MainMessages.NoVisitNeededMessages[Lang]);
    }

    [Fact]
    public void E18_ParkExerciseGivesAnItemOnHalfTheDaysAndTheParkIsVisitedOnceADay()
    {
        EnterTown();
        string park = Menus + "7_park/";
        int before = Items;
        // The loop ends on the first day the exercise leaves more items than before.
        OnADayWhen(() => Items > before, TownLocation.park, () =>
        {
            Click(park + "btn_doExercise");
            Assert.Equal(RunningTrainingTexts.NiceDayText[Lang], TextAt(Dialog));
            Click(park + "btn_goNextPage");
        });

        // Exactly one item was gained, and its notice is still showing.
        Assert.Equal(before + 1, Items);
        Assert.EndsWith(PointItemNoticeTexts.PointItemObtainedNotice[Lang], TextAt(Popup + "txt"));
        AssertVisitedToday(TownLocation.park);
    }

    [Fact]
    public void E19_TheRunEndsAtTheFirstHurdleWithoutAVoicePaysTheDistanceAndJumpsOnALoudMicrophone()
    {
        EnterTown();
        Visit(TownLocation.park);
        string run = Menus + "7_park/RunningGame/";
        Click(Menus + "7_park/btn_startRunning");
        Click(run + "btn_gameStart");
        Engine.RunSeconds(0.6f);
        // After 0.6 s, exactly one hurdle of the pool is active.
        Assert.Single(Engine.Children(Engine.Find(run + "hurdlePool")), h => h.activeSelf);   // one hurdle each 0.5 s
        Engine.RunSeconds(9.4f);

        // No jump in silence: the first hurdle ends the run, a first record, paid twice on Yes.
        Assert.True(Engine.Find(run + "btn_gameRestart").activeSelf);
        // A run that reached a hurdle scores more than 1, and being the first run, that score is
        // the best.
        float best = Data.town.ParkGameBestScore;
        Assert.True(best > 1f);
        double cash = Data.cash;
        Click(Popup + "btn_yes");
        // Yes pays best × 2 × the cash per tab. For example, a best of 3 with 100 per tab pays
        // 600.
        Assert.Equal(cash + best * 2d * Data.GetTotalCashPerTab(), (double)Data.cash, 6);

        try
        {
            // Microphone samples of 0.5 count as loud. The finally block clears them, so later
            // runs in this and other tests are silent again.
            Engine.MicrophoneSamples = new[] { 0.5f };
            Click(run + "btn_gameRestart");
            // The restart clears every hurdle from the pool.
            Assert.DoesNotContain(Engine.Children(Engine.Find(run + "hurdlePool")), h => h.activeSelf);
            Click(run + "btn_gameStart");
            Engine.RunSeconds(0.5f);
            // Half a second of loud samples sets the character's jump flag.
            Assert.True(Engine.Find(run + "image_character").GetComponent<Animator>().GetBool("isJump"));
        }
        finally
        {
            Engine.MicrophoneSamples = null;
        }
    }

    [Fact]
    public void E20_TheAirportTripCostsAMillionAndSometimesBringsAWallpaper()
    {
        EnterTown();
        string airport = Menus + "8_airport/";
        Visit(TownLocation.airport);
        Click(airport + "btn_travel");
        AssertPopup(MainMessages.NotEnoughMoneyMessages[Lang]);

        // Counts the wallpapers flagged 1, meaning owned and not in use, so a new one from a trip
        // raises the count.
        int walls = Data.town.Cafe.WallFlags.Count(f => f == 1);
        OnADayWhen(() => Data.town.Cafe.WallFlags.Count(f => f == 1) > walls, TownLocation.airport, () =>
        {
            // 1.5e6 is added each day, so every trip can be paid. The next line checks that a trip
            // costs exactly 1e6.
            Engine.Frame(() => Data.AddCash(1500000));
            double cash = Data.cash;
            Click(airport + "btn_travel");
            Assert.Equal(cash - 1000000, (double)Data.cash);
            Click(Popup + "btn_yes");
            for (int page = 0; page < 4; page++) Click(airport + "btn_goNextPage");
        }, visitedToday: true);
        Assert.Equal(Travel.PhotoTakenTexts[Lang], TextAt(Dialog));
    }

    [Fact]
    public void E21_TheSupermarketSellsNoodlesForFifteenHundred()
    {
        EnterTown();
        string market = Menus + "9_superMarket/";
        Visit(TownLocation.superMarket);
        Click(market + "btn_buyNoodle");
        AssertPopup(MainMessages.NotEnoughMoneyMessages[Lang]);

        Engine.Frame(() => Data.AddCash(5000));
        Click(market + "btn_buyNoodle");
        // Noodles cost 1500: 5000 − 1500 = 3500.
        Assert.Equal(3500, (double)Data.cash);
        // A quarter of the visits first give an item.
        if (TextAt(Dialog) == PointItemNoticeTexts.CheerExclamation[Lang]) Click(market + "btn_goNextPage");
        Assert.Equal(FoodShopTexts.SlurpingSoundText[Lang], TextAt(Dialog));
    }

    [Fact]
    public void E22_TenCoffeesOnTenDaysFillTheStampCardForAnItem()
    {
        EnterTown();
        string cafe = Menus + "10_cafe/";
        Visit(TownLocation.cafe);
        Click(cafe + "btn_latte");
        AssertPopup(MainMessages.NotEnoughMoneyMessages[Lang]);

        Engine.Frame(() => Data.AddCash(200000));
        // One latte a day on ten days fills the card. The 200000 ends at 100000, so each latte
        // costs 10000.
        OnADayWhen(() => Data.town.CafeRepeatNum == 10, TownLocation.cafe, () =>
        {
            Click(cafe + "btn_latte");
            Click(cafe + "btn_goNextPage");
            Click(cafe + "btn_goNextPage");
        }, visitedToday: true);
        Assert.Equal(100000, (double)Data.cash);
        int before = Items;
        // The card's item button adds one item and sets the counter back to 0, which the coupon
        // text then shows.
        Click(cafe + "btn_getItem");
        Assert.Equal(before + 1, Items);
        Assert.Equal(0, (int)Data.town.CafeRepeatNum);
        Assert.StartsWith("0", TextAt(cafe + "couponParent/image_couponInfo/txt_currentRepeatNum"));
    }

    [Fact]
    public void E23_TheTheaterShowsAMovieForTenThousandAndGivesAManaForAnAd()
    {
        EnterTown();
        string theater = Menus + "11_theater/";
        Visit(TownLocation.theater);
        Click(theater + "btn_showMovie");
        AssertPopup(MainMessages.NotEnoughMoneyMessages[Lang]);

        Engine.Frame(() => Data.AddCash(15000));
        Click(theater + "btn_showMovie");
        // The movie costs 10000: 15000 − 10000 = 5000.
        Assert.Equal(5000, (double)Data.cash);
        Click(theater + "btn_goNextPage");
        Click(theater + "btn_goNextPage");
        Assert.Equal(MovieTheater.WakeUpTexts[Lang], TextAt(Dialog));

        // The theater was visited today, so the ad is tried on the next day.
        NextDay();
        Visit(TownLocation.theater);
        int mana = Data.mana;
        Click(theater + "btn_showAds");
        Engine.Frame(); // the ad reports on the next frame
        Click(Popup + "btn_yes");
        // The ad's reward is one mana.
        Assert.Equal(mana + 1, (int)Data.mana);
    }

    [Fact]
    public void E24_TheHospitalTreatsForTenThousand()
    {
        EnterTown();
        string hospital = Menus + "12_hospital/";
        Visit(TownLocation.hospital);
        Click(hospital + "btn_hospital1");
        AssertPopup(MainMessages.NotEnoughMoneyMessages[Lang]);

        Engine.Frame(() => Data.AddCash(15000));
        Click(hospital + "btn_hospital1");
        // Treatment 1 costs 10000: 15000 − 10000 = 5000.
        Assert.Equal(5000, (double)Data.cash);
        // Three next pages reach the patient's reaction.
        for (int page = 0; page < 3; page++) Click(hospital + "btn_goNextPage");
        Assert.Equal(HospitalTexts.PainReactions[Lang], TextAt(Dialog));
    }

    [Fact]
    public void E25_PracticeAtTheGymCountsAnAttendanceOnceADay()
    {
        EnterTown();
        Visit(TownLocation.martialGym);
        Click(Menus + "13_martialGym/btn_1");

        // One practice counts one attendance, and the repeat visit is refused for the rest of the
        // day.
        Assert.Equal(1, (int)Data.town.MartialGymAttendNum);
        Assert.Equal(GymTrainingTexts.KickingShoutText[Lang], TextAt(Dialog));
        AssertVisitedToday(TownLocation.martialGym);
    }

    [Fact]
    public void E27_TheLibraryOpensOneOfItsStories()
    {
        EnterTown();
        Visit(TownLocation.library);
        Click(Menus + "14_library/btn_readBook");

        string title = TextAt(Menus + "14_library/image_library/txt_title");
        // Single fails if no title or two titles match, so the shown title must name exactly one
        // story, whose dialogue must then be on page 1.
        int story = Enumerable.Range(0, StoryBookData.StoryCount).Single(i => StoryBookData.StoryTitles[Lang, i] == title);
        Assert.Equal(StoryBookData.StoryDialogues[Lang, story], TextAt(Menus + "14_library/image_library/txt_page1"));
        AssertVisitedToday(TownLocation.library);
    }

    [Fact]
    public void E28_ClothesBoughtAtTheMallAreWornFromTheHouse()
    {
        EnterTown();
        string cloth = Menus + "15_mall/scroll_mall/clothParent/cloth0/";
        Visit(TownLocation.mall);
        Click(Menus + "15_mall/btn_cloth");
        Click(cloth + "btn_buyMana");
        AssertPopup(MainMessages.NotEnoughManaMessages[Lang]);

        Engine.Frame(() => Data.AddMana(20));
        Click(cloth + "btn_buyMana");
        Click("UIManager/popupParent/costumePopup/btn_yes");
        // The costume costs 5 mana: 20 − 5 = 15. Its state 1 marks it as owned.
        Assert.Equal(15, (int)Data.mana);
        Assert.Equal(1, Data.town.MiniGame.Cloths[0].state);

        Click(Town + "btn_goBack");
        // Street button 3 opens the house. There, row cloth1 selects costume 0.
        Click(Street + "3");
        Click(Menus + "0_house/housePanel/btn_showCloth");
        Click(Menus + "0_house/scroll_house/clothParent/cloth1");
        Click(Town + "btn_goBack");
        Click(Town + "btn_goSceneMain");
        Assert.Equal(0, Data.town.MiniGame.SelectedClothIndex);
        // On the main screen, the beggar's animator layer 1 is fully weighted.
        Assert.Equal(1f, Engine.Find("UIManager/sceneMain/gameScreenParent/beggar").GetComponent<Animator>().GetLayerWeight(1));
    }

    [Fact]
    public void E29_AFarmPlotBoughtWithManaAndAPlantGrownByNightsAndAnAdIsHarvested()
    {
        EnterTown(hireAPartTimer: true);
        string farm = Menus + "16_farm/farmParent/";
        Visit(TownLocation.farm);
        Click(Menus + "16_farm/btn_farm");
        Click(farm + "plants1/image_lock/btn_buyMana");
        AssertPopup(MainMessages.NotEnoughManaMessages[Lang]);

        Engine.Frame(() => Data.AddMana(200));
        Click(farm + "plants1/image_lock/btn_buyMana");
        Click("UIManager/popupParent/purchasePopup/btn_yes");
        // The plot costs 95 mana: 200 − 105. Its open state 1 marks it as bought.
        Assert.Equal(105, (int)Data.mana);
        Assert.Equal(1, (int)Data.town.Preference.Slots[1].openState);

        // Three nights pass, with a park visit before the second and third. Plant slot 0 counts
        // them as 3.
        for (int night = 0; night < 3; night++)
        {
            if (night > 0) Visit(TownLocation.park);
            NextDay();
        }
        Assert.Equal(3, (int)Data.town.Preference.Slots[0].currentTime);
        Visit(TownLocation.farm);
        Click(Menus + "16_farm/btn_farm");
        // The ad is watched first, and its result arrives on the next frame, before the reward
        // button is pressed.
        Click(farm + "plants0/btn_showAds");
        Engine.Frame(); // the ad reports on the next frame
        Click(farm + "plants0/btn_reward");
        double cash = Data.cash;
        int mana = Data.mana, gold = Data.goldmana;
        Click(Popup + "btn_yes");
        // The reward is one of three: more cash, one more mana or one more gold mana.
        Assert.True(Data.cash > cash || Data.mana == mana + 1 || Data.goldmana == gold + 1);
        // Harvesting resets the slot's count to 0.
        Assert.Equal(0, (int)Data.town.Preference.Slots[0].currentTime);
    }

    [Fact]
    public void E34_TheMoleAndTheCatAnswerATapTheRabbitLeavesItsCarrotAndTheDogWalksOn()
    {
        EnterTown();
        Animator Child(string animal) => Engine.Find(Street + animal + "/m_ChildAnimator").GetComponent<Animator>();
        bool Playing(string player) => Engine.Find("SoundMgr/" + player).GetComponent<AudioSource>().isPlaying;
        Vector2 At(string animal) => Engine.Find(Street + animal).GetComponent<RectTransform>().anchoredPosition;
        // Half the walks onto the street bring an animal, 3 to 15 seconds later, unless it rains (a dry hour here).
        void Until(Func<bool> came)
        {
            for (int walk = 0; !came(); walk++)
            {
                Assert.True(walk < 30, "never came");
                // Switching to the main menu counts as a walk onto the street. The weather is then
                // forced dry, so rain can't stop the animals.
                Engine.Frame(() => UIManager.Instance.sceneTown.ChangeMenu(TownLocation.main));
                SceneTown_Sky.Instance.m_todayWeather = 0;
                // Waiting up to 16 seconds covers the 3 to 15 second delay before an animal comes.
                for (int second = 0; second < 16 && !came(); second++) Engine.RunSeconds(1);
            }
        }

        Until(() => At("mole") == new Vector2(860, 160));
        // The mole comes up for 3 seconds at a time, and only then a tap hits it.
        for (int tap = 0; !Child("mole").GetBool("Touch"); tap++)
        {
            // Twenty-four taps half a second apart span 12 seconds, long enough for the mole to
            // come up.
            Assert.True(tap < 24, "never hit");
            Click(Street + "mole");
            Engine.RunSeconds(0.5f);
        }
        Assert.True(Playing("MolePlayer"));

        Click(Street + "cat");
        // The cat mews at a tap, while the dog's bark stays off.
        Assert.True(Child("cat").GetBool("Mew"));

        Click(Street + "dog");
        Assert.False(Child("dog").GetBool("Bark"));

        // The rabbit comes to its carrot on the days the farm was visited.
        Visit(TownLocation.farm);
        Until(() => At("rabbit") == new Vector2(815, 240));
        Assert.True(Playing("RabbitPlayer"));
        Click(Street + "rabbit");
        // A tap stops the rabbit's sound. Three seconds later the rabbit has moved away from its
        // carrot to x = 1100.
        Assert.False(Playing("RabbitPlayer"));
        Engine.RunSeconds(3);
        Assert.Equal(new Vector2(1100, 240), At("rabbit"));
    }
}
