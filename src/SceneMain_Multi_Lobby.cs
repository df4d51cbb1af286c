/*
 * Drives the multiplayer lobby screen by toggling panel GameObjects and recording which screen is
 * showing in CurLobbyState. Init hides every panel and caches the SceneMain_Ssah component that
 * SetText later uses, so Init must run before SetText. SetButton wires the three buttons, and the
 * back button calls PressBackButton, which uses CurLobbyState to decide how far to unwind, leaving
 * the GooglePlayRTM room when exiting states 1 or 3. Titles and labels are read from per-language
 * string tables indexed by Localization.CurrentLanguageIndex.
 */
using SA.Common.Pattern;
using UnityEngine;
using UnityEngine.UI;

public class SceneMain_Multi_Lobby : BaseUI
{
    [SerializeField] public GameObject btns;

    [SerializeField] public GameObject TabTabTab;
    [SerializeField] public GameObject SsahSsahSsah;
    [SerializeField] public GameObject SsahGame;
    [SerializeField] public GameObject SsahSingleLobby;
    [SerializeField] public GameObject SsahUI;

    [SerializeField] public GameObject scenemain;
    [SerializeField] public GameObject bottombar;
    
    [SerializeField] public GameObject window_Guide;
    [SerializeField] public GameObject Lobby;
    [SerializeField] public GameObject SingleUI;
    [SerializeField] public GameObject MultiUI;
    [SerializeField] public GameObject WaitEnemy;

    [SerializeField] public GameObject PrevMultiLoading;
    /// <summary>
    /// While true, PressBackButton ignores presses in states 1 and 3; backing out of state 2 clears
    /// it, and Init resets it.
    /// </summary>
    [SerializeField] public bool isMultiLoading = false;

    /// <summary>
    /// Assigned only in Init; SetText dereferences it, so calling SetText first throws a
    /// NullReferenceException.
    /// </summary>
    SceneMain_Ssah ssahui;

    [SerializeField] Text txt_Title;
    [SerializeField] Button btn_TabTabTab;
    [SerializeField] Button btn_SsahSsahSsah;
    [SerializeField] Button btn_goMain;

    [SerializeField] Text txt_SingleRank;
    [SerializeField] Text txt_MultiRank;
    [SerializeField] Text txt_SsahInfo;
    [SerializeField] Text txt_SingleInfo;
    [SerializeField] Text txt_RetryWithManaNow;
    [SerializeField] Text txt_RetryWithAdsNow;

    [SerializeField] public int CurLobbyState; // 0 멀티모드 1 멀티로비 2 싱글로비 3 팀로비

    /// <summary>
    /// Each label takes the entry at the current language index, so every table needs an entry for
    /// each language; only Start calls this, so the labels are set once.
    /// </summary>
    void LocalizationText()
    {
        txt_SingleRank.text = (StackGameTexts.SingleRankingTabs[Localization.CurrentLanguageIndex]);
        txt_MultiRank.text = (StackGameTexts.MultiRankingTabs[Localization.CurrentLanguageIndex]);
        txt_SsahInfo.text = (StackGameTexts.FriendInviteNotes[Localization.CurrentLanguageIndex]);
        txt_RetryWithManaNow.text = (StackGameTexts.ManaInstantRetryButtons[Localization.CurrentLanguageIndex]);
        txt_RetryWithAdsNow.text = (StackGameTexts.VideoInstantRetryButtons[Localization.CurrentLanguageIndex]);
        txt_SingleInfo.text = (StackGameTexts.StackGameIntroTexts[Localization.CurrentLanguageIndex]);
    }

    /// <summary>
    /// Runs on every activation, returning to state 0 with the button row shown, whichever
    /// sub-panel was open when the lobby was hidden.
    /// </summary>
    void OnEnable()
    {
        btns.SetActive(true);
        TabTabTab.SetActive(false);
        SsahSsahSsah.SetActive(false);
        txt_Title.text = (InvitationTexts.VersusFightTitle[Localization.CurrentLanguageIndex]);
        CurLobbyState = 0;
    }

    public void ShowSsahSingle()
    {
        CurLobbyState = 2;

        btns.SetActive(false);
        // Turning the panel off and then on makes Unity run its OnDisable and OnEnable again even
        // if it was already active, so it re-enters its initial state.
        SsahSsahSsah.SetActive(false);
        SsahSsahSsah.SetActive(true);
        // The back press from state 2 reverses this pair, hiding the single lobby and showing
        // Lobby again.
        SsahSingleLobby.SetActive(true);
        Lobby.SetActive(false);
        txt_Title.text = (InvitationTexts.PileUpChants[Localization.CurrentLanguageIndex]);
    }

