/*
 * Drives the main menu's multiplayer lobby through the game's own buttons and the GooglePlayRTM
 * singleton. That singleton keeps every outgoing message as bytes in Sent and takes incoming text
 * through Receive. Each test first opens the lobby, then clicks scene paths built from the Lobby
 * constant and reads the panel's CurLobbyState number. It checks only the messages sent after a
 * mark taken from Sent.Count. Results are read back from DataMgr and ObscuredPrefs: cash, win
 * points and the stack game's records.
 */
using System.Linq;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>The main menu's multiplayer lobby: the 1v1 tap battle, the stack game alone and against the remote player, invitations.</summary>
public class MultiplayerJobsTests : GameTest
{
    /// <summary>
    /// Scene path of the lobby panel; each path constant below is built by appending child names to
    /// it.
    /// </summary>
    private const string Lobby = "UIManager/sceneMain/menuParent/multi";
    private const string Tab = Lobby + "/TabTabTab";
    private const string Battle = Tab + "/game";
    private const string Ssah = Lobby + "/SsahSsahSsah";
    private const string SsahUI = Lobby + "/SsahUI";

    private static GooglePlayRTM Rtm => GooglePlayRTM.Instance;

    /// <summary>
    /// Looked up on every use, so each read sees the lobby component as it is at that moment.
    /// </summary>
    private static SceneMain_Multi_Lobby LobbyPanel => Engine.Find(Lobby).GetComponent<SceneMain_Multi_Lobby>();

    /// <summary>Starts the game and opens the lobby, as its main-menu button does.</summary>
    private void OpenLobby()
    {
        EnterGame();
        // The main menu's buttons are indexed by UnlockCategory, so this presses the multiplayer
        // entry.
        Press(UIManager.Instance.sceneMain.btn_mainArr[(int)UnlockCategory.multi]);
    }

    /// <summary>
    /// Delivers a remote message inside one engine frame, so whatever the game does in response is
    /// visible to the next assertion.
    /// </summary>
    private static void Receive(string text) => Engine.Frame(() => Rtm.Receive(text));

    /// <summary>
    /// Decodes as UTF-8 every message sent after index mark. A test records Sent.Count before an
    /// action and passes it here to see only that action's messages.
    /// </summary>
    private static string[] SentSince(int mark) => Rtm.Sent.Skip(mark).Select(b => Encoding.UTF8.GetString(b)).ToArray();

    [Fact]
    public void F1_LobbyOpensEachGameAndBackStepsOutUnlessASearchIsLoading()
    {
        OpenLobby();
        Click(Lobby + "/btn_TabTabTab");
        // The tests see 3 for the tap-battle tab, 0 for the bare lobby, 1 for the stack game's
        // lobby, 2 for its single-player page and 4 for a running stack match.
        Assert.Equal(3, LobbyPanel.CurLobbyState);
        Assert.True(Engine.Find(Tab).activeSelf);
        Click(Lobby + "/btn_goMain");
        Assert.Equal(0, LobbyPanel.CurLobbyState);
        Assert.False(Engine.Find(Tab).activeSelf);
        // A second back from the bare lobby leaves it for the main menu.
        Click(Lobby + "/btn_goMain");
        Assert.Equal(UnlockCategory.main, UIManager.Instance.sceneMain.currentMenu);

        Press(UIManager.Instance.sceneMain.btn_mainArr[(int)UnlockCategory.multi]);
        Click(Lobby + "/btn_SsahSsahSsah");
        Click(Ssah + "/btn_singlelobby");
        Assert.Equal(2, LobbyPanel.CurLobbyState);
        Click(Lobby + "/btn_goMain");
        Assert.Equal(1, LobbyPanel.CurLobbyState);
        Assert.True(Engine.Find(Lobby + "/Lobby").activeSelf);
        Click(Ssah + "/btn_playmulti");
        Click(Lobby + "/btn_goMain");    // while the search loads, back is ignored; then the match starts
        Assert.Equal(4, LobbyPanel.CurLobbyState);
        Assert.False(Engine.Find(Lobby + "/btns").activeSelf);
    }

