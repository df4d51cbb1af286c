/*
 * Drives the screens of a drop-and-rotate stacking game in both single-player and one-on-one
 * online play, sitting between the game logic in StackGameManager and the GooglePlayRTM room
 * events. OnEnable resets every panel, leaves any room and subscribes the room and ad events, and
 * OnDisable leaves the room and unsubscribes them. An online match runs FindMatch, then
 * RoomCreate, then Connected, which registers the local record with the game and hands control to
 * it. Peer-leave and disconnect handlers tear the room down and return to the lobby. GameStart,
 * GameOver and CloseGame switch between the in-game, result and main screens, and the message
 * buttons send canned chat lines by index.
 */
using UnityEngine;
using UnityEngine.UI;

public class SsahUI : MonoBehaviour
{
    /// <summary>
    /// Lobby controller: this class writes its CurLobbyState, isMultiLoading and PrevMultiLoading,
    /// and asks it to show the single or multi panel when leaving a game.
    /// </summary>
    [SerializeField] SceneMain_Multi_Lobby SceneMainMultiLobby;
    [SerializeField] GameObject scenemain;
    [SerializeField] GameObject bottombar;
    [SerializeField] GameObject Ingame;
    [SerializeField] GameObject GameUI;
    [SerializeField] GameObject SingleUI;
    [SerializeField] GameObject MultiUI;
    [SerializeField] GameObject ResultWin;
    [SerializeField] GameObject ResultLose;
    [SerializeField] GameObject ResultSingle;
    [SerializeField] GameObject ResultMulti;
    [SerializeField] GameObject Img_BestScore;

    /// <summary>
    /// Game logic whose isMulti, isTurn and isGameStart flags decide whether input is forwarded and
    /// whether the room handlers tear a match down.
    /// </summary>
    [SerializeField] StackGameManager m_SsahGame;

    [SerializeField] GameObject WaitEnemy;

    [SerializeField] GameObject MessageWindow;

    [SerializeField] Text txt_help;
    [SerializeField] Text txt_score;
    [SerializeField] Text txt_bestscore;
    [SerializeField] Text txt_resultscore;
    [SerializeField] Text txt_resultbestscore;
    [SerializeField] Text txt_MyInfo;
    [SerializeField] Text txt_EnemyInfo;
    [SerializeField] Text txt_timer;
    [SerializeField] Text txt_multiscore;
    [SerializeField] Text txt_record;
    [SerializeField] Text txt_resultsinglemana;

    [SerializeField] Button btn_rotate;
    [SerializeField] Button btn_singleback;
    [SerializeField] Button btn_multiback;
    [SerializeField] Button btn_friendmatch;
    [SerializeField] Button btn_friendWinClose;
    [SerializeField] Button btn_ShowMessageWin;
    [SerializeField] Button btn_MessageClose;
    [SerializeField] Animator Ani_my;
    [SerializeField] Animator Ani_enemy;
    [SerializeField] Text txt_messageWithMe;
    [SerializeField] Text txt_messageWithEnemy;

    [SerializeField] Text txt_RetryWithMana;
    [SerializeField] Text txt_RetryWithAds;


    /// <summary>
    /// Number of chat lines per language, and so the number of message slots Start fills under
    /// MessageParent.
    /// </summary>
    public readonly int messageContentArrLen = 32;

