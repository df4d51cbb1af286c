/*
 * Drives the one-on-one online versus screen over Google Play real-time multiplayer: it shows the
 * player's record, starts a match or friend invite, handles incoming invitations, and switches to
 * the game view once a room connects. Init subscribes the room and invitation callbacks and sets
 * isInit, which OnEnable needs before it does anything. OnDisable calls Clear, which unsubscribes
 * and clears isInit, so Init must run again before the next showing does any work. The player data
 * built by SetMyData and the shared matchingType are handed to the match logic and to the
 * matchmaking call.
 */
using System.Collections;

using SA.Common.Pattern;
using UnityEngine;
using UnityEngine.UI;

public class SceneMain_MultiGame : BaseUI
{
    void Start()
    {
        LocalizationText();
    }

    /// <summary>
    /// Does nothing until Init has run; after OnDisable it stays idle until Init is called again.
    /// </summary>
    private void OnEnable()
    {
        if (isInit == true)
        {
            SetActiveMultiGame(false);

            CheckNetwork();

            SetMyData();

            GooglePlayInvitationManager.Instance.RegisterInvitationListener();

            // A pending EnforcementQuit flag is counted once as a draw, then cleared and saved so
            // it is not counted again.
            if (DataMgr.Instance.main.EnforcementQuit)
            {
                DataMgr.Instance.main.DrawPoint++;
                DataMgr.Instance.main.EnforcementQuit = false;
                DataMgr.Instance.main.MultiSave();
                DataMgr.Instance.main.Save();
            }

            // Win rate in percent, with draws left out, e.g. 3 wins and 1 loss gives 3 / 4 * 100 =
            // 75. With no wins the field keeps its earlier value, which is 0 on the first showing.
            if (DataMgr.Instance.main.WinPoint > 0) battlePoint = (((float)DataMgr.Instance.main.WinPoint / ((float)DataMgr.Instance.main.WinPoint + (float)DataMgr.Instance.main.LosePoint)) * 100);

            txt_battlePoint.text = DataMgr.Instance.main.WinPoint + VersusTexts.WinLabelsPadded[Localization.CurrentLanguageIndex] + DataMgr.Instance.main.LosePoint +
                VersusTexts.LosePadded[Localization.CurrentLanguageIndex] + DataMgr.Instance.main.DrawPoint + VersusTexts.DrawWinRateLabels[Localization.CurrentLanguageIndex] + Mathf.Round(battlePoint) + "%)";

            GroupMatching();
        }
    }
    /// <summary>
    /// Lobby widgets and the game object are always set to opposite states.
    /// </summary>
    void SetActiveMultiGame(bool _isActive)
    {
        txt_battlePoint.gameObject.SetActive(!_isActive);
        btn_start.gameObject.SetActive(!_isActive);
        btn_invite.gameObject.SetActive(!_isActive);
        txt_connect.gameObject.SetActive(!_isActive);
        topBar.gameObject.SetActive(!_isActive);
        game.gameObject.SetActive(_isActive);
    }

    /// <summary>
    /// Level bands: up to 250 gives 1, 251 to 499 gives 2, 500 and above gives 3. The start button
    /// passes this value to SetVariant.
    /// </summary>
    void GroupMatching()
    {
        if ((int)DataMgr.Instance.main.Progress.Character.level <= 250) matchingType = 1;
        else if ((int)DataMgr.Instance.main.Progress.Character.level <= 499) matchingType = 2;
        else matchingType = 3;
    }

    /// <summary>
    /// Set by Received or Removed and read by the invitation dialog callback.
    /// </summary>
    string IInvitationId;

    //UI Part
    [SerializeField] SceneMain_Multi_Lobby SceneMainMultiLobby;
    [SerializeField] Text txt_battlebtn;
    [SerializeField] Text txt_invitebtn;
    [SerializeField] Text txt_info;
    public Button btn_goMain, btn_start, btn_invite;
    public GameObject game;
    public Transform topBar;
    public Text txt_connect;
    public Text txt_battlePoint;

    MultiTestLogic multiLogic;

    BusinessData player = new BusinessData();
    BusinessData EnemyPlayer = new BusinessData();

    int innerCount = 0;

    /// <summary>
    /// Read once when the object is created, so it keeps the language active at that time.
    /// </summary>
    string GamingText = VersusTexts.SearchingOpponentMessage[Localization.CurrentLanguageIndex];
    string[] GamingTextArr = { ".", "..", "..." };

    WaitForSeconds GamingTime = new WaitForSeconds(0.5f);

    float battlePoint = 0;
    int matchingType;

    bool isInit;

    /// <summary>
    /// Guards Connected so a repeated connected callback cannot start the game twice.
    /// </summary>
    bool isGameStarted;

