/*
 * Drives the bottom navigation bar: Init looks up its buttons and the card, option, quest and
 * attendance panels, initializes each panel, then wires every button through SetButton. Card,
 * option and quest buttons open their panel and report the new screen to UIManager, while the
 * house button switches the main scene into the town's house menu. Achievement and leaderboard
 * buttons go through AccountMgr login only when the app version passes CheckRecentVersion and the
 * device has a network, and otherwise show a popup. The attendance button starts ServerTimer and
 * shows a loading popup that finishDateTime later closes before handing control to the attendance
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class BottomBar : MonoBehaviour
{
    /// <summary>
    /// Filled by Init from child objects of this transform, so they stay null until Init runs.
    /// </summary>
    Button btn_card;
    Button btn_option;
    Button btn_house;
    Button btn_quest;
    Button btn_attendanceRecord;
    Image image_new;

    Button btn_achievement;
    [SerializeField] Button btn_leaderboard;

    AchievementManager achievementManager;

    public ChangePosition changePos;
    public Card card;
    public Option option;
    public QuestController quest;
    public AttendanceRecord attendanceRecord;

    /// <summary>
    /// Stays false, which blocks achievements and the leaderboard, unless CheckRecentVersion finds
    /// a new enough app version.
    /// </summary>
    bool recentVersion;
    public bool getServerTime;

    [SerializeField] Text txt_card;
    [SerializeField] Text txt_house;
    [SerializeField] Text txt_ChangePosInfo;
    [SerializeField] Text txt_ChangePosReset;
    [SerializeField] Text txt_ChangePosComplete;

    public Sprite achieveIOS;
    public Sprite rankingIOS;

    /// <summary>
    /// Each label array is indexed by the current language index, so every array needs an entry for
    /// each supported language.
    /// </summary>
    public void LocalizationText()
    {
        txt_card.text = LayoutLabels.CardLabels[Localization.CurrentLanguageIndex];
        txt_house.text = LayoutLabels.HouseLabels[Localization.CurrentLanguageIndex];
        txt_ChangePosInfo.text = LayoutLabels.DragHintLabels[Localization.CurrentLanguageIndex];
        txt_ChangePosReset.text = LayoutLabels.ResetLayoutLabels[Localization.CurrentLanguageIndex];
        txt_ChangePosComplete.text = LayoutLabels.LayoutDoneLabels[Localization.CurrentLanguageIndex];
    }

    void Start()
    {
        LocalizationText();
    }

    /// <summary>
    /// Panels are found as children of UIManager.Instance and each gets Init before SetButton, so
    /// their buttons are ready when SetButton calls their own SetButton; quest must be initialized
    /// before SetActiveQuestText calls AllCheck.
    /// </summary>
    public void Init()
    {
        btn_card = transform.Find("btn_card").GetComponent<Button>();
        btn_option = transform.Find("btn_option").GetComponent<Button>();
        btn_house = transform.Find("btn_house").GetComponent<Button>();
        btn_quest = transform.Find("btn_quest").GetComponent<Button>();
        image_new = transform.Find("image_new").GetComponent<Image>();
        btn_achievement = transform.Find("btn_achievement").GetComponent<Button>();
        btn_leaderboard = transform.Find("btn_leaderboard").GetComponent<Button>();
        btn_attendanceRecord = transform.Find("btn_attendanceRecord").GetComponent<Button>();

        changePos = transform.Find("btn_changePos").GetComponent<ChangePosition>();
        changePos.Init();

        card = UIManager.Instance.transform.Find("card").GetComponent<Card>();
        card.Init();

        option = UIManager.Instance.transform.Find("option").GetComponent<Option>();
        option.Init();

        quest = UIManager.Instance.transform.Find("quest").GetComponent<QuestController>();
        quest.Init();

        attendanceRecord = UIManager.Instance.transform.Find("attendancePopup").GetComponent<AttendanceRecord>();
        attendanceRecord.Init();

        CheckRecentVersion();
        SetActiveQuestText();
        SetButton();
    }

    /// <summary>
    /// UnityEvent.AddListener appends, so each extra call of this method would attach a second
    /// handler to every button.
    /// </summary>
    public void SetButton()
    {
        changePos.GetComponent<Button>().onClick.AddListener(ChangePos);
        btn_card.onClick.AddListener(OnCardButton);
        btn_option.onClick.AddListener(OnOptionButton);
        // Records house as the entered town location, switches the main scene to the town
        // category, then opens the house menu inside the town.
        btn_house.onClick.AddListener(() =>
        {
            UIManager.Instance.sceneTown.currentEnterMenu = TownLocation.house;
            UIManager.Instance.sceneMain.ChangeMenu(UnlockCategory.town);
            UIManager.Instance.sceneTown.ChangeMenu(TownLocation.house);
        });
        btn_quest.onClick.AddListener(OnQuestButton);
        btn_achievement.onClick.AddListener(() =>
        {
            if (recentVersion)
            {
                // The three NetworkReachability values are all handled, so every state gives
                // either a login attempt or a disconnected popup.
                switch (Application.internetReachability)
                {
                    case NetworkReachability.NotReachable:
                        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]);
                        break;
                    case NetworkReachability.ReachableViaLocalAreaNetwork:
                    case NetworkReachability.ReachableViaCarrierDataNetwork:
                        AccountMgr.Instance.LoginWithAction(AccountMgr.Instance.Network.CallAchievementWithLogin);
                        break;
                }
            }
            else
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.UpdateRequiredMessages[Localization.CurrentLanguageIndex]);
            }
        });
        btn_leaderboard.onClick.AddListener(OnLeaderboardButton);
        btn_attendanceRecord.onClick.AddListener(() =>
        {
            // Unlike the other network buttons, this one does not check recentVersion.
            switch (Application.internetReachability)
            {
                case NetworkReachability.ReachableViaLocalAreaNetwork:
                case NetworkReachability.ReachableViaCarrierDataNetwork:
                    // The system popup stays open until finishDateTime closes it.
                    ServerTimer.Instance.StartServerTimer(0);
                    UIManager.Instance.popup.ShowSystemPopup(MainMessages.AttendanceLoadingMessages[Localization.CurrentLanguageIndex]);
                    break;
                case NetworkReachability.NotReachable:
                    UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]);
                    break;
            }
        });
        changePos.SetButton();
        card.SetButton();
        option.SetButton();
        quest.SetButton();
    }

    /// <summary>
    /// Same gate as the achievement button: the version check first, then reachability, with login
    /// through the Session object rather than Network.
    /// </summary>
    private void OnLeaderboardButton()
    {
        if (recentVersion)
        {
            switch (Application.internetReachability)
            {
                case NetworkReachability.ReachableViaCarrierDataNetwork:
                case NetworkReachability.ReachableViaLocalAreaNetwork:
                    AccountMgr.Instance.LoginWithAction(AccountMgr.Instance.Session.CallLeaderboardWithLogin);
                    break;
                case NetworkReachability.NotReachable:
                    UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]);
                    break;
            }
        }
        else
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.UpdateRequiredMessages[Localization.CurrentLanguageIndex]);
        }
    }

    void ChangePos()
    {
        changePos.SetActiveTrue();
    }

    public void SetActiveQuestText()
    {
        // The new badge is shown when quest.AllCheck returns true and hidden otherwise.
        if (quest.AllCheck())
        {
            image_new.gameObject.SetActive(true);
        }
        else
        {
            image_new.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Only the second and third dot-separated parts of Application.version are read: "1.2.7" gives
    /// 2 and 7, and 7 &gt;= 5 sets true; "1.3.0" is true because 3 &gt; 2; "1.2.4" and "1.1.9"
    /// leave the flag false.
    /// </summary>
    void CheckRecentVersion()
    {
        string[] version = Application.version.Split('.');
        if (Convert.ToInt32(version[1]) == 2)
        {
            if (Convert.ToInt32(version[2]) >= 5)
            {
                recentVersion = true;
            }
        }
        else if (Convert.ToInt32(version[1]) > 2)
        {
            recentVersion = true;
        }
    }

    void OnOptionButton()
    {
        option.SetActiveOption(true);
        UIManager.Instance.ChangeMenuState(ScreenId2.option);
    }

    /// <summary>
    /// CheckQuest runs after the panel is activated and before UIManager is told the quest screen
    /// is current.
    /// </summary>
    void OnQuestButton()
    {
        quest.SetActiveQuest(true);
        quest.CheckQuest();
        UIManager.Instance.ChangeMenuState(ScreenId2.quest);
    }

    /// <summary>
    /// Removes the handler held by UIManager.Instance.bottomBar from ServerTimer.OnFinish, so a
    /// later finish does not run it again, then closes the loading popup from the attendance button
    /// and lets attendanceRecord continue.
    /// </summary>
    public void finishDateTime()
    {
        ServerTimer.OnFinish -= UIManager.Instance.bottomBar.finishDateTime;
        UIManager.Instance.popup.CloseSystemPopup();
        attendanceRecord.Connected();
    }

    /// <summary>
    /// Card locks are checked before the panel is shown, so it opens with lock states already
    /// updated.
    /// </summary>
    private void OnCardButton()
    {
        card.CheckAllCardLock();
        card.SetActiveCard(true);
        UIManager.Instance.ChangeMenuState(ScreenId2.card);
    }
}