    /// <summary>
    /// Canned chat lines, one row per value of Localization.CurrentLanguageIndex (four rows, so
    /// that index must be 0 to 3), 32 columns each. Column i is the same line in every language, so
    /// a column index is what both sides exchange. Columns 20 and up are drawn smaller by
    /// ShowMessage and the button listeners.
    /// </summary>
    public readonly string[,] messageContentArr ={
        {"안녕하세요!",
         "반가워요~",
         "또 만났네요^^",
         "네!",
         "ㅋㅋㅋㅋㅋ",

         "너무 어렵네요.",
         "힘내세요! 파이팅!",
         "으아아아악!!",
         "휴~ 살았다.",
         "아~ 웃겨!",

         "헐. 대박;;;",
         "대단하시네요",
         "당신은 천재인가요?",
         "??",
         "고마워요~!",

         "후후후~",
         "와우!!",
         "아.. 안돼... 안돼....",
         "이거 실화?",
         "멋진 승부!",

         ":D",
         "（ ^ _ ^ ）",
         "(￣▽￣)",
         "( ´ ▽ ` )",
         "(*´ー｀*)",

         "(๑╹ω╹๑ )",
         "♪(´ε｀ )",
         "(((；ﾟДﾟ)))))",
         "٩(๑❛ᴗ❛๑)۶",
         "(T ^ T)",

         "(T_T)",
         "。・°°・(＞_＜)・°°・。"},

        {"こんにちは！",
         "よろしくお願いします～",
         "またお会いましたよね＾＾",
         "はい！",
         "wwwww",

         "難しいですね。",
         "がんばれ！ファイト！",
         "うわぁぁぁぁぁ！！",
         "わぁ～よかった。",
         "最高！",

         "すごい;;",
         "凄まじいですね",
         "あなたは天才ですか？",
         "??",
         "ありがとう～！",

         "ふふふ～",
         "わあ!!",
         "あ...だめだめ...",
         "本当？",
         "いい勝負！",

         ":D",
         "（ ^ _ ^ ）",
         "(￣▽￣)",
         "( ´ ▽ ` )",
         "(*´ー｀*)",

         "(๑╹ω╹๑ )",
         "♪(´ε｀ )",
         "(((；ﾟДﾟ)))))",
         "٩(๑❛ᴗ❛๑)۶",
         "(T ^ T)",

         "(T_T)",
         "。・°°・(＞_＜)・°°・。"},

        {"你好！",
         "很高兴见到你~",
         "又见面了^^",
         "是！",
         "咯咯咯咯",

         "太难了。",
         "加把力！加油！",
         "额啊啊啊啊！！",
         "呼~活了。",
         "啊~搞笑！",

         "额，真厉害;;;",
         "很厉害",
         "您是天才么？",
         "??",
         "谢谢~！",

         "呼呼呼~",
         "哇呜！！",
         "啊.. 不行... 不行...",
         "这是真的？",
         "帅气的胜负！",

         ":D",
         "（ ^ _ ^ ）",
         "(￣▽￣)",
         "( ´ ▽ ` )",
         "(*´ー｀*)",

         "(๑╹ω╹๑ )",
         "♪(´ε｀ )",
         "(((；ﾟДﾟ)))))",
         "٩(๑❛ᴗ❛๑)۶",
         "(T ^ T)",

         "(T_T)",
         "。・°°・(＞_＜)・°°・。"},

        {"Hello!",
         "Nice to meet you~",
         "We've met again~",
         "Yes!",
         "LOL",

         "It's so hard.",
         "Cheer up! Fighting!",
         "Ahhh!",
         "Phew ~ I lived.",
         "It's so funny.",

         "OMG.That's awesome;;;",
         "That's great.",
         "Are you a genius?",
         "??",
         "Thx~",

         "Hoohoohoo~",
         "Wow!!",
         "Oh, no... no....",
         "Is this true?",
         "Amazing match!",

         ":D",
         "（ ^ _ ^ ）",
         "(￣▽￣)",
         "( ´ ▽ ` )",
         "(*´ー｀*)",

         "(๑╹ω╹๑ )",
         "♪(´ε｀ )",
         "(((；ﾟДﾟ)))))",
         "٩(๑❛ᴗ❛๑)۶",
         "(T ^ T)",

         "(T_T)",
         "。・°°・(＞_＜)・°°・。"}
 };
    /// <summary>
    /// Filled in Start, so any Inspector values are replaced at runtime.
    /// </summary>
    [SerializeField] Text[] txts_MessageArr;
    [SerializeField] Button[] btns_message;

    /// <summary>
    /// Local record in the order total, wins, losses, filled by SetMyData and passed to the game in
    /// Connected.
    /// </summary>
    IntTriple myPlayerInfo = new IntTriple();
    IntTriple enemyPlayerInfo = new IntTriple();

    /// <summary>
    /// 1 while the chat window is open, 0 otherwise; ToggleMessageWindow opens it for any value
    /// other than 1.
    /// </summary>
    public int MessageWinState = 0;

    [SerializeField] Transform MessageParent;

    bool isFriendMatch = false;
    bool isRandomMatch = false;

    /// <summary>
    /// Set in Connected and blocks it from setting the match up a second time; cleared by LeftRoom,
    /// CloseGame and OnEnable.
    /// </summary>
    bool isPlaying = false;    //게임진행중인지 체크
    bool isResult = false;    //결과창인지 체크

