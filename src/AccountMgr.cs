/*
 * Connects to the game service and runs one pending callback once the connection settles. Init
 * records this instance and builds or looks up the leaderboard, achievement, purchase, cloud-save
 * and attendance helpers that the read-only properties return. LoginWithAction stores a callback
 * in the shared static OnLogined delegate. It then either runs the callback at once when already
 * connected, or shows a popup and connects, leaving OnPlayerConnected or OnPlayerDisconnected to
 * run and clear it later. OnEnable and OnDisable keep those two handlers subscribed to the
 * service's events only while the component is enabled.
 */
using SA.Common.Pattern;
using System;
using UnityEngine;

public partial class AccountMgr : MonoBehaviour
{
    private static AccountMgr m_instance = null;
    public static AccountMgr Instance
    {
        get
        {
            // Until Init has stored the instance, this searches the scene; it returns null if no
            // AccountMgr exists.
            if (m_instance == null)
            {
                m_instance = FindObjectOfType(typeof(AccountMgr)) as AccountMgr;
            }
            return m_instance;
        }
    }

    private LeaderboardController leaderboardController;
    private AchievementManager achievementManager;
    private IAP iap;
    private CloudSaveController2 cloudSaveController;
    private AttendanceRecord attendanceRecord;

    /// <summary>
    /// This starts as an empty delegate, but LoginWithAction overwrites it and the handlers set it
    /// to null after invoking, so each invocation checks for null first.
    /// </summary>
    private static System.Action OnLogined = delegate { };
    public static event System.Action LoggedIn
    {
        add
        {
            AccountMgr.OnLogined += value;
        }
        remove
        {
            AccountMgr.OnLogined -= value;
        }
    }

    //Login호출
    public void Login(bool isAuto = false)
    {
        //플레이게임 로그인호출
        UM_GameServiceManager.Instance.Connect();
    }


    public void Logout()
    {
        UM_GameServiceManager.Instance.Disconnect();
    }

    public void Execute()
    {
    }

    public void Init()
    {
        m_instance = this;
        leaderboardController = new LeaderboardController(this);
        achievementManager = new AchievementManager(this);
        iap = GetComponent<IAP>();
        cloudSaveController = new CloudSaveController2();
        attendanceRecord = UIManager.Instance.bottomBar.attendanceRecord;
    }

    public void LoginWithAction(System.Action onLogin = null)
    {
        switch (Application.internetReachability)
        {
            case NetworkReachability.ReachableViaLocalAreaNetwork:
            case NetworkReachability.ReachableViaCarrierDataNetwork:
            // Assignment replaces rather than adds, so any handler attached through LoggedIn is
            // dropped here, and a null onLogin leaves nothing to run.
            OnLogined = onLogin;
            switch (UM_GameServiceManager.Instance.ConnectionSate)
            {
                case UM_ConnectionState.CONNECTED:
                    if (OnLogined != null)
                    {
                        OnLogined();
                        OnLogined = null;
                    }
                    break;
                // Any state other than connected starts a connect, and the stored callback then
                // waits for the service's connected or disconnected event.
                default:
                    UIManager.Instance.popup.ShowSystemPopup("로그인중입니다.");
                    Login();
                    break;
            }
            break;
            case NetworkReachability.NotReachable: //네트워크연결 불안정할때 알림창생성
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]);
                break;
        }
    }

    public bool IsConnected
    {
        get
        {
            return UM_GameServiceManager.Instance.ConnectionSate == UM_ConnectionState.CONNECTED;
        }
    }

    public LeaderboardController Session
    {
        get
        {
            return leaderboardController;
        }
    }

    public AchievementManager Network
    {
        get
        {
            return achievementManager;
        }
    }

    public IAP Iap
    {
        get
        {
            return iap;
        }
    }

    public CloudSaveController2 Store
    {
        get
        {
            return cloudSaveController;
        }
    }

    public AttendanceRecord Attendance
    {
        get
        {
            return attendanceRecord;
        }
    }

    private void OnPlayerConnected()
    {
        if (OnLogined != null)
        {
            OnLogined();
            OnLogined = null;
        }
    }

    private void OnPlayerDisconnected()
    {
        // The pending callback runs even when the connection fails, so callers cannot assume they
        // are logged in inside it.
        if (OnLogined != null)
        {
            OnLogined();
            OnLogined = null;
        }

        UIManager.Instance.popup.CloseSystemPopup();
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], "로그인 실패");
    }

    private void OnDisable()
    {
        UM_GameServiceManager.OnPlayerConnected -= OnPlayerConnected;
        UM_GameServiceManager.OnPlayerDisconnected -= OnPlayerDisconnected;
    }

    private void OnEnable()
    {
        // Removing first keeps a repeated OnEnable from subscribing each handler twice.
        UM_GameServiceManager.OnPlayerConnected -= OnPlayerConnected;
        UM_GameServiceManager.OnPlayerDisconnected -= OnPlayerDisconnected;
        UM_GameServiceManager.OnPlayerConnected += OnPlayerConnected;
        UM_GameServiceManager.OnPlayerDisconnected += OnPlayerDisconnected;
    }

    public void Start()
    {
        Login();
    }
}