    public override void Init()
    {
        // Status is reset to default because both buttons only act while the room status is
        // default.
        GooglePlayRTM.Instance.currentRoom.status = GP_RTM_RoomStatus.ROOM_VARIANT_DEFAULT;

        GooglePlayRTM.Instance.LeaveRoom();

        // 방 만들기, 만들어졌으면
        GooglePlayRTM.ActionRoomCreated += RoomCreate;
        // 방 연결, 연결됐으면
        GooglePlayRTM.ActionRoomConnected += Connected;
        // 초대 수락시
        GooglePlayInvitationManager.ActionInvitationReceived += Received;
        GooglePlayInvitationManager.ActionInvitationRemoved += Removed;

        // 멀티로직 받아 놓음
        if (multiLogic == null) multiLogic = game.GetComponent<MultiTestLogic>();

        isInit = true;
        isGameStarted = false;
    }

    public void Clear()
    {
        GooglePlayRTM.Instance.currentRoom.status = GP_RTM_RoomStatus.ROOM_VARIANT_DEFAULT;

        GooglePlayRTM.Instance.LeaveRoom();

        isGameStarted = false;

        // 방 만들기, 만들어졌으면
        GooglePlayRTM.ActionRoomCreated -= RoomCreate;
        // 방 연결, 연결됐으면
        GooglePlayRTM.ActionRoomConnected -= Connected;
        // 초대 수락시
        GooglePlayInvitationManager.ActionInvitationReceived -= Received;
        GooglePlayInvitationManager.ActionInvitationRemoved -= Removed;

        isInit = false;
    }