    /// <summary>
    /// Room-connected callback. Setup runs only on STATUS_OK and only if no match is already in
    /// progress, so a repeated connect event for the same match is ignored.
    /// </summary>
    public void Connected(GP_GamesStatusCodes code)
    {
        UnityEngine.Debug.Log("Connected Out");
        if (code == GP_GamesStatusCodes.STATUS_OK && isPlaying == false)
        {
            UnityEngine.Debug.Log("Connected In");

            // Attached again here as well as in RoomCreate; AttachMatchHandlers removes before
            // adding, so calling it from both leaves each handler attached once.
            SceneMainMultiLobby.CurLobbyState = 4;
            AttachMatchHandlers();

            // Cleared so the previous opponent's label is not shown until SetEnemyInfo fills it
            // in.
            txt_EnemyInfo.text = string.Empty;

            isPlaying = true;
            SetMultiName();

            // The local record must be in myPlayerInfo before this call; SetMyData fills it in
            // OnEnable.
            m_SsahGame.SetPlayerInfo(true, myPlayerInfo);
            m_SsahGame.SendCallMaster();
        }
    }

    void ToggleMessageWindow()
    {
        // Any state other than 1, including an unexpected value, is treated as closed, so the
        // window opens.
        if (MessageWinState == 1) 
        {
            MessageWinState = 0;
            MessageWindow.SetActive(false);
        }
        else
        {
            MessageWinState = 1;
            MessageWindow.SetActive(true);
        }
    }

    /// <summary>
    /// Binds each of the 32 children of MessageParent to one chat line in the current language.
    /// MessageParent needs at least 32 children, or GetChild throws.
    /// </summary>
    void Start()
    {
        txts_MessageArr = new Text[messageContentArrLen];
        btns_message = new Button[messageContentArrLen];
        
        for (int i = 0; i < messageContentArrLen; i++)
        {
            txts_MessageArr[i] = MessageParent.GetChild(i).GetComponentInChildren<Text>();
            txts_MessageArr[i].text = messageContentArr[(int)Localization.CurrentLanguageIndex, i];
        }

        // Replaces the array built above with every Button under MessageParent in hierarchy order.
        // That order must match the children's order for button i to send column i. More than 32
        // buttons would index past the table in the listener.
        btns_message = MessageParent.GetComponentsInChildren<Button>();

        txt_RetryWithMana.text = StackGameTexts.ManaRetryButtons[Localization.CurrentLanguageIndex];
        txt_RetryWithAds.text = StackGameTexts.VideoRetryButtons[Localization.CurrentLanguageIndex];

        // Listeners are added once per instance here rather than in OnEnable, so re-enabling the
        // object does not stack duplicate click handlers.
        SetButton();
    }

    /// <summary>
    /// Room-left callback: detaches the per-match handlers, leaves the room, clears the turn and
    /// master flags and resets the game only if a round was running, so a leave before the round
    /// started skips GameReset.
    /// </summary>
    public void LeftRoom(GP_RTM_Result result)
    {
        GooglePlayRTM.ActionLeftRoom -= LeftRoom;
        GooglePlayRTM.ActionPeersDisconnected -= OnPeersDisconnected;
        GooglePlayRTM.ActionDisconnectedFromRoom -= OnDisconnectedFromRoom;
        GooglePlayRTM.ActionPeerLeft -= OnPeerLeft;

        SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.LeaveRoom();
        m_SsahGame.isTurn = false;
        m_SsahGame.isMaster = false;

        isPlaying = false;
        MessageWinState = 0;
        if (m_SsahGame.isGameStart)
        {
            m_SsahGame.GameReset();
            m_SsahGame.isGameStart = false;
        }

        WaitEnemy.SetActive(false);
    }

    /// <summary>
    /// Mirror of OnEnable. It detaches every room and ad handler, including RoomCreate, Connected
    /// and DisConnected, which the per-match teardown keeps. It also puts the main camera's
    /// orthographic size back to 640.
    /// </summary>
    void OnDisable()
    {
        WaitEnemy.SetActive(false);

        SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.LeaveRoom();
        GooglePlayRTM.ActionRoomCreated -= RoomCreate;
        GooglePlayRTM.ActionRoomConnected -= Connected;
        GooglePlayRTM.ActionPeersDisconnected -= OnPeersDisconnected;
        GooglePlayRTM.ActionLeftRoom -= LeftRoom;
        GooglePlayRTM.ActionDisconnectedFromRoom -= DisConnected;
        GooglePlayRTM.ActionDisconnectedFromRoom -= OnDisconnectedFromRoom;
        GooglePlayRTM.ActionPeerLeft -= OnPeerLeft;
        SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.currentRoom.status = GP_RTM_RoomStatus.ROOM_VARIANT_DEFAULT;

        AdManager.FinishedSsahSingle -= FinishedAdsOfSinglePlay;
        AdManager.Failed -= FailedAds;
        Camera.main.orthographicSize = 640f;
    }