    [Fact]
    public void F2_TapBattleCountsDownThenPaysBothIncomesOnAWin()
    {
        OpenLobby();
        Click(Lobby + "/btn_TabTabTab");
        // Marks how many messages were already sent, so the status line checked below comes from
        // this battle.
        int mark = Rtm.Sent.Count;
        Click(Tab + "/btn_start");
        Engine.Frame();
        Assert.Equal("3", TextAt(Battle + "/txt_count"));
        Engine.Tap(0, 0);       // before the start: no gold
        Engine.RunSeconds(1);
        Assert.Equal("2", TextAt(Battle + "/txt_count"));
        // One second into the countdown, the game has sent its own status line: a name, then
        // comma-separated fields, ending with an empty chat field.
        Assert.Equal("Player,1,11,0,0,0,0,0,0,", SentSince(mark).Last());
        // The rival's line in the same layout fills in its name and chat text. Its third field, 5,
        // is the amount the win below adds once per tick.
        Receive("Rival,120,5,0,0,2,0,0,0,Hi");
        Assert.Equal("Rival", TextAt(Battle + "/txt_enemyID"));
        Assert.Equal("Hi", TextAt(Battle + "/txt_recieveMessage"));

        // The remaining 2.1 seconds end the countdown, so the three taps that follow fall inside
        // the match.
        Engine.RunSeconds(2.1f);
        for (int i = 0; i < 3; i++) Engine.Tap(0, 0);
        double cash = DataMgr.Instance.cash;
        // Running 31 seconds goes past the match's 30 ticks, so the result is shown.
        Engine.RunSeconds(31);
        // 30 one-second ticks pay each side its gold per tap; each of the 3 taps pays it once more.
        Assert.Equal("YOU WIN!", TextAt(Battle + "/txt_result"));
        // Worked: the player's own per-tap cash counts 30 ticks + 3 taps = 33 times, and the
        // rival's 5 counts only on the 30 ticks, adding 150.
        Assert.Equal(cash + 33 * DataMgr.Instance.GetCashPerTabNotItem() + 30 * 5, (double)DataMgr.Instance.cash);
        Assert.Equal(1, (int)DataMgr.Instance.main.WinPoint);

        Click(Tab + "/btn_goMain");
        Click(Lobby + "/btn_TabTabTab");
        Assert.StartsWith("1 Win 0 Lose 0 Draw", TextAt(Tab + "/txt_battlePoint"));
        Click(Tab + "/btn_invite");     // a friend invited through the invitation screen
        Engine.Frame();
        Assert.Equal("3", TextAt(Battle + "/txt_count"));

        // The opponent ends this match early: it is settled and paid once.
        Receive("Rival,120,5,0,0,2,0,0,0,");
        // Eight seconds cover the three-second countdown and part of the match, before the rival
        // ends it.
        Engine.RunSeconds(8);
        cash = DataMgr.Instance.cash;
        Receive("GameEnd");
        Engine.RunSeconds(2);
        Assert.Equal("YOU WIN!", TextAt(Battle + "/txt_result"));
        // Worked: after the cash read above, the game pays six more ticks of both incomes, 6 ×
        // (own per-tap cash + 5), and nothing more for the two seconds after GameEnd.
        Assert.Equal(cash + 6 * (DataMgr.Instance.GetCashPerTabNotItem() + 5), (double)DataMgr.Instance.cash);
        // This win adds to the first, so WinPoint is 2.
        Assert.Equal(2, (int)DataMgr.Instance.main.WinPoint);
    }

    [Fact]
    public void F3_StackGameAloneKeepsTheBestScoreAndLocksTheNextPlayUnlessAManaIsPaid()
    {
        OpenLobby();
        Click(Lobby + "/btn_SsahSsahSsah");
        Click(Ssah + "/btn_singlelobby");
        Click(Ssah + "/btn_playsingle");
        // The stack game's UI component; its ClickDown is called directly as the drop input.
        var ui = Engine.Find(SsahUI).GetComponent<SsahUI>();
        // Each piece gets 30 frames before it is dropped, and two drops give the score of 2
        // checked below.
        for (int i = 0; i < 2; i++)
        {
            Engine.RunFrames(30);
            Engine.Frame(ui.ClickDown);
        }
        // A few frames let the last drop land and the score text update.
        Engine.RunFrames(3);
        Assert.Equal("2", TextAt(SsahUI + "/txt_score"));

        // No physics: a piece that slides off the tower is put where its fall would end, below the limit.
        Engine.Roots.First(r => r.name.EndsWith("(Clone)") && r.GetComponent<Rigidbody2D>() != null).transform.Translate(0, -10000, 0);
        Engine.RunFrames(2);
        Assert.True(Engine.Find(SsahUI + "/ResultSingle").activeSelf);
        // The best score and the play lock are already in ObscuredPrefs when the result shows.
        Assert.Equal(2, ObscuredPrefs.GetInt("SingleBestScore"));
        Assert.True(ObscuredPrefs.GetBool("isPlayLock", false));

        Click(SsahUI + "/btn_singleback");
        // With the lock set, the play button stays hidden on the return to the stack lobby.
        Assert.False(Engine.Find(Ssah + "/btn_playsingle").activeSelf);
        // Mana is read before the retry, so the cost of exactly one can be checked.
        int mana = DataMgr.Instance.mana;
        Click(Ssah + "/btn_RetrywithMana");
        Assert.True(Engine.Find(Ssah + "/btn_playsingle").activeSelf);
        Assert.Equal(mana - 1, (int)DataMgr.Instance.mana);
    }

