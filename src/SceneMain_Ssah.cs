/*
 * Runs the lobby screen for the Ssah mini-game. On enable it resets the shared lobby panels and
 * shows either the single-play button or the lock panel with its retry buttons. It also fills in
 * the best score, mana and multiplayer record, and subscribes to invitation, peer-decline and ad
 * events, which OnDisable removes again. Starting single play saves a lock, and a countdown
 * coroutine hosted on DataMgr polls the remaining time once per tick. The countdown running out,
 * spending one mana or finishing an ad each clears the lock, saves, and swaps the panels back.
 * Incoming real-time invitations open a native dialog whose answer is applied to the stored
 * invitation id.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using SA.Common.Pattern;
using UnityEngine.Advertisements;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Lobby for the Ssah mini-game. While DataMgr.Instance.Ssah.PlayLock is true, single play stays
/// hidden behind the lock panel. The lock ends when LOCK_TIME_SECONDS have passed since
/// Ssah.LockTime, or when mana or a finished ad clears it.
/// </summary>
public class SceneMain_Ssah : MonoBehaviour
{
    #region DialogDesign
    [SerializeField] private SceneMain_Multi_Lobby SceneMainMultiLobby;
    [SerializeField] private Button btn_invitefriend;
    [SerializeField] private Button btn_singlelobby;
    [SerializeField] private Button btn_playmulti;
    [SerializeField] private Button btn_guide;
    [SerializeField] private Button btn_guideclose;
    [SerializeField] private Button btn_playsingle;
    [SerializeField] private GameObject obj_SingleLock;
    [SerializeField] private Button btn_RetrywithMana;
    [SerializeField] private Button btn_RetrywithAds;
    [SerializeField] private Button btn_ssahwinrank;
    [SerializeField] private Button btn_SingleRank;
    [SerializeField] private Text txt_bestscore;
    [SerializeField] private Text txt_mana;
    [SerializeField] private Text txt_Record;
    [SerializeField] private Text txt_retrywaittime;
    [SerializeField] private GameObject WaitEnemy;
    #endregion
    /// <summary>
    /// Remaining lock time, recomputed on every countdown tick; it can go negative, which is what
    /// ends the countdown.
    /// </summary>
    public TimeSpan RetryWaitTime;
    public readonly double LOCK_TIME_SECONDS = 120;
    bool Cancel = false;
    IEnumerator timer = null;
    string InviteID = null;
    /// <summary>
    /// One cached yield instruction reused by every countdown tick, so each tick waits about one
    /// second of Unity's scaled time.
    /// </summary>
    WaitForSeconds RealTime = new WaitForSeconds(1);
    void Start()
    {
        SetButton();
    }
    private void OnEnable()
    {
        // Puts the shared lobby panels into a fixed state (lobby and Ssah UI on, other modes off)
        // so that whatever was left open before does not stay visible.
        SceneMainMultiLobby.Lobby.SetActive(true);
        SceneMainMultiLobby.SsahSingleLobby.SetActive(false);
        SceneMainMultiLobby.SingleUI.SetActive(false);
        SceneMainMultiLobby.MultiUI.SetActive(false);
        SceneMainMultiLobby.WaitEnemy.SetActive(false);
        SceneMainMultiLobby.SsahUI.SetActive(true);
        // SetSingleLock may start the countdown, and its first step runs before this method
        // continues.
        SetSingleLock();
        SetTextRecord();
        GooglePlayInvitationManager.Instance.RegisterInvitationListener();
        GooglePlayInvitationManager.ActionInvitationReceived += Received;
        GooglePlayInvitationManager.ActionInvitationRemoved += Removed;
        GooglePlayRTM.ActionPeerDeclined += PeerDeclined;

        // Removing the ad handlers before adding them keeps them from being attached twice when
        // the component is enabled again.
        AdManager.FinishedSsahSingle -= FinishedAdsOfSinglePlay;
        AdManager.Failed -= FailedAds;
        AdManager.FinishedSsahSingle += FinishedAdsOfSinglePlay;
        AdManager.Failed += FailedAds;
        SceneMainMultiLobby.SsahUI.SetActive(true);
        Camera.main.orthographicSize = 20f;
        // Set after SetSingleLock, so it overwrites whatever the countdown's first synchronous
        // step displayed; the real value appears on the next tick.
        txt_retrywaittime.text = "02:00";
    }
    public void PeerDeclined(string[] peerIds)
    {
        // If an invited peer declines, the room being set up is left so that a later invite or
        // match starts fresh.
        GooglePlayRTM.Instance.LeaveRoom();
    }
    private void OnDisable()
    {
        GooglePlayInvitationManager.Instance.UnregisterInvitationListener();
        GooglePlayInvitationManager.ActionInvitationReceived -= Received;
        GooglePlayInvitationManager.ActionInvitationRemoved -= Removed;
        GooglePlayRTM.ActionPeerDeclined -= PeerDeclined;

        AdManager.FinishedSsahSingle -= FinishedAdsOfSinglePlay;
        AdManager.Failed -= FailedAds;
        // The coroutine lives on DataMgr, so disabling this object would not stop it without this
        // call.
        if (timer != null) DataMgr.Instance.StopCoroutine(timer);
    }
    #region UIFunction
    /// <summary>
    /// Wires every button once from Start; the handlers read DataMgr and the lobby at click time,
    /// not when they are wired.
    /// </summary>
    void SetButton()
    {
        btn_invitefriend.onClick.AddListener(() =>
        {
            // Invitations need both a connected account and some network; otherwise a
            // disconnection popup is shown instead.
            if (AccountMgr.Instance.IsConnected && Application.internetReachability != NetworkReachability.NotReachable)
            {
                // Leaving any current room before opening the invitation UI avoids joining a
                // second room on top of the first.
                GooglePlayRTM.Instance.LeaveRoom();
                GooglePlayRTM.Instance.OpenInvitationBoxUI(1, 1);
            }
            else
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]);
            }
        });
        btn_singlelobby.onClick.AddListener(() =>
        {
            GooglePlayRTM.Instance.LeaveRoom();
            // Switches to the single lobby while setting the lobby state value through the menu
            // array entry instead of the serialized reference.
            UIManager.Instance.sceneMain.menuArr[9].GetComponent<SceneMain_Multi_Lobby>().CurLobbyState = 2;
            SceneMainMultiLobby.SsahSingleLobby.SetActive(true);
            SceneMainMultiLobby.Lobby.SetActive(false);
        });
        btn_playsingle.onClick.AddListener(() =>
        {
            SceneMainMultiLobby.CurLobbyState = 4;
            // The game is started before the lock is saved, so the next visit to this lobby finds
            // single play locked.
            SceneMainMultiLobby.SsahUI.GetComponent<SsahUI>().GameStart(false);
            PlayLockOn();
        });
        btn_playmulti.onClick.AddListener(() =>
        {
            WaitEnemy.SetActive(true);
            GooglePlayRTM.Instance.LeaveRoom();
            // Shows the waiting panel and leaves any old room before asking SsahUI to find a
            // match.
            SceneMainMultiLobby.SsahUI.GetComponent<SsahUI>().FindMatch(10000);
        });
        btn_guide.onClick.AddListener(() =>
        {
            SceneMainMultiLobby.window_Guide.SetActive(true);
        });
        btn_guideclose.onClick.AddListener(() =>
        {
            SceneMainMultiLobby.window_Guide.SetActive(false);
        });
        btn_ssahwinrank.onClick.AddListener(() =>
        {
            // Only a reachable network opens the leaderboard, after a login if needed; no network
            // shows the disconnection popup.
            switch (Application.internetReachability)
            {
                case NetworkReachability.ReachableViaLocalAreaNetwork:
                case NetworkReachability.ReachableViaCarrierDataNetwork:
                    AccountMgr.Instance.LoginWithAction(AccountMgr.Instance.Session.CallSsahWinRankLeaderboardWithLogin);
                    break;
                case NetworkReachability.NotReachable:
                    UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]);
                    break;
                default:
                    break;
            }
        });
        btn_SingleRank.onClick.AddListener(() =>
        {
            switch (Application.internetReachability)
            {
                case NetworkReachability.ReachableViaLocalAreaNetwork:
                case NetworkReachability.ReachableViaCarrierDataNetwork:
                    AccountMgr.Instance.LoginWithAction(AccountMgr.Instance.Session.CallSsahSingleRankLeaderboardWithLogin);
                    break;
                case NetworkReachability.NotReachable:
                    UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]);
                    break;
                default:
                    break;
            }
        });
        btn_RetrywithAds.onClick.AddListener(() =>
        {
            RetryWithAds();
        });

        btn_RetrywithMana.onClick.AddListener(() =>
        {
            RetryWithMana();
        });
    }
    void SetSingleLock()
    {
        // Reads the saved lock flag, so the lock survives leaving the lobby and restarting the
        // game.
        if (DataMgr.Instance.Ssah.PlayLock)
        {
            btn_playsingle.gameObject.SetActive(false);
            obj_SingleLock.SetActive(true);
            btn_RetrywithAds.gameObject.SetActive(true);
            btn_RetrywithMana.gameObject.SetActive(true);

            // The coroutine is started on DataMgr, not on this component, so OnDisable stops it
            // explicitly. It can only be stopped through DataMgr.Instance with this same
            // timer reference.
            timer = DecreaseCooldownTime();
            DataMgr.Instance.StartCoroutine(timer);
        }
        else
        {
            btn_playsingle.gameObject.SetActive(true);
            obj_SingleLock.SetActive(false);
            btn_RetrywithAds.gameObject.SetActive(false);
            btn_RetrywithMana.gameObject.SetActive(false);
        }
    }

    public void PlayLockOn()
    {
        // Persists only the lock flag through Ssah.Save; the countdown measures from
        // Ssah.LockTime, which is not written here.
        Cancel = true;
        DataMgr.Instance.Ssah.PlayLock = true;
        DataMgr.Instance.Ssah.Save();
    }
    public void RetryWithAds()
    {
        // Only requests the ad; the lock is cleared later by FinishedAdsOfSinglePlay, or FailedAds
        // shows a popup.
        DataMgr.Instance.ads.ShowAd();
    }
    void FinishedAdsOfSinglePlay()
    {
        DataMgr.Instance.Ssah.PlayLock = false;
        // Stops the countdown started by SetSingleLock so it cannot later change the panels again.
        DataMgr.Instance.StopCoroutine(timer);
        Cancel = false;
        btn_playsingle.gameObject.SetActive(true);
        obj_SingleLock.SetActive(false);
        // The whole DataMgr is saved so the cleared lock persists.
        DataMgr.Instance.Save();
        btn_RetrywithAds.gameObject.SetActive(false);
        btn_RetrywithMana.gameObject.SetActive(false);
        UnityAnalyticsIntegration.Instance.SendCustomEvent("SsahSinglePlay", "Ads", "Ads");
    }
    void FailedAds()
    {
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.AdViewFailedMessages[Localization.CurrentLanguageIndex]);
    }
    #endregion

    #region InviteFriend
    public void Received(GP_Invite invitation)
    {
        Debug.Log("Received In");
        // Only real-time multiplayer invitations are handled; others are ignored.
        if (invitation.InvitationType != GP_InvitationType.INVITATION_TYPE_REAL_TIME) return;
        // The id is kept in a field because the dialog callback receives only the result; a newer
        // invitation overwrites it before an older dialog is answered.
        InviteID = invitation.Id;

        AndroidDialog dialog = AndroidDialog.Create(InvitationTexts.InvitationArrivedMessage[Localization.CurrentLanguageIndex], invitation.Participant.DisplayName + InvitationTexts.InvitationAcceptPrompts[Localization.CurrentLanguageIndex], DialogButtons.YesButtonLabels[Localization.CurrentLanguageIndex], DialogButtons.NoButtonLabels[Localization.CurrentLanguageIndex]);
        dialog.ActionComplete += OnInvManageDialogComplete;
    }
    public void OnInvManageDialogComplete(AndroidDialogResult result)
    {
        // Results other than yes or no leave the invitation untouched.
        switch (result)
        {
            case AndroidDialogResult.YES:
                GooglePlayRTM.Instance.AcceptInvitation(InviteID);
                break;
            case AndroidDialogResult.NO:
                GooglePlayRTM.Instance.DeclineInvitation(InviteID);
                break;
            default:
                break;
        }
    }
    public void Removed(string invitationId)
    {
        // Stores the removed id and dismisses it with the real-time multiplayer API.
        InviteID = invitationId;
        GooglePlayRTM.Instance.DismissInvitation(invitationId);
    }
    #endregion

    #region SSah

    /// <summary>
    /// Starts another countdown on DataMgr and replaces the timer reference that OnDisable and the
    /// retry paths use to stop it.
    /// </summary>
    public void SetSsahSingleCooldownTime()
    {
        timer = DecreaseCooldownTime();
        DataMgr.Instance.StartCoroutine(timer);
    }
    public void SetText()
    {
        // Shows only the Minutes and Seconds parts with two digits each, so 75 seconds appears as
        // "01:15".
        txt_retrywaittime.text = string.Format("{0:D2}:{1:D2}", RetryWaitTime.Minutes, RetryWaitTime.Seconds);
    }

    IEnumerator DecreaseCooldownTime()
    {
        while (true)
        {
            // The text is updated before the new value is computed, so each tick shows the value
            // from the previous tick, and a value at or below zero is never shown.
            SetText();
            // The remaining time is recomputed from UnbiasedTime on every tick instead of being
            // counted down, so a late tick cannot drift. For example, 45 seconds after LockTime
            // gives 120 - 45 = 75 seconds, shown as "01:15".
            RetryWaitTime = TimeSpan.FromSeconds(LOCK_TIME_SECONDS - (UnbiasedTime.Instance.Now() - DataMgr.Instance.Ssah.LockTime).TotalSeconds);
            // At or below zero, the lock is cleared and saved and the panels switch back, the same
            // way as the mana and ad paths.
            if (RetryWaitTime.TotalSeconds <= 0)
            {
                DataMgr.Instance.Ssah.PlayLock = false;
                Cancel = false;
                DataMgr.Instance.Save();
                btn_playsingle.gameObject.SetActive(true);
                obj_SingleLock.SetActive(false);

                btn_RetrywithAds.gameObject.SetActive(false);
                btn_RetrywithMana.gameObject.SetActive(false);
                yield break;
            }
            // Without a yield inside the endless loop, Unity would freeze here.
            yield return RealTime;
        }
    }
    #endregion

    #region TempLeaderBoard
    void SetTextRecord()
    {
        txt_bestscore.text = StackGameTexts.BestRecordLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.Ssah.SingleBestScore.ToString() + StackGameTexts.CountSuffixes[Localization.CurrentLanguageIndex];
        txt_mana.text = ManaLabels.ManaPrefixLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.mana;

        // Guards the win-rate division: with no games recorded a fixed all-zero line is shown
        // instead.
        if (DataMgr.Instance.Ssah.MultiTotalRecord > 0)
        {
            // Win rate uses integer division and is truncated, so 3 wins in 7 games gives 300 / 7
            // = 42%.
            txt_Record.text = "<color=orange>" + InvitationTexts.PileUpChants[Localization.CurrentLanguageIndex] + ": </color><color=yellow>" + DataMgr.Instance.Ssah.MultiWin + StackGameTexts.WinLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.Ssah.MultiLose + StackGameTexts.LoseWinRateLabels[Localization.CurrentLanguageIndex] + (DataMgr.Instance.Ssah.MultiWin * 100 / DataMgr.Instance.Ssah.MultiTotalRecord) + "%)</color>";
        }
        else
        {
            txt_Record.text = "<color=orange>" + InvitationTexts.PileUpChants[Localization.CurrentLanguageIndex] + ": </color><color=yellow> 0" + StackGameTexts.WinLabels[Localization.CurrentLanguageIndex] + "0" + StackGameTexts.LoseWinRateLabels[Localization.CurrentLanguageIndex] + "%)</color>";
        }
    }
    #endregion

    #region Refactoring
    public void RetryWithMana()
    {
        // At least one mana is needed; with zero, a not-enough-mana popup is shown and the lock
        // stays.
        if ((int)DataMgr.Instance.mana > 0)
        {
            // Mana is spent before the lock is cleared, and both reach storage together through
            // the single Save below.
            DataMgr.Instance.SubtractMana(1);
            DataMgr.Instance.Ssah.PlayLock = false;
            DataMgr.Instance.StopCoroutine(timer);
            Cancel = false;
            btn_playsingle.gameObject.SetActive(true);
            obj_SingleLock.SetActive(false);
            DataMgr.Instance.Save();
            // The mana label is refreshed here because SetTextRecord runs only on enable.
            txt_mana.text = ManaLabels.ManaPrefixLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.mana;
            btn_RetrywithAds.gameObject.SetActive(false);
            btn_RetrywithMana.gameObject.SetActive(false);
            UnityAnalyticsIntegration.Instance.SendCustomEvent("SsahSinglePlay", "Mana", "Mana");
        }
        else
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.NotEnoughManaMessages[Localization.CurrentLanguageIndex]);
        }
    }
    #endregion
}