    public override void SetButton()
    {
        btn_goMain.onClick.AddListener(() =>
        {
            UIManager.Instance.sceneMain.ChangeMenu(UnlockCategory.multi);
            SceneMainMultiLobby.ShowTabTabTab();
        });

        // 내가 방 생성
        btn_start.onClick.AddListener(() =>
        {
            // Needs a Google Play connection, a default room status and some network reachability;
            // otherwise a disconnected popup is shown.
            if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED && GooglePlayRTM.Instance.currentRoom.status == GP_RTM_RoomStatus.ROOM_VARIANT_DEFAULT && Application.internetReachability != NetworkReachability.NotReachable)
            {
                btn_start.gameObject.SetActive(false);
                btn_invite.gameObject.SetActive(false);

                StartCoroutine(TextAnimation(GamingText));

                GooglePlayRTM.Instance.SetVariant(matchingType);
                // One minimum and one maximum auto-match opponent, so rooms have two players.
                GooglePlayRTM.Instance.FindMatch(1, 1);
            }

            else
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]);
            }
        });

        btn_invite.onClick.AddListener(() =>
        {
            if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED && GooglePlayRTM.Instance.currentRoom.status == GP_RTM_RoomStatus.ROOM_VARIANT_DEFAULT && Application.internetReachability != NetworkReachability.NotReachable)
            {
                btn_start.gameObject.SetActive(false);
                btn_invite.gameObject.SetActive(false);

                StartCoroutine(TextAnimation(GamingText));

                GooglePlayRTM.Instance.OpenInvitationBoxUI(1, 1);
            }

            else
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]);
            }
        });
    }

    public override void SetText()
    {

    }

    private void OnDisable()
    {
        // Undoes Connected: the bottom bar comes back and the lobby widgets are shown again before
        // callbacks are removed.
        StopCoroutine(TextAnimation(GamingText));

        UIManager.Instance.bottomBar.gameObject.SetActive(true);

        SetActiveMultiGame(false);

        Clear();

        GooglePlayInvitationManager.Instance.UnregisterInvitationListener();
    }

    void LocalizationText()
    {
        txt_battlebtn.text = VersusTexts.VersusMatchTitles[Localization.CurrentLanguageIndex];
        txt_invitebtn.text = VersusTexts.InviteFriendButtons[Localization.CurrentLanguageIndex];
        txt_info.text = VersusTexts.VersusRulesTexts[Localization.CurrentLanguageIndex];
    }

    /// <summary>
    /// Other reachability values leave the text unchanged.
    /// </summary>
    void CheckNetwork()
    {
        switch (Application.internetReachability)
        {
            case NetworkReachability.ReachableViaCarrierDataNetwork:
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                txt_connect.text = VersusTexts.VersusGuidanceMessages[Localization.CurrentLanguageIndex];
                break;
            case NetworkReachability.NotReachable:
                txt_connect.text = MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex];
                break;
        }
    }

    // 먼저 만들어졌다면
    public void RoomCreate(GP_GamesStatusCodes _result)
    {
        // On success the waiting room is shown and the lobby's loading indicator is hidden;
        // failures are ignored here.
        if (_result == GP_GamesStatusCodes.STATUS_OK)
        {
            GooglePlayRTM.Instance.ShowWaitingRoomIntent();

            SceneMainMultiLobby.isMultiLoading = false;
            SceneMainMultiLobby.PrevMultiLoading.SetActive(false);
        }
    }

    public void Connected(GP_GamesStatusCodes _result)
    {
        // 내가 연결됐다면
        if (_result == GP_GamesStatusCodes.STATUS_OK && isGameStarted == false)
        {
            // Stops the searching-text animation chain before the game view replaces the lobby.
            StopAllCoroutines();

            // An empty name is what SetMyData stores when not signed in, so the data is built
            // again now that the room is connected.
            if (player.Name == string.Empty)
            {
                SetMyData();
            }

            isGameStarted = true;

            SetActiveMultiGame(true);

            multiLogic.GameStart(player, EnemyPlayer);

            UIManager.Instance.bottomBar.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// YES accepts the stored invitation; NO declines it, stops the animation and restores the
    /// invite button and guidance text.
    /// </summary>
    public void OnInvManageDialogComplete(AndroidDialogResult result)
    {
        switch (result)
        {
            case AndroidDialogResult.YES:
                GooglePlayRTM.Instance.AcceptInvitation(IInvitationId);
                break;
            case AndroidDialogResult.NO:
                StopAllCoroutines();

                GooglePlayRTM.Instance.DeclineInvitation(IInvitationId);
                btn_invite.gameObject.SetActive(true);

                txt_connect.text = VersusTexts.VersusGuidanceMessages[Localization.CurrentLanguageIndex];
                break;
        }
    }

    public void Received(GP_Invite _invite)
    {
        Debug.Log("Received In");

        // Only real-time invitations are handled; others are ignored without storing the id.
        if (_invite.InvitationType != GP_InvitationType.INVITATION_TYPE_REAL_TIME) return;

        IInvitationId = _invite.Id;

        AndroidDialog ad = AndroidDialog.Create(InvitationTexts.InvitationArrivedMessage[Localization.CurrentLanguageIndex], _invite.Participant.DisplayName + InvitationTexts.InvitationAcceptPrompts[Localization.CurrentLanguageIndex], DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex], DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex]);
        // The stored id is what the dialog callback accepts or declines.
        ad.ActionComplete += OnInvManageDialogComplete;
    }

    void SetMyData()
    {
        // Uses the Google Play display name only when signed in; all other fields come from saved
        // progress either way.
        if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
        {
            player = multiLogic.SetPlayer(UM_GameServiceManager.Instance.Player.GooglePlayPlayer.name, (int)DataMgr.Instance.main.Progress.Character.level, DataMgr.Instance.GetCashPerTabNotItem(), DataMgr.Instance.GetTabBuff(), 0, DataMgr.Instance.main.Progress.Character.currentCotumeID, (int)DataMgr.Instance.main.WinPoint, (int)DataMgr.Instance.main.LosePoint, (int)DataMgr.Instance.main.DrawPoint);
        }

        else
        {
            player = multiLogic.SetPlayer(string.Empty, (int)DataMgr.Instance.main.Progress.Character.level, DataMgr.Instance.GetCashPerTabNotItem(), DataMgr.Instance.GetTabBuff(), 0, DataMgr.Instance.main.Progress.Character.currentCotumeID, (int)DataMgr.Instance.main.WinPoint, (int)DataMgr.Instance.main.LosePoint, (int)DataMgr.Instance.main.DrawPoint);
        }
    }

    public void Removed(string IInvitationId)
    {
        this.IInvitationId = IInvitationId;
        GooglePlayRTM.Instance.DismissInvitation(IInvitationId);
    }

    /// <summary>
    /// Each run writes at most one text state, waits 0.5 seconds, then starts a fresh run, so the
    /// coroutine chains until StopAllCoroutines. innerCount cycles: 0 adds nothing, 1 shows one
    /// dot, 2 two dots, 3 three dots, 4 resets to 1 without writing. The loop rewrites the text
    /// each pass, so only the last suffix, index innerCount - 1, is seen.
    /// </summary>
    IEnumerator TextAnimation(string baseText)
    {
        if (innerCount > 3)
        {
            innerCount = 1;
        }

        else if (innerCount <= 3)
        {
            for (int i = 0; i < innerCount; i++)
            {
                txt_connect.text = baseText + GamingTextArr[i];
            }

            innerCount++;
        }

        yield return GamingTime;

        // The next run always uses GamingText, not the baseText passed in.
        StartCoroutine(TextAnimation(GamingText));
    }
}