    /// <summary>
    /// Runs when AdManager.FinishedSsahSingle fires after a rewarded video. It restarts the single
    /// round like RetryWithMana but spends no mana, and logs the source as "Ads".
    /// </summary>
    private void FinishedAdsOfSinglePlay()
    {
        ResultSingle.SetActive(false);
        m_SsahGame.GameReset();
        GameStart(false);
        SoundMgr.Instance.PauseEffect();
        SoundMgr.Instance.PlayBg(ScreenId.Ssah);

        DataMgr.Instance.Save();
        UnityAnalyticsIntegration.Instance.SendCustomEvent("SsahSinglePlay", "Ads", "Ads");
    }

    /// <summary>
    /// Runs after all Update calls in the frame, so the text shows the game's turnTime for that
    /// frame. It updates only while isDownTime is set. "f0" rounds to a whole number, e.g. 4.6
    /// shows as "5".
    /// </summary>
    void LateUpdate()
    {
        if (m_SsahGame.isDownTime == true)
        {
            txt_timer.text = m_SsahGame.turnTime.ToString("f0");
        }
    }

    void OnClickSingleBack()
    {
        CloseGame(false);
    }

    /// <summary>
    /// Leaves a finished or abandoned game. It hides all four result panels, resets the game and
    /// returns to the lobby panel for the given mode.
    /// </summary>
    public void CloseGame(bool isMulti)
    {
        InputMgr.Instance.isMultiGame = false;
        ResultSingle.SetActive(false);
        ResultWin.SetActive(false);
        ResultLose.SetActive(false);
        ResultMulti.SetActive(false);

        m_SsahGame.GameReset();
        // Toggling the game object off and on makes Unity run OnDisable and then OnEnable on its
        // components, in that order.
        m_SsahGame.gameObject.SetActive(false);

        m_SsahGame.gameObject.SetActive(true);

        txt_score.text = "0";
        isPlaying = false;

        if (isMulti == true)
        {
            OpenSceneMainAndSsahMulti();
        }
        else
        {
            OpenSceneMainAndSsahSingle();
        }
    }

    public void OpenSceneMainAndSsahSingle()
    {
        Ingame.SetActive(false);
        GameUI.SetActive(false);
        scenemain.SetActive(true);
        bottombar.SetActive(true);
        UIManager.Instance.sceneMain.ChangeMenu(UnlockCategory.multi);
        SceneMainMultiLobby.ShowSsahSingle();

        SoundMgr.Instance.PauseEffect();
        SoundMgr.Instance.PlayBg(ScreenId.main);
    }

    /// <summary>
    /// While a round is running this handler does nothing. Before the round starts, it detaches the
    /// per-match handlers, leaves the room and returns to the multi lobby.
    /// </summary>
    public void OnPeerLeft(string[] participantIds)
    {
        if (m_SsahGame.isGameStart == false)
        {
            GooglePlayRTM.ActionLeftRoom -= LeftRoom;
            GooglePlayRTM.ActionPeersDisconnected -= OnPeersDisconnected;
            GooglePlayRTM.ActionDisconnectedFromRoom -= OnDisconnectedFromRoom;
            GooglePlayRTM.ActionPeerLeft -= OnPeerLeft;

            SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.LeaveRoom();
            WaitEnemy.SetActive(false);

            UnityEngine.Debug.Log("OnPeerLeft");
            OpenSceneMainAndSsahMulti();
        }
    }

    public void SetActiveTurnTime(bool isActive)
    {
        txt_timer.gameObject.SetActive(isActive);
    }

    /// <summary>
    /// Shows the running score; GameOver later copies this text into the multiplayer result.
    /// </summary>
    public void SetTextwhenSuccessPillup(int score)
    {
        txt_score.text = score.ToString();
    }