    public void ShowSsahMulti()
    {
        CurLobbyState = 1;

        btns.SetActive(false);
        SsahSsahSsah.SetActive(false);
        SsahSsahSsah.SetActive(true);
        txt_Title.text = (InvitationTexts.PileUpChants[Localization.CurrentLanguageIndex]);
    }

    private void onClickBackButton()
    {
        PressBackButton();
    }

    private void GoMulti()
    {
        CurLobbyState = 3;
        // The game panel is reinitialised on every entry, before it is activated.
        TabTabTab.GetComponent<SceneMain_MultiGame>().Init();
        btns.SetActive(false);
        TabTabTab.SetActive(true);
        txt_Title.text = (InvitationTexts.TapChants[Localization.CurrentLanguageIndex]);
    }

   

    #region INIT

    public override void Init()
    {
        btns.SetActive(true);

        TabTabTab.SetActive(false);
        SsahSsahSsah.SetActive(false);
        SsahGame.SetActive(false);
        SsahUI.SetActive(false);
        SsahSingleLobby.SetActive(false);

        window_Guide.SetActive(false);
        Lobby.SetActive(false);
        SingleUI.SetActive(false);
        MultiUI.SetActive(false);
        WaitEnemy.SetActive(false);

        isMultiLoading=false;

        ssahui = SsahSsahSsah.GetComponent<SceneMain_Ssah>();
    }


    public void ShowTabTabTab() 
    {
        TabTabTab.SetActive(false);

        bottombar.SetActive(true);
    }

    public override void SetText()
    {
        ssahui.SetText();
    }

    public override void SetButton()
    {
        btn_goMain.onClick.AddListener(onClickBackButton);
        btn_TabTabTab.onClick.AddListener(GoMulti);
        // Enters state 1 like ShowSsahMulti but also activates SsahGame, and skips the off-and-on
        // toggle of SsahSsahSsah.
        btn_SsahSsahSsah.onClick.AddListener(delegate
        {
            CurLobbyState = 1;
            btns.SetActive(false);
            SsahSsahSsah.SetActive(true);
            SsahGame.SetActive(true);
            txt_Title.text = (InvitationTexts.PileUpChants[Localization.CurrentLanguageIndex]);
        });

        // The game panel's own buttons are wired through this method, so they depend on it being
        // called.
        TabTabTab.GetComponent<SceneMain_MultiGame>().SetButton();
    }

    #endregion

    void Start()
    {
        LocalizationText();
    }

    public void PressBackButton()
    {
        switch (CurLobbyState)
        {
            // Leaves the lobby for the main menu; the animation index is the selected cloth index
            // plus one, so cloth 0 plays animation 1.
            case 0: // 메인 (멀티)
                SsahGame.SetActive(false);
                SsahUI.SetActive(false);
                UIManager.Instance.sceneMain.ChangeMenu(UnlockCategory.main);
                DataMgr.Instance.main.Progress.Character.ChangeAnim((DataMgr.Instance.town.MiniGame.SelectedClothIndex + 1));
                break;

            case 1: // 멀티 (팀 만들기,갈 수 있는팀 목록 가기..)
                // Returning early leaves the state, the panels and the room unchanged until
                // loading ends.
                if (isMultiLoading) return;

                SsahGame.SetActive(false);
                SsahUI.SetActive(false);

                // State 1 unwinds straight to state 0 and then leaves the network room.
                CurLobbyState = 0;
                btns.SetActive(true);
                SsahSsahSsah.SetActive(false);
                SsahGame.SetActive(false);
                SsahUI.SetActive(false);

                txt_Title.text = (InvitationTexts.VersusFightTitle[Localization.CurrentLanguageIndex]);

                Singleton<GooglePlayRTM>.Instance.LeaveRoom();
                break;

            case 2: // 싱글
                // Steps back only to state 1 and keeps the room, unlike states 1 and 3.
                CurLobbyState = 1;
                SsahSingleLobby.SetActive(false);
                Lobby.SetActive(true);
                isMultiLoading = false;
                break;

            case 3:  // 멀티로비
                if (isMultiLoading) return;

                CurLobbyState = 0;
                btns.SetActive(true);
                TabTabTab.SetActive(false);

                txt_Title.text = (InvitationTexts.VersusFightTitle[Localization.CurrentLanguageIndex]);

                Singleton<GooglePlayRTM>.Instance.LeaveRoom();

                break;

            // Does nothing, and with no default case any value outside 0 to 4 is also ignored.
            case 4: // 팀에서 뛰기전 대기실
                break;
        }
    }
}