    [Fact]
    public void F4_StackGameAgainstTheRemoteTakesTurnsAndCountsTheWinWhenTheRemoteLeaves()
    {
        OpenLobby();
        Click(Lobby + "/btn_SsahSsahSsah");
        int mark = Rtm.Sent.Count;
        // Starting a match sends a message beginning with "master," before any other.
        Click(Ssah + "/btn_playmulti");
        Engine.RunFrames(2);
        Assert.StartsWith("master,", SentSince(mark).First());
        Assert.Equal(1, (int)DataMgr.Instance.Ssah.MultiLose);     // counted as lost until won

        // After this seed message, 30 frames are enough for this side to announce its turn.
        Receive("seed,True,True");
        Engine.RunFrames(30);
        Assert.StartsWith("startTurn,", SentSince(mark).Last());
        var ui = Engine.Find(SsahUI).GetComponent<SsahUI>();
        // A drop on this side's own turn. Three frames later the last message sent starts with the
        // digit 5.
        Engine.Frame(ui.ClickDown);
        Engine.RunFrames(3);
        Assert.Equal('5', SentSince(mark).Last()[0]);               // the tower, once it has settled
        // Once the remote confirms the sync, this side hands the turn over with endTurn.
        Receive("syncComplete,");
        Assert.Equal("endTurn,", SentSince(mark).Last());

        // Here the remote takes its turn, so the local drop below sends nothing.
        Receive("startTurn,3");
        int sent = Rtm.Sent.Count;
        Engine.Frame(ui.ClickDown);     // the remote player's turn: this drop is ignored
        Assert.Equal(sent, Rtm.Sent.Count);
        Receive("endTurn,");
        // When the remote ends its turn, 30 frames bring this side's startTurn again.
        Engine.RunFrames(30);
        Assert.StartsWith("startTurn,", SentSince(mark).Last());

        // The remote leaving mid-match turns the loss counted at the start into a win. MultiLose
        // goes back to 0, and the total record counts one match.
        Receive("ImOut,");
        Assert.True(Engine.Find(SsahUI + "/ResultWin").activeSelf);
        Assert.Equal(1, (int)DataMgr.Instance.Ssah.MultiWin);
        Assert.Equal(0, (int)DataMgr.Instance.Ssah.MultiLose);
        Assert.Equal(1, (int)DataMgr.Instance.Ssah.MultiTotalRecord);
    }

    [Fact]
    public void F5_InvitationAcceptedStartsTheBattleAndDeclinedLeavesTheLobbyWaiting()
    {
        OpenLobby();
        Click(Lobby + "/btn_TabTabTab");
        // The dialog's answer is a static setting. The finally restores YES for the accepted case
        // below, and for any later test, even when an assertion fails.
        try
        {
            AndroidDialog.Answer = AndroidDialogResult.NO;
            Engine.Frame(() => GooglePlayInvitationManager.Instance.Invite());
            Engine.RunFrames(3);
            Assert.Empty(Rtm.currentRoom.participants);
            Assert.False(Engine.Find(Battle).activeSelf);
            Assert.True(Engine.Find(Tab + "/btn_invite").activeSelf);
        }
        finally
        {
            AndroidDialog.Answer = AndroidDialogResult.YES;
        }

        Engine.Frame(() => GooglePlayInvitationManager.Instance.Invite());
        Engine.RunFrames(3);
        // Accepted, the room holds two participants and the battle opens at the start of its
        // countdown.
        Assert.Equal(2, Rtm.currentRoom.participants.Count);
        Assert.True(Engine.Find(Battle).activeSelf);
        Assert.Equal("3", TextAt(Battle + "/txt_count"));
    }
}