    /// <summary>
    /// Paid retry: it needs at least 1 mana, takes exactly 1 and saves before restarting. At 0 mana
    /// it only shows the not-enough-mana popup, and the result panel stays open.
    /// </summary>
    public void RetryWithMana()
    {
        if (DataMgr.Instance.mana > 0)
        {
            DataMgr.Instance.SubtractMana(1);

            ResultSingle.SetActive(false);
            m_SsahGame.GameReset();
            GameStart(false);

            SoundMgr.Instance.PauseEffect();
            SoundMgr.Instance.PlayBg(ScreenId.Ssah);

            DataMgr.Instance.Save();

            UnityAnalyticsIntegration.Instance.SendCustomEvent("SsahSinglePlay", "Mana", "Mana");
        }
        else
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.NotEnoughManaMessages[Localization.CurrentLanguageIndex]);
    }

    /// <summary>
    /// Resets the screen to a neutral state: all in-game, result, chat and best-score panels
    /// hidden, and any room left with its status set back to default. Only then are the room and ad
    /// events subscribed.
    /// </summary>
    void OnEnable()
    {
        Ingame.SetActive(false);
        ResultSingle.SetActive(false);
        ResultMulti.SetActive(false);
        SingleUI.SetActive(false);
        MultiUI.SetActive(false);
        MessageWindow.SetActive(false);
        Img_BestScore.SetActive(false);
        ResultWin.SetActive(false);
        ResultLose.SetActive(false);
        txt_multiscore.gameObject.SetActive(false);
        isPlaying = false;

        SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.currentRoom.status = GP_RTM_RoomStatus.ROOM_VARIANT_DEFAULT;
        SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.LeaveRoom();
        // Handlers are attached here and removed in OnDisable, so each enable leaves one
        // subscription. LeftRoom, OnPeerLeft, OnDisconnectedFromRoom and OnPeersDisconnected
        // detach only the per-match handlers, and RoomCreate and Connected attach them again for the
        // next match. RoomCreate, Connected and DisConnected stay attached until OnDisable.
        GooglePlayRTM.ActionRoomCreated += RoomCreate;
        GooglePlayRTM.ActionRoomConnected += Connected;
        GooglePlayRTM.ActionPeersDisconnected += OnPeersDisconnected;
        GooglePlayRTM.ActionDisconnectedFromRoom += OnDisconnectedFromRoom;
        GooglePlayRTM.ActionPeerLeft += OnPeerLeft;
        GooglePlayRTM.ActionLeftRoom += LeftRoom;
        GooglePlayRTM.ActionDisconnectedFromRoom += DisConnected;

        SetMyData();
        MessageWinState = 0;

        // Removing before adding keeps exactly one ad subscription per instance, even if OnEnable
        // runs again without a matching OnDisable.
        AdManager.FinishedSsahSingle -= FinishedAdsOfSinglePlay;
        AdManager.Failed -= FailedAds;

        AdManager.FinishedSsahSingle += FinishedAdsOfSinglePlay;
        AdManager.Failed += FailedAds;
    }

    /// <summary>
    /// Drop input. Online, it acts only on the local player's turn: it sends the drop to the peer,
    /// drops locally and hides the turn hint. Offline it always drops.
    /// </summary>
    public void ClickDown()
    {
        if (m_SsahGame.isMulti == true)
        {
            if (m_SsahGame.isTurn == true)
            {
                m_SsahGame.SendDown();
                m_SsahGame.ObjectDown();
                SetActiveTurnText(false);
            }
        }
        else
        {
            m_SsahGame.ObjectDown();
        }
    }

    /// <summary>
    /// Switches from the main menu to the game screen and starts the round in the chosen mode. The
    /// timer is hidden and the score reset to "0" before the game's start call runs.
    /// </summary>
    public void GameStart(bool isMulti)
    {
        Ingame.SetActive(true);
        GameUI.SetActive(true);
        scenemain.SetActive(false);
        bottombar.SetActive(false);
        SetActiveTurnTime(false);
        txt_score.text = "0";

        SoundMgr.Instance.PlayBg(ScreenId.Ssah);

        if (isMulti == true)
        {
            MultiUI.SetActive(true);
            m_SsahGame.MultiStart();
            btn_ShowMessageWin.gameObject.SetActive(true);
        }
        else
        {
            SingleUI.SetActive(true);
            m_SsahGame.SingleStart();
            txt_help.gameObject.SetActive(false);
            // The label is built from the best score stored when the round starts; GameOver
            // rebuilds it afterwards.
            txt_bestscore.text = StackGameTexts.BestScoreLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.Ssah.SingleBestScore.ToString();
        }
    }

    /// <summary>
    /// Narrows the stored record values to int; order is total, wins, losses.
    /// </summary>
    public void SetMyData()
    {
        myPlayerInfo.FirstValue = (int)DataMgr.Instance.Ssah.MultiTotalRecord;
        myPlayerInfo.SecondValue = (int)DataMgr.Instance.Ssah.MultiWin;
        myPlayerInfo.ThirdValue = (int)DataMgr.Instance.Ssah.MultiLose;
    }

    /// <summary>
    /// Same as OpenSceneMainAndSsahSingle except that it asks the lobby for the multi panel.
    /// </summary>
    public void OpenSceneMainAndSsahMulti()
    {
        UnityEngine.Debug.Log("OpenSceneMainAndSsahMulti");
        Ingame.SetActive(false);
        GameUI.SetActive(false);
        scenemain.SetActive(true);
        bottombar.SetActive(true);
        UIManager.Instance.sceneMain.ChangeMenu(UnlockCategory.multi);
        SceneMainMultiLobby.ShowSsahMulti();

        SoundMgr.Instance.PauseEffect();
        SoundMgr.Instance.PlayBg(ScreenId.main);
    }

    /// <summary>
    /// Like OnPeerLeft, this tears down and returns to the lobby only before a round starts; once a
    /// round runs it only logs.
    /// </summary>
    public void OnDisconnectedFromRoom()
    {
        if (m_SsahGame.isGameStart == false)
        {
            GooglePlayRTM.ActionLeftRoom -= LeftRoom;
            GooglePlayRTM.ActionPeersDisconnected -= OnPeersDisconnected;
            GooglePlayRTM.ActionDisconnectedFromRoom -= OnDisconnectedFromRoom;
            GooglePlayRTM.ActionPeerLeft -= OnPeerLeft;

            SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.LeaveRoom();
            WaitEnemy.SetActive(false);
            UnityEngine.Debug.Log("OnDisconnectedFromRoom");

            OpenSceneMainAndSsahMulti();
        }
        else
            UnityEngine.Debug.Log("No. GameStart DisconnectedFromRoom");
    }

    /// <summary>
    /// Hides the hint when isActive is false. Otherwise it picks the text: offline always the drag
    /// instructions. Online on the local turn, the drag instructions while score is 0 and the
    /// my-turn label after. Online on the opponent's turn, the opponent label.
    /// </summary>
    public void SetActiveTurnText(bool isActive)
    {
        txt_help.gameObject.SetActive(isActive);
        if (isActive == false)
            return;

        if (m_SsahGame.isMulti == true)
        {
            if (isActive == true)
            {
                if (m_SsahGame.isTurn == true)
                {
                    if (m_SsahGame.score == 0)
                    {
                        txt_help.text = StackGameTexts.DragControlInstructions[Localization.CurrentLanguageIndex];
                    }
                    else
                    {
                        txt_help.text = StackGameTexts.MyTurnLabels[Localization.CurrentLanguageIndex];
                    }
                }
                else
                {
                    txt_help.text = StackGameTexts.OpponentTurnLabels[Localization.CurrentLanguageIndex];
                }
            }
        }
        else
        {
            txt_help.text = StackGameTexts.DragControlInstructions[Localization.CurrentLanguageIndex];
        }
    }

    void CloseMessageWindow()
    {
        MessageWinState = 0;
        MessageWindow.SetActive(false);
    }

    /// <summary>
    /// Displays an opponent's chat line by column index in the current language and plays the enemy
    /// bubble animation. Index 20 to 31 gets a rich-text size 28 tag, and index 32 or above throws.
    /// </summary>
    public void ShowMessage(int messageIndex)
    {
        if (messageIndex < 20)
        {
            txt_messageWithEnemy.text = messageContentArr[Localization.CurrentLanguageIndex, messageIndex];
            Ani_enemy.SetTrigger("send");
        }
        else
        {
            txt_messageWithEnemy.text = "<size=28>" + messageContentArr[Localization.CurrentLanguageIndex, messageIndex] + "</size>";
            Ani_enemy.SetTrigger("send");
        }
    }

    /// <summary>
    /// Starts random matchmaking only if the account is connected and the device has a network. A
    /// room already marked ROOM_STATUS_ACTIVE skips the request silently. Without a connection, a
    /// network popup is shown instead.
    /// </summary>
    public void FindMatch(int variant = 10000)
    {
        if (AccountMgr.Instance.IsConnected && Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.currentRoom.status != GP_RTM_RoomStatus.ROOM_STATUS_ACTIVE)
            {
                isRandomMatch = true;
                isFriendMatch = false;

                // The variant is sent to the room service before FindMatch; the default is 10000
                // unless a caller passes another value.
                SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.SetVariant(variant);
                SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.FindMatch(1, 1);

                SceneMainMultiLobby.isMultiLoading = true;
                SceneMainMultiLobby.PrevMultiLoading.SetActive(true);
                UnityEngine.Debug.Log("FindMatch");
            }
        }
        else
        {
            WaitEnemy.SetActive(false);
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]);
        }
    }

    /// <summary>
    /// Subscribed to ActionDisconnectedFromRoom alongside OnDisconnectedFromRoom. Unlike that
    /// handler, it stays attached between matches and always leaves the room and resets the lobby
    /// state.
    /// </summary>
    public void DisConnected()
    {
        SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.LeaveRoom();
        WaitEnemy.SetActive(false);
        SceneMainMultiLobby.CurLobbyState = 1;
    }

    /// <summary>
    /// Only starts the video. The restart happens in FinishedAdsOfSinglePlay when
    /// AdManager.FinishedSsahSingle fires, and FailedAds shows the popup on AdManager.Failed.
    /// </summary>
    public void RetryWithAds()
    {
        DataMgr.Instance.ads.ShowAd();
    }

    void OnClickMultiBack()
    {
        CloseGame(true);
    }

    void FailedAds()
    {
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.AdViewFailedMessages[Localization.CurrentLanguageIndex]);
    }

    /// <summary>
    /// On a successful room creation, it attaches the per-match handlers, opens the waiting-room
    /// screen and hides the lobby's loading indicator. Any other status code leaves everything
    /// unchanged.
    /// </summary>
    public void RoomCreate(GP_GamesStatusCodes code)
    {
        if (code == GP_GamesStatusCodes.STATUS_OK)
        {
            AttachMatchHandlers();
            SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.ShowWaitingRoomIntent();
            SceneMainMultiLobby.isMultiLoading = false;
            SceneMainMultiLobby.PrevMultiLoading.SetActive(false);
        }
    }

    /// <summary>
    /// Ends a round. Online, it leaves the room first and then shows the win or lose panel with the
    /// record. Offline, it shows the single result with the stack count, best score and mana. score
    /// and isWin are read only in the branch that uses them.
    /// </summary>
    public void GameOver(bool isBestScore, int score = 0, bool isWin = false)
    {
        if (m_SsahGame.isMulti == true)
        {
            SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.currentRoom.status = GP_RTM_RoomStatus.ROOM_VARIANT_DEFAULT;
            SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.LeaveRoom();

            ResultMulti.SetActive(true);
            SetActiveTurnText(false);
            txt_multiscore.gameObject.SetActive(true);
            // Copies the last displayed score, so the online result shows what
            // SetTextwhenSuccessPillup last wrote, or "0" from GameStart.
            txt_multiscore.text = txt_score.text;
            GameUI.SetActive(false);
            MessageWindow.SetActive(false);
            btn_ShowMessageWin.gameObject.SetActive(false);
            MessageWinState = 0;

            if (isWin == true)
            {
                ResultWin.SetActive(true);
                // Builds e.g. WinAddedMessage + "3" + WinLabel + "1" + LoseLabel from the stored
                // win and loss counts.
                txt_record.text = StackGameTexts.WinAddedMessages[Localization.CurrentLanguageIndex] + DataMgr.Instance.Ssah.MultiWin.ToString()
                    + StackGameTexts.WinLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.Ssah.MultiLose + StackGameTexts.LoseLabels[Localization.CurrentLanguageIndex];
            }
            else
            {
                ResultLose.SetActive(true);
                txt_record.text = StackGameTexts.LoseAddedMessages[Localization.CurrentLanguageIndex] + DataMgr.Instance.Ssah.MultiWin.ToString()
                    + StackGameTexts.WinLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.Ssah.MultiLose + StackGameTexts.LoseLabels[Localization.CurrentLanguageIndex];
            }
        }
        else
        {
            txt_bestscore.text = StackGameTexts.BestScoreLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.Ssah.SingleBestScore.ToString();
            // Stamps LockTime with UnbiasedTime at the end of every single-player round.
            DataMgr.Instance.Ssah.LockTime = UnbiasedTime.Instance.Now();
            // The best-score badge is set on every game over, so one from an earlier round never
            // stays visible.
            if (isBestScore == true)
            {
                Img_BestScore.SetActive(true);
            }
            else
            {
                Img_BestScore.SetActive(false);
            }

            Ingame.SetActive(false);
            ResultSingle.SetActive(true);
            txt_resultscore.text = StackGameTexts.StackCountLabels[Localization.CurrentLanguageIndex] + score.ToString();
            txt_resultbestscore.text = StackGameTexts.BestScoreLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.Ssah.SingleBestScore.ToString();
            txt_resultsinglemana.text = ManaLabels.ManaPrefixLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.mana.ToString();
        }
    }

    /// <summary>
    /// Rotation follows the same turn rule as ClickDown.
    /// </summary>
    void SetButton()
    {
        btn_rotate.onClick.AddListener(() =>
        {
            if (m_SsahGame.isMulti == true)
            {
                if (m_SsahGame.isTurn == true)
                {
                    m_SsahGame.ObjectRotate();
                }
            }
            else
            {
                m_SsahGame.ObjectRotate();
            }
        });
        btn_singleback.onClick.AddListener(OnClickSingleBack);
        btn_multiback.onClick.AddListener(OnClickMultiBack);
        btn_ShowMessageWin.onClick.AddListener(ToggleMessageWindow);
        btn_MessageClose.onClick.AddListener(CloseMessageWindow);
        for (int i = 0; i < btns_message.Length; i++)
        {
            // The copy is needed because a for-loop variable is shared by all iterations. Without
            // it every listener would read i after the loop, equal to btns_message.Length, and
            // index past the table.
            int index = i;
            btns_message[index].onClick.AddListener(() =>
            {
                // Shows the local line, plays the own bubble animation and sends the same column
                // index to the peer. Index 20 and above get the size 28 tag as in ShowMessage.
                if (index < 20)
                {
                    txt_messageWithMe.text = messageContentArr[(int)Localization.CurrentLanguageIndex, index];
                    Ani_my.SetTrigger("send");
                    m_SsahGame.SendMessage(index);
                }
                else
                {
                    txt_messageWithMe.text = "<size=28>" + messageContentArr[(int)Localization.CurrentLanguageIndex, index] + "</size>";
                    Ani_my.SetTrigger("send");
                    m_SsahGame.SendMessage(index);
                }
            });
        }
    }

    /// <summary>
    /// Builds the local label as marker and player name, a newline, then win count, win label, loss
    /// count and loss label from the stored record.
    /// </summary>
    public void SetMultiName()
    {
        if (SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.player.playerId == SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.currentRoom.participants[0].playerId)
        {
            txt_MyInfo.text = StackGameTexts.MeMarkers[Localization.CurrentLanguageIndex] + SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.player.name + "\n"
                + DataMgr.Instance.Ssah.MultiWin + StackGameTexts.WinLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.Ssah.MultiLose
                + StackGameTexts.LoseLabels[Localization.CurrentLanguageIndex];
        }
        else
        {
            txt_MyInfo.text = StackGameTexts.MeMarkers[Localization.CurrentLanguageIndex] + SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.player.name + "\n"
                + DataMgr.Instance.Ssah.MultiWin + StackGameTexts.WinLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.Ssah.MultiLose
                + StackGameTexts.LoseLabels[Localization.CurrentLanguageIndex];
        }
    }

    /// <summary>
    /// Unlike OnPeerLeft and OnDisconnectedFromRoom, this runs whether or not a round has started.
    /// After teardown it tells the game that the opponent left.
    /// </summary>
    public void OnPeersDisconnected(string[] participantIds)
    {
        GooglePlayRTM.ActionLeftRoom -= LeftRoom;
        GooglePlayRTM.ActionPeersDisconnected -= OnPeersDisconnected;
        GooglePlayRTM.ActionDisconnectedFromRoom -= OnDisconnectedFromRoom;
        GooglePlayRTM.ActionPeerLeft -= OnPeerLeft;

        SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.LeaveRoom();
        WaitEnemy.SetActive(false);

        m_SsahGame.LeftEnemy();
        UnityEngine.Debug.Log("OnPeersDisconnected");
    }

    /// <summary>
    /// Removes each per-match handler before adding it, so calls from both RoomCreate and Connected
    /// in one match still leave a single subscription of each.
    /// </summary>
    private void AttachMatchHandlers()
    {
        GooglePlayRTM.ActionLeftRoom -= LeftRoom;
        GooglePlayRTM.ActionPeersDisconnected -= OnPeersDisconnected;
        GooglePlayRTM.ActionDisconnectedFromRoom -= OnDisconnectedFromRoom;
        GooglePlayRTM.ActionPeerLeft -= OnPeerLeft;

        GooglePlayRTM.ActionLeftRoom += LeftRoom;
        GooglePlayRTM.ActionPeersDisconnected += OnPeersDisconnected;
        GooglePlayRTM.ActionDisconnectedFromRoom += OnDisconnectedFromRoom;
        GooglePlayRTM.ActionPeerLeft += OnPeerLeft;
    }

    /// <summary>
    /// Formats the opponent label as name, newline, wins + WinLabel + losses + LoseLabel, e.g. "3"
    /// and "1" give "3" + WinLabel + "1" + LoseLabel.
    /// </summary>
    public void SetEnemyInfo(string name, string winCount, string loseCount)
    {
        txt_EnemyInfo.text = name + "\n" + winCount + StackGameTexts.WinLabels[Localization.CurrentLanguageIndex] + loseCount
        + StackGameTexts.LoseLabels[Localization.CurrentLanguageIndex];
    }
}
