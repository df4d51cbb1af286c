using System;
using System.IO;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>The jobs of the bottom bar and of the outside services (the README's parts D and G).</summary>
public class ServiceJobsTests : GameTest
{
    /// <summary>
    /// This index picks the English entry of the game's per-language message arrays, the language
    /// EnterGame chooses.
    /// </summary>
    private const int English = 3;

    public ServiceJobsTests()
    {
        // These records are static, so they are cleared before the game starts, or they would keep
        // the previous test's entries.
        UM_GameServiceManager.Scores.Clear();
        UM_GameServiceManager.Achievements.Clear();
        Engine.AnalyticsEvents.Clear();
        EnterGame();
        // Click asserts that the button is active, so entering a fresh game here always shows this
        // cartoon.
        Click("UIManager/popupCartoon/btn_skip");
    }

    private static int Mana => DataMgr.Instance.mana;

    private static int Goldmana => DataMgr.Instance.goldmana;

    private static string Popup(string name) => TextAt("UIManager/popupParent/" + name + "/txt");

    /// <summary>
    /// This result is not null-checked, so the path must exist even when the object is hidden.
    /// </summary>
    private static bool Shown(string path) => Engine.Find(path).activeInHierarchy;

    /// <summary>Runs frames until the condition holds, as while a web request or a service is answering.</summary>
    private static void RunUntil(Func<bool> done)
    {
        // The loop stops after at most 200 frames. The assertion then fails if the condition never
        // became true.
        for (int i = 0; i < 200 && !done(); i++) Engine.Frame();
        Assert.True(done());
    }

    private static void Offline(Action action)
    {
        // The finally block restores reachability even when the action throws, so later steps in
        // the test run online.
        Application.internetReachability = NetworkReachability.NotReachable;
        try { action(); }
        finally { Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; }
    }

    [Fact]
    public void D1_TheCardAlbumShowsTheCartoonsSeenAndKeepsTheOthersLocked()
    {
        // Showing this cartoon records it as seen, which unlocks its album entry below.
        Engine.Frame(() => CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.wealth, 69));
        Click("UIManager/popupCartoon/btn_skip");
        Click("UIManager/bottomBar/btn_card");

        Click("UIManager/card/scroll/btn_intro/0");
        Assert.Equal("Intro", TextAt("UIManager/popupCartoon/image_title/txt_cartoonName"));
        Click("UIManager/popupCartoon/btn_skip");
        Click("UIManager/card/scroll/btn_wealthArr/7/9");
        Assert.Equal("Company 10", TextAt("UIManager/popupCartoon/image_title/txt_cartoonName"));
        Click("UIManager/popupCartoon/btn_skip");

        // This entry was never shown, so clicking it opens no cartoon.
        Click("UIManager/card/scroll/btn_albaArr/0");
        Assert.False(Shown("UIManager/popupCartoon"));
    }

    [Fact]
    public void D2_AGoalReachedPaysManaAndGoldenManaOnce()
    {
        // Two billion cash is enough to reach the first goals.
        DataMgr.Instance.AddCash(2e9);
        Click("UIManager/bottomBar/btn_quest");

        Click("UIManager/quest/scroll/0/btn_get");
        // The first goal raises mana from 5 to 5 and golden mana to 2, and the second goal adds 2
        // mana and 1 golden mana.
        Assert.Equal((5, 2), (Mana, Goldmana));

        Click("UIManager/quest/scroll/1/btn_get");
        Assert.Equal((7, 3), (Mana, Goldmana));
        Assert.Equal(1, (int)DataMgr.Instance.option.Quests.QuestItems[1].currentLevel);
        // A second claim of the same goal pays nothing, because the goal's level has already moved
        // to 1.
        Click("UIManager/quest/scroll/1/btn_get");
        Assert.Equal((7, 3), (Mana, Goldmana));

        // The ninth goal counts the cash donated, 100 million first.
        Assert.StartsWith("0 $ / \n 100", TextAt("UIManager/quest/scroll/8/btn_get/txt_reward"));
        DataMgr.Instance.town.Shop.Donates[0].totalCost = 1e9;  // as the first donation leaves it
        // The quest page is reopened so the ninth goal rereads the donation total before its
        // button is clicked.
        Click("UIManager/bottomBar/btn_quest");
        Click("UIManager/quest/scroll/8/btn_get");
        Assert.Equal((9, 4), (Mana, Goldmana));
    }

    [Fact]
    public void D3_TheFirstDayOfAttendancePaysFiveManaAndTheSecondWaitsForTomorrow()
    {
        Click("UIManager/bottomBar/btn_attendanceRecord");
        // A year of 1 is the default DateTime, so the loop waits until the server time has
        // arrived.
        RunUntil(() => ServerTimer.Instance.currentTime.Year != 1);

        Click("UIManager/attendancePopup/popup/buttonParent/0");
        // Day one pays five mana, 5 + 5 = 10, and stores today's date.
        Assert.Equal(10, Mana);
        Assert.Equal(DateTime.Now.Date, DataMgr.Instance.option.ExtraQuests.SaveTime.Date);

        // On the same date the second day's button leaves the attendance day at 1.
        Click("UIManager/attendancePopup/popup/buttonParent/1");
        Assert.Equal(2, Goldmana);
        Assert.Equal(1, (int)DataMgr.Instance.option.ExtraQuests.AttendanceDay);
    }

    [Fact]
    public void D4_AchievementsUnlockOnlyTheThresholdsReached()
    {
        Click("UIManager/bottomBar/btn_achievement");
        // A fresh save reaches no threshold, so nothing is reported.
        Assert.Empty(UM_GameServiceManager.Achievements);

        // Adding 45 mana crosses exactly one threshold, reported under its service id.
        DataMgr.Instance.AddMana(45);
        Click("UIManager/bottomBar/btn_achievement");
        Assert.Equal(new[] { "new achievment6" }, UM_GameServiceManager.Achievements);
    }

    [Fact]
    public void D5_TheLeaderboardButtonSubmitsEveryScoreWhenOnline()
    {
        Offline(() => Click("UIManager/bottomBar/btn_leaderboard"));
        Assert.Equal(MainMessages.NetworkDisconnectedMessages[English], Popup("defaultPopup"));
        Assert.Empty(UM_GameServiceManager.Scores);

        Click("UIManager/bottomBar/btn_leaderboard");
        // Online, all eighteen scores are submitted. Two entries pin the values sent.
        Assert.Equal(18, UM_GameServiceManager.Scores.Count);
        Assert.Equal(5, UM_GameServiceManager.Scores["new leaderboard4"]);
        Assert.Equal(99999, UM_GameServiceManager.Scores["new leaderboard12"]);
    }

    [Fact]
    public void D6_SignedOutTheGameSignsInBeforeTheOnlineFeature()
    {
        Assert.True(AccountMgr.Instance.IsConnected);
        // The extra frame lets the logout take effect before the check.
        Engine.Frame(() => AccountMgr.Instance.Logout());
        Engine.Frame();
        Assert.False(AccountMgr.Instance.IsConnected);

        DataMgr.Instance.AddMana(45);
        // While signed out, the click shows the system popup and holds the submission until
        // sign-in finishes one frame later.
        Click("UIManager/bottomBar/btn_achievement");
        Assert.Equal("로그인중입니다.", Popup("systemPopup"));
        Assert.Empty(UM_GameServiceManager.Achievements);
        Engine.Frame();
        Assert.True(AccountMgr.Instance.IsConnected);
        Assert.False(Shown("UIManager/popupParent/systemPopup"));
        Assert.Equal(new[] { "new achievment6" }, UM_GameServiceManager.Achievements);
    }

    [Fact]
    public void D7_ACloudSaveLoadedBackRestartsTheGameWithTheSavedValues()
    {
        Click("UIManager/bottomBar/btn_option");
        Click("UIManager/option/optionParent/btn_cloudSave");
        Engine.Frame();
        // The first opening finds no cloud data and shows the failure message.
        Assert.Equal(CloudSaveTexts.CloudFailureMessages[English], Popup("defaultPopup"));
        Click("UIManager/popupParent/defaultPopup/btn_yes");
        // An import with nothing in the cloud shows the failure again.
        Click("UIManager/option/cloudSave/btn_loadCloud");
        Click("UIManager/popupParent/usePopup/btn_yes");
        Assert.True(Shown("UIManager/popupParent/defaultPopup"));
        Click("UIManager/popupParent/defaultPopup/btn_yes");

        DataMgr.Instance.AddCash(12345);
        DataMgr.Instance.AddMana(7);
        Click("UIManager/option/cloudSave/btn_saveCloud");
        Click("UIManager/popupParent/usePopup/btn_yes");
        RunUntil(() => Shown("UIManager/popupParent/defaultPopup"));
        Assert.Equal(CloudSaveTexts.CloudSavedMessages[English], Popup("defaultPopup"));
        // The cloud file is written under the cloud folder that the base class sets through
        // GAME_CLOUD_DIR.
        Assert.True(File.Exists(Path.Combine(SaveDir, "cloud", "SAVEGAME.json")));
        Click("UIManager/popupParent/defaultPopup/btn_yes");

        DataMgr.Instance.AddCash(99999);
        DataMgr.Instance.AddMana(10);
        Click("UIManager/bottomBar/btn_option");
        Click("UIManager/option/optionParent/btn_cloudSave");
        Engine.Frame();
        Click("UIManager/option/cloudSave/btn_loadCloud");
        // Loading reloads scene 1 with the saved values: cash 12345 and mana 5 + 7 = 12. The later
        // 99999 cash and 10 mana are dropped.
        Click("UIManager/popupParent/usePopup/btn_yes");
        Engine.RunFrames(3);
        Assert.Equal(1, Engine.LoadedScene);
        Assert.Equal((12345.0, 12), ((double)DataMgr.Instance.cash, Mana));

        // The same values after a restart show that the load also replaced the local save.
        Restart();
        Assert.Equal((12345.0, 12), ((double)DataMgr.Instance.cash, Mana));
    }

    [Fact]
    public void D8_TheHouseButtonOpensTheHouseUnlessTheBeggarSleeps()
    {
        Click("UIManager/bottomBar/btn_house");
        Assert.False(Shown("UIManager/sceneMain"));
        Assert.True(Shown("UIManager/sceneTown/menuParent/0_house"));

        // Two Escape presses back out of the house.
        Engine.Key(KeyCode.Escape);
        Engine.Key(KeyCode.Escape);
        // SetSleep puts the beggar to sleep, so the house button then shows the sleep menu
        // instead.
        Engine.Frame(UIManager.Instance.sceneTown.transform.Find("menuSleep").GetComponent<SceneTown_Sleep>().SetSleep);
        Click("UIManager/bottomBar/btn_house");
        Assert.False(Shown("UIManager/sceneTown/menuParent/0_house"));
        Assert.True(Shown("UIManager/sceneTown/menuSleep"));
    }

    [Fact]
    public void G1_AWatchedAdPaysOneManaAndNoSecondAdPlaysMeanwhile()
    {
        Click("UIManager/sceneMain/menuParent/main/btn_main_Item");
        var item = Engine.Find("UIManager/sceneMain/menuParent/item").GetComponent<SceneMain_Item>();
        int ads = Engine.AdsShown;

        Engine.Frame(item.ShowAdsForMana);
        Engine.Frame(); // the ad reports on the next frame
        // One ad pays one mana, raising it from 5 to 6.
        Assert.Equal((ads + 1, 6), (Engine.AdsShown, Mana));
        Assert.Equal(MainMessages.ManaObtainedOneMessages[English], Popup("defaultPopup"));
        Click("UIManager/popupParent/defaultPopup/btn_yes");

        // After ShowAdsForMana2 and a second ShowAdsForMana, the ad count stays the same while
        // mana rises to 7.
        Engine.Frame(item.ShowAdsForMana2);
        Engine.Frame(item.ShowAdsForMana);
        Engine.Frame();
        Assert.Equal((ads + 1, 7), (Engine.AdsShown, Mana));
    }

    [Fact]
    public void G2_ADollBoughtIsKeptAsAnAnalyticsEvent()
    {
        Click("UIManager/sceneMain/menuParent/main/btn_main_Doll");
        Click("UIManager/sceneMain/menuParent/doll/buyDoll/btn_buyMana");
        // With 5 mana the doll cannot be bought, and no analytics event is kept.
        Click("UIManager/popupParent/purchasePopup/btn_yes");
        Assert.Equal(MainMessages.NotEnoughManaMessages[English], Popup("defaultPopup"));
        Assert.Empty(Engine.AnalyticsEvents);
        Click("UIManager/popupParent/defaultPopup/btn_yes");

        // With 35 mana the purchase goes through and leaves exactly one event, naming the currency
        // used.
        DataMgr.Instance.AddMana(30);
        Click("UIManager/sceneMain/menuParent/doll/buyDoll/btn_buyMana");
        Click("UIManager/popupParent/purchasePopup/btn_yes");
        var kept = Assert.Single(Engine.AnalyticsEvents);
        Assert.Equal(("BuyDoll", "Mana"), (kept.name, kept.data["BuyDollWith_Mana"]));
    }

    [Fact]
    public void G3_WithoutTheServerTheAttendanceSaysItCouldNotLoad()
    {
        string server = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
        // With no server address, the attendance request cannot load. The finally block restores
        // the address for the other tests.
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
        try
        {
            Click("UIManager/bottomBar/btn_attendanceRecord");
            RunUntil(() => Shown("UIManager/popupParent/textPopup"));
            Assert.Equal("출석체크를 불러오지 못했습니다.", Popup("textPopup"));
        }
        finally { Environment.SetEnvironmentVariable("GAME_SERVER_URL", server); }
    }

    [Fact]
    public void G4_TheReceiptCheckRefusesAReceiptTheStoreDidNotIssue()
    {
        // A receipt that the store did not issue is refused: the payment-failed message shows and
        // the attendance booster stays off.
        Engine.Frame(() => HTTPClientMgr.Get().CheckBill(AccountMgr.Instance.Iap.CheckReceipt, "{\"receipt\":\"{}\",\"signiture\":\"x\"}", "attendance"));
        RunUntil(() => Shown("UIManager/popupParent/defaultPopup"));
        Assert.Equal(MainMessages.PaymentFailedMessages[English], Popup("defaultPopup"));
        Assert.False(DataMgr.Instance.main.Boosters.IsAttendance);
        Click("UIManager/popupParent/defaultPopup/btn_yes");

        Click("UIManager/bottomBar/btn_attendanceRecord");
        RunUntil(() => ServerTimer.Instance.currentTime.Year != 1);
        // Billing.Reset in the base class clears this flag for each test. Setting it makes the
        // store report a payment, so the attendance purchase sets the booster.
        Billing.Paid = true;
        Click("UIManager/attendancePopup/popup/btn_attendance");
        RunUntil(() => DataMgr.Instance.main.Boosters.IsAttendance);
        Assert.Equal(MainMessages.TripleAttendanceItemMessages[English], Popup("defaultPopup"));
    }
}
