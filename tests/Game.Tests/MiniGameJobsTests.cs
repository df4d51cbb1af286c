/*
 * Plays the town's mini-games with the clicks, taps and frame steps a player would cause, then
 * checks the best score or time kept on the town data and what the round pays. Each test enters a
 * place with Enter. It then reads the live scene (coin sprites, button labels, card ids, board
 * positions) to choose its taps, and confirms the reward with the round's popup. Cash payouts are
 * compared as multiples of the cash-per-tab value read after the round, for example caught × 2 ×
 * PerTab. Both gym tests share BreakBoards to time taps against the moving boards.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The town's mini-games: the PC cafe's four, the martial-arts gym's tests, the river and the aquarium.</summary>
public class MiniGameJobsTests : GameTest
{
    /// <summary>
    /// These are scene paths passed to Click, TextAt and Engine.Find. TextYes and DefaultYes are
    /// the yes buttons of the popups that end a round.
    /// </summary>
    private const string Cafe = "UIManager/sceneTown/menuParent/6_pcCafe";
    private const string Gym = "UIManager/sceneTown/menuParent/13_martialGym";
    private const string River = "UIManager/sceneTown/menuParent/17_river";
    private const string TextYes = "UIManager/popupParent/textPopup/btn_yes";
    private const string DefaultYes = "UIManager/popupParent/defaultPopup/btn_yes";

    /// <summary>Opens the town and enters a place through its button and the enter popup.</summary>
    private void Enter(TownLocation place)
    {
        // The town menu is opened in a frame first, so the street's buttons are active before
        // Press asserts that they can be pressed.
        Engine.Frame(() => UIManager.Instance.sceneMain.ChangeMenu(UnlockCategory.town));
        // Street buttons sit three places after the enum value, the same offset that Visit uses.
        Press(UIManager.Instance.sceneTown.btn_mainArr[(int)place + 3]);
        // This result is not null-checked, so the enter popup must exist in the scene even when it
        // stays hidden for a place.
        if (Engine.Find("UIManager/popupParent/enterMenu").activeInHierarchy) Click("UIManager/popupParent/enterMenu/btn_yes");
        GameObject skip = Engine.Find("UIManager/sceneTown/townCartoon/btn_skip");
        // The skip button may be missing or inactive. Click would throw on a missing path and fail
        // on an inactive button, so both cases are checked first.
        if (skip != null && skip.activeInHierarchy) Click("UIManager/sceneTown/townCartoon/btn_skip");
    }

    private static double Cash => DataMgr.Instance.cash;

    /// <summary>
    /// The value is read live, so a payout check uses the per-tab value as it stands after the
    /// round.
    /// </summary>
    private static double PerTab => DataMgr.Instance.GetTotalCashPerTab();

    [Fact]
    public void E14_FallingCoinsPaysTheCoinsCaughtTwiceOnANewBest()
    {
        EnterGame();
        Enter(TownLocation.pcCafe);
        Click(Cafe + "/btn_miniGame1");
        Engine.Tap(0, 400);     // above the mini-game area: it does not start the game
        Assert.False(Engine.Find(Cafe + "/leagueOverwatchLegend/txt_score").activeSelf);
        // Only a tap inside the play area starts the round. Eleven seconds later its result popup
        // is up for TextYes.
        Engine.Tap(0, 0);
        Engine.RunSeconds(11);

        // A fresh save has no earlier best, so the best score equals this round's catch and counts
        // as a new best. For example, 7 coins with PerTab 10 pays 7 × 2 × 10 = 140.
        int caught = DataMgr.Instance.town.Belt.LeagueBestScore;
        Assert.True(caught > 0);
        double before = Cash;
        Click(TextYes);
        Assert.Equal(before + caught * 2 * PerTab, Cash);
    }

    [Fact]
    public void E15_FindCoinsPaysTheTierOfTheCoinsFound()
    {
        EnterGame();
        Enter(TownLocation.pcCafe);
        Click(Cafe + "/btn_miniGame2");
        Click(Cafe + "/findCoins/btn_start");
        // The coins show for 0.3 s before the books are shuffled.
        Sprite coin = Engine.Find(Cafe + "/findCoins").GetComponent<FindCoins>().spriteArr[6];
        // The coins show face-up only until the 0.4 s run below, so the books holding them are
        // found now by comparing sprites against the game's own sprite at that index.
        string[] books = Enumerable.Range(0, 50).Select(i => Cafe + "/findCoins/game/bookParent/book (" + i + ")")
            .Where(p => Engine.Find(p).GetComponent<Image>().sprite == coin).ToArray();
        Engine.RunSeconds(0.4f);

        Click(books[0]);
        // The count text still reads one found after the repeated click.
        Click(books[0]);        // a book already opened uses no pick
        Assert.Equal("1 / 19", TextAt(Cafe + "/findCoins/game/txt_count"));
        foreach (string book in books.Skip(1)) Click(book);

        // Finding all twenty coins pays the 100 tier, doubled as a new best: with PerTab 10 that
        // adds 2000.
        Assert.Equal(20, (int)DataMgr.Instance.town.Belt.FindCoinBestScore);
        double before = Cash;
        Click(TextYes);
        Assert.Equal(before + 100 * 2 * PerTab, Cash);
    }

    [Fact]
    public void E16_TappingOneToThirtyInOrderPaysByTheClearTime()
    {
        EnterGame();
        Enter(TownLocation.pcCafe);
        Click(Cafe + "/btn_miniGame3");
        Click(Cafe + "/findCosts/btn_start");
        // Indices 1 to 30 hold the paths by the number on each label. Index 0 stays unused.
        string[] byNumber = new string[31];
        for (int i = 0; i < 30; i++)
        {
            string button = Cafe + "/findCosts/game/buttonParent/button (" + i + ")";
            // Each label starts with its number followed by a space.
            byNumber[int.Parse(TextAt(button + "/Text").Split(' ')[0])] = button;
        }

        Click(byNumber[2]);     // out of order: the count stays at 1
        Assert.StartsWith("1 ", TextAt(Cafe + "/findCosts/game/txt_count"));
        // All thirty clicks happen with no time run between them, so the round clears almost at
        // once.
        for (int n = 1; n <= 30; n++) Click(byNumber[n]);

        // That near-instant clear records a best time of 1, which the next lines tie to the 150
        // tier, doubled.
        Assert.Equal(1, (int)DataMgr.Instance.town.Belt.FindCostBestTime);
        double before = Cash;
        Click(TextYes);
        Assert.Equal(before + 150 * 2 * PerTab, Cash);
    }

    [Fact]
    public void E17_CardMatchPaysByTheClearTimeOnceEveryPairIsFound()
    {
        EnterGame();
        Enter(TownLocation.pcCafe);
        Click(Cafe + "/btn_miniGame4");
        Click(Cafe + "/matchGame/btn_start");
        // The opening phase passes before any card is read or clicked.
        Engine.RunSeconds(1.1f);
        // Cards are grouped by MatchGameCard.id, so each group holds the two paths of one pair.
        var byId = Enumerable.Range(0, 36).Select(i => Cafe + "/matchGame/game/cardParent/card (" + i + ")/Button")
            .GroupBy(p => Engine.Find(p).GetComponent<MatchGameCard>().id).Select(g => g.ToArray()).ToArray();

        Click(byId[0][0]);
        Click(byId[1][0]);      // not a pair: both close again
        // After 0.6 s the mismatched card's button is active again, and no card counts as found.
        Engine.RunSeconds(0.6f);
        Assert.True(Engine.Find(byId[0][0]).activeSelf);
        Assert.Equal("0 / 36", TextAt(Cafe + "/matchGame/game/txt_count"));
        // The count is in cards, so eighteen pairs bring it to 36.
        foreach (string[] pair in byId)
        {
            Click(pair[0]);
            Click(pair[1]);
        }

        Assert.Equal("36 / 36", TextAt(Cafe + "/matchGame/game/txt_count"));
        // The clear time is only bounded, because the waits above already take more than a second.
        Assert.InRange((int)DataMgr.Instance.town.Belt.MatchGameBestTime, 1, 60);
        double before = Cash;
        Click(TextYes);
        Assert.Equal(before + 150 * 2 * PerTab, Cash);
    }

    /// <summary>Taps whenever the board nearest the mark is on it, until the round ends or that many boards are broken.</summary>
    private static void BreakBoards(int boards = int.MaxValue)
    {
        // Boards move through this pool. The loop stops after 5000 frames, when the requested
        // number is broken, or once the exit button shows that the round is over.
        Transform pool = Engine.Find(Gym + "/martialTest/targetPool").transform;
        for (int frame = 0; frame < 5000 && boards > 0 && !Engine.Find(Gym + "/martialTest/btn_gameExit").activeSelf; frame++)
        {
            // Among the unbroken boards left of x 210, the one furthest right is the one nearest
            // the mark.
            Target next = pool.GetComponentsInChildren<Target>().Where(t => !t.isBroken && t.transform.position.x < 210)
                .OrderByDescending(t => t.transform.position.x).FirstOrDefault();
            // Only a board between x 125 and 210 counts as on the mark. Otherwise a plain frame is
            // run and the board keeps moving.
            if (next != null && next.transform.position.x >= 125)
            {
                Engine.Tap(0, 0);
                // The 0.12 s wait lets the tapped board register as broken before the next check,
                // so it is not counted twice.
                Engine.RunSeconds(0.12f);
                boards--;
            }
            else Engine.Frame();
        }
    }

    [Fact]
    public void E26_BeltTestFailedIsRetriedForAnAdOrAManaAndPassedForABeltAndThreeMana()
    {
        EnterGame();
        DataMgr.Instance.town.MartialGymAttendNum = 10;  // the tenth attendance opens the test
        Enter(TownLocation.martialGym);
        Click(Gym + "/btn_test");
        // The first tap starts the test round. Each failed attempt below uses the same start tap,
        // then a tap one second in.
        Engine.Tap(0, 0);
        Engine.RunSeconds(1);
        Engine.Tap(0, 0);       // no board on the mark: the test fails
        Engine.RunSeconds(2);
        Assert.Contains("fail", TextAt("UIManager/popupParent/defaultPopup/txt"), System.StringComparison.OrdinalIgnoreCase);

        int ads = Engine.AdsShown;
        Click(Gym + "/martialTest/btn_restartWithAds");
        Engine.Frame(); // the ad reports on the next frame
        Assert.Equal(ads + 1, Engine.AdsShown);
        // The ad retry brings back the start button instead of failing the test outright.
        Assert.True(Engine.Find(Gym + "/martialTest/btn_gameStart").activeSelf);
        Engine.Tap(0, 0);
        Engine.RunSeconds(1);
        Engine.Tap(0, 0);
        Engine.RunSeconds(2);
        int mana = DataMgr.Instance.mana;
        Click(Gym + "/martialTest/btn_restartWithMana");
        // The mana retry costs exactly one mana.
        Assert.Equal(mana - 1, (int)DataMgr.Instance.mana);

        Engine.Tap(0, 0);
        BreakBoards();
        // Passing raises the belt from 0 to 1.
        Assert.Equal(1, (int)DataMgr.Instance.town.MartialBelt);
        Assert.Equal(1, ObscuredPrefs.GetInt("martialBelt"));  // saved with the pass, before the popup's yes
        Click(DefaultYes);
        // The three-mana reward is paid on yes: from mana M the count goes to M − 1 after the
        // retry, then to M + 2.
        Assert.Equal(mana - 1 + 3, (int)DataMgr.Instance.mana);
    }

    [Fact]
    public void E26_PracticeTestPassedCountsAnAttendanceAndKeepsTheBelt()
    {
        EnterGame();
        Enter(TownLocation.martialGym);
        Click(Gym + "/btn_training");
        Engine.Tap(0, 0);
        // One frame after the start tap is enough for the fighter and the score to appear.
        Engine.Frame();
        Assert.True(Engine.Find(Gym + "/martialTest/image_character").activeSelf);   // the fighter and the count show once the round begins
        Assert.True(Engine.Find(Gym + "/martialTest/txt_score").activeSelf);
        BreakBoards(1);
        Assert.Equal("1 Combo", TextAt(Gym + "/martialTest/txt_score"));
        // The practice round is played to its end.
        BreakBoards();

        Assert.True(Engine.Find(Gym + "/martialTest/txt_success").activeSelf);
        // A passed practice counts one attendance, from 0 to 1, and leaves the belt at 0.
        Assert.Equal(1, (int)DataMgr.Instance.town.MartialGymAttendNum);
        Assert.Equal(0, (int)DataMgr.Instance.town.MartialBelt);
        Assert.Contains("Practice complete", TextAt("UIManager/popupParent/defaultPopup/txt"));
    }

    [Fact]
    public void E30_FishingRoundLandsTheFishThatTouchesTheCastHookAndSavesTheCatch()
    {
        EnterGame();
        Enter(TownLocation.River);
        Click(River + "/btn_PlayFishing");
        Click(River + "/m_FishingGame/btn_start");
        GameObject game = Engine.Find(River + "/m_FishingGame");
        // The first fish under the game is used. Its kind is kept so the saved catch can be found
        // by that kind's name.
        Fish fish = game.GetComponentsInChildren<Fish>().First();
        int kind = fish.FishNumber;
        GameObject hook = Engine.Find(River + "/m_FishingGame/m_Hook");

        // No physics: the contact that a collision would report is sent as the engine sends it.
        hook.SendMessage("OnTriggerEnter2D", fish.GetComponent<CircleCollider2D>());   // the rod is not cast: no bite
        // While the rod is not cast, the contact leaves the fish a child of the game object, so it
        // has not been hooked.
        Assert.Same(game.transform, fish.transform.parent);
        // TouchFishing casts the rod, so the same contact sent again lands the fish.
        Engine.Frame(game.GetComponent<Rods>().TouchFishing);
        hook.SendMessage("OnTriggerEnter2D", fish.GetComponent<CircleCollider2D>());
        Engine.RunSeconds(3);
        Assert.Equal("1", TextAt(River + "/m_FishingGame/m_Hook/m_CountingGetFish/TotalGetFishesText"));

        // Running 60 seconds ends the round. Its popup text ends with the total caught, and the
        // catch is stored both in the fish data and under the fish's name.
        Engine.RunSeconds(60);
        Assert.EndsWith(" 1", TextAt("UIManager/popupParent/textPopup/txt"));
        Assert.Equal(1, DataMgr.Instance.m_DataFish.GetFishCount(kind));
        Assert.Equal(1, ObscuredPrefs.GetInt(DataMgr.Instance.m_DataFish.FishNames[kind]));
    }

    [Fact]
    public void E31_CookingTakesTheRecipesFishForAGoldenManaAndRefusesWithoutThem()
    {
        EnterGame();
        Enter(TownLocation.River);
        // The ten counts go by kind index: index 9 shows as the whale's entry with 4.
        DataMgr.Instance.m_DataFish.AddFish(new[] { 30, 15, 10, 10, 5, 5, 5, 3, 3, 4 });   // as a round's catch is saved
        Click(River + "/btn_Fish_Collection");
        Assert.Equal("Whale X 4", TextAt(River + "/m_Collection/m_FishCountTxt/9"));
        var book = Engine.Find(River + "/m_Collection").GetComponent<Collection>();
        int gold = DataMgr.Instance.goldmana;
        // Which of the making window and the success and fail panels show.
        string Shown() => string.Join(" ", new[] { "m_MakingWindow", "m_CookingSuccess", "m_CookingFail" }.Where(n => Engine.Find(River + "/m_Collection/" + n).activeSelf));
        Assert.Equal("", Shown());

        Engine.Frame(book.OpenMakingWindow);
        Assert.Equal("m_MakingWindow", Shown());
        Engine.Frame(book.MadeFood);
        // A successful cook pays one golden mana and counts one food made. The saved whale count
        // reads 1 afterwards.
        Assert.Equal(gold + 1, (int)DataMgr.Instance.goldmana);
        Assert.Equal(1, DataMgr.Instance.m_DataFish.MadeFoodCount);
        Assert.Equal(1, ObscuredPrefs.GetInt("Whale"));
        Assert.Equal("m_CookingSuccess", Shown());

        // SaleFood runs between the attempts. The second cook shows the fail panel and pays
        // nothing, because the fish left no longer cover the recipe.
        Engine.Frame(book.SaleFood);
        Engine.Frame(book.OpenMakingWindow);
        Engine.Frame(book.MadeFood);
        Assert.Equal("m_CookingFail", Shown());
        Assert.Equal(gold + 1, (int)DataMgr.Instance.goldmana);
    }

    [Fact]
    public void E32_AquariumNeedsFishAndShowsTheCatchCappedBySpecies()
    {
        EnterGame();
        Enter(TownLocation.Aquarium);
        // With no fish, the aquarium page stays closed and a popup about fish shows instead.
        Assert.False(Engine.Find("UIManager/sceneTown/menuParent/19_aquarium").activeSelf);
        Assert.Contains("fish", TextAt("UIManager/popupParent/defaultPopup/txt"));

        DataMgr.Instance.m_DataFish.AddFish(new[] { 30, 0, 0, 0, 0, 0, 0, 0, 0, 4 });
        Click(DefaultYes);
        Enter(TownLocation.Aquarium);
        const string aquarium = "UIManager/sceneTown/menuParent/19_aquarium";
        // The count text shows the full 30 held.
        Assert.Equal("X 30", TextAt(aquarium + "/CurrentHaveFishesText/0"));
        Engine.Frame(Engine.Find(aquarium).GetComponent<SceneTown_Aquarium>().OpenAquariumWin);

        var swimming = Engine.Find(aquarium + "/Window_InAquarium/fishPool").GetComponentsInChildren<FishisInAquarium>();
        // The pool caps what swims by species: 30 held gives 10 swimming, and 4 held gives 1.
        Assert.Equal(10, swimming.Count(f => f.FishNumber == 0));
        Assert.Equal(1, swimming.Count(f => f.FishNumber == 9));
        // Opening the tank also switches the background music to the aquarium's.
        Assert.True(SoundMgr.Instance.CompareCurrentBGSound(ScreenId.Aquarium));
    }
}
