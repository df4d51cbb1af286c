/*
 * Drives the main HUD and the sale-offer countdowns. It wires child panels found by name, writes
 * cash figures into the top-bar texts, keeps a short history of menu states, and times a 48-hour
 * offer and a 24-hour event sale. Init must run first, because it resolves the components and text
 * fields that every other method writes to, and then calls CheckPurchase. CheckPurchase and
 * CheckCashAndEvent choose which sale button is visible and start EventTimer, which refreshes the
 * countdown each second through SetTimes and SetTimeText. SetTimes leaves its results in the
 * shared fields sec and saleTimerInSeconds, and callers read them right after the call.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

public class UIManager : MonoBehaviour
{
    private static UIManager instance = null;

    public SceneMain sceneMain;
    public SceneTown sceneTown;

    public Text txt_cash;
    public Text txt_cashPerTab;
    public Text txt_cashPerSeconds;
    public Text txt_cashPerTabHud;

    public ScreenId2 currentMenuState;
    public ScreenId2 prevMenuState;
    public ScreenId2 oldPrevMenuState;

    public Popup popup;
    public BottomBar bottomBar;

    public Button btn_sales;
    public Button btn_saleEvent;

    Text txt_sales;
    Text txt_saleEvent;

    TimeSpan time = new TimeSpan();
    double sec = 0;
    double saleTimerInSeconds;

    /// <summary>
    /// Both durations are in seconds: 48 × 3600 = 172800 and 24 × 3600 = 86400.
    /// </summary>
    const double wait48hours = 172800;
    const double wait24hours = 86400;
    public int timeIndex = 0;

    /// <summary>
    /// One WaitForSeconds is cached and reused on every EventTimer tick instead of being allocated
    /// each second.
    /// </summary>
    WaitForSeconds wait = new WaitForSeconds(1);

    public static UIManager Instance
    {
        get
        {
            // Unity's object-to-bool conversion is false for a destroyed object too, so the getter
            // also searches the scene again after destruction.
            if (!instance)
            {
                instance = FindObjectOfType(typeof(UIManager)) as UIManager;
            }
            return instance;
        }
    }

    public void Init()
    {
        // Assigning here makes Instance point at this object before any scene search runs.
        instance = this;

        bottomBar = transform.Find("bottomBar").GetComponent<BottomBar>();
        sceneMain = transform.Find("sceneMain").GetComponent<SceneMain>();
        sceneTown = transform.Find("sceneTown").GetComponent<SceneTown>();
        popup = transform.Find("popupParent").GetComponent<Popup>();

        // The child panels are initialized before InitText and SetText, which read and write texts
        // inside them.
        popup.Init();
        sceneMain.Init();
        sceneTown.Init();
        bottomBar.Init();

        // InitText must run before SetText, because it assigns the text fields that SetText writes
        // to.
        InitText();
        SetText();
        SetButton();
        btn_sales.onClick.AddListener(() =>
        {
            Instance.popup.ShowSaleEventPopup();
        });

        // txt_sales and txt_saleEvent are assigned before CheckPurchase, because it and EventTimer
        // write countdown strings into them.
        txt_sales = btn_sales.transform.Find("Text").GetComponent<Text>();

        btn_saleEvent.onClick.AddListener(ShowPopup);
        txt_saleEvent = btn_saleEvent.transform.Find("Text").GetComponent<Text>();
        CheckPurchase();
    }

    public void Execute()
    {
    }

    static void ShowPopup()
    {
        // The title is the formatted high-tier price for the current EventNum followed by the
        // localized sale title.
        string title = NumberTextFormatter.SetUnitForCash(PriceTierData.HighTierPrices[DataMgr.Instance.main.EventNum]) + SaleEventTexts.AchievementSaleTitles[Localization.CurrentLanguageIndex];
        Instance.popup.ShowSaleEventPopup(title);
    }

    public void SetButton()
    {
        popup.SetButton();
    }

    public void SetText()
    {
        txt_cash.text = NumberTextFormatter.SetUnitForCash((double)DataMgr.Instance.cash);
        txt_cashPerTab.text = NumberTextFormatter.SetUnitForCash(DataMgr.Instance.GetTotalCashPerTab()) + UnitLabels.PerClickUnits[Localization.CurrentLanguageIndex];
        txt_cashPerSeconds.text = NumberTextFormatter.SetUnitForCash(DataMgr.Instance.GetTotalCashPerSeconds()) + UnitLabels.PerSecondUnits[Localization.CurrentLanguageIndex];
    }

    public void SetClickPerTabText()
    {
        // Uses the non-colored formatter with a "+" prefix, then fires the Animator's "ShowText"
        // trigger to play the floating text.
        txt_cashPerTabHud.text = "+" + NumberTextFormatter.SetUnitForCash_noncolor(DataMgr.Instance.GetTotalCashPerTab()) + UnitLabels.PerClickUnits[Localization.CurrentLanguageIndex];
        txt_cashPerTabHud.GetComponent<Animator>().SetTrigger("ShowText");
    }
    #region MenuState Func    
    public void ChangeMenuState(ScreenId2 menuState)
    {
        // For these transitions, and for any transition out of system, prevMenuState is restored
        // from oldPrevMenuState and the current state is not recorded in the history.
        if ((currentMenuState == ScreenId2.popup && menuState == ScreenId2.popupCartoon) ||
            (currentMenuState == ScreenId2.system) ||
            (currentMenuState == ScreenId2.popupCartoon && menuState == ScreenId2.card) ||
            (currentMenuState == ScreenId2.popup && menuState == ScreenId2.option) ||
            (currentMenuState == ScreenId2.usePopup && menuState == ScreenId2.option))
        {
            prevMenuState = oldPrevMenuState;
        }
        else
        {
            // Otherwise the history shifts one step. For example, with current main, prev A and
            // old B, a change to popup gives old A, prev main and current popup.
            oldPrevMenuState = prevMenuState;
            prevMenuState = currentMenuState;
        }

        currentMenuState = menuState;
    }

    public void ChangeTitleIconSetSleep(bool isSleep)
    {
        // The index is 1 when sleeping and 0 otherwise. Both title icons get the same sprite, and
        // the remaining-time text shows only while sleeping.
        int index = 0;
        if (isSleep)
        {
            index = 1;
        }
        else
        {
            index = 0;
        }
        sceneTown.image_titleBarIcon.sprite = sceneTown.townTitleBarIcon[index];
        sceneMain.image_townIcon.sprite = sceneTown.townTitleBarIcon[index];
        sceneMain.txt_remainTime.gameObject.SetActive(isSleep);
    }
    #endregion

    #region Sale
    public void CheckPurchase()
    {
        // Year 1 is what default(DateTime) holds, so it marks a time that was never stored.
        // Because of the else-if, at most one of the two times is set per call.
        if (DataMgr.Instance.main.StartTime.Year == 1)                       //초기 패키지를 구매한 시점이 1년차라면
        {
            DataMgr.Instance.main.StartTime = UnbiasedTime.Instance.Now();   //초기 패키지를 구매한 시점을 현재시간으로 초기화
            DataMgr.Instance.main.SaleEvent1Save();
        }
        else if (DataMgr.Instance.main.EventTime.Year == 1)                    //할인 이벤트를 구매한 시점이 1년차라면
        {
            DataMgr.Instance.main.EventTime = UnbiasedTime.Instance.Now();     //할인 이벤트를 구매한 시점을 현재시간으로 초기화 
            DataMgr.Instance.main.SaveSaleEvent();
        }
        if (!DataMgr.Instance.main.FirstPurchase)//48시간 팩에 대한 구매여부
        {
            SetTimes(DataMgr.Instance.main.StartTime, wait48hours);

            SetTimeText(txt_sales, popup.txt_timer, saleTimerInSeconds);

            // Still inside the window. For example, 10 hours elapsed gives sec 36000 and
            // saleTimerInSeconds 172800 − 36000 = 136800.
            if (sec <= wait48hours)
            {
                btn_saleEvent.gameObject.SetActive(false);
                btn_sales.gameObject.SetActive(true);
                StartCoroutine(EventTimer());
            }
            else
            {
                // Once the window has passed, the flag is saved as true, so later calls go
                // straight to the event check.
                DataMgr.Instance.main.FirstPurchase = true;
                DataMgr.Instance.main.SaleEvent1Save();
                btn_sales.gameObject.SetActive(false);

                CheckCashAndEvent();
            }
        }
        else
        {
            btn_sales.gameObject.SetActive(false);

            SetTimeText(txt_saleEvent, popup.txt_eventPurchasePopup, saleTimerInSeconds);

            CheckCashAndEvent();
        }
    }

    public void CheckCashAndEvent()
    {
        // EventNum of -1 means no event is selected. An EventPurchaseArray value of 1 marks the
        // event as running; EventTimer sets it to 2 when it expires.
        if (DataMgr.Instance.main.EventNum >= 0 && DataMgr.Instance.main.EventPurchaseArray[DataMgr.Instance.main.EventNum] == 1)
        {
            // The event's 24-hour window is measured from EventTime, not from StartTime.
            SetTimes(DataMgr.Instance.main.EventTime, wait24hours);

            DataMgr.Instance.main.SaveSaleEvent();
            if (sec <= wait24hours)
            {
                btn_saleEvent.gameObject.SetActive(true);
                StartCoroutine(EventTimer());
            }
            else
            {
                btn_saleEvent.gameObject.SetActive(false);
            }
        }
        else
        {
            btn_saleEvent.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// The loop recomputes the remaining time from the current clock on each tick instead of
    /// decrementing, so a delayed frame does not make the countdown drift. It checks FirstPurchase
    /// on every tick to choose which countdown to show.
    /// </summary>
    IEnumerator EventTimer()
    {
        while (true)
        {
            if (!DataMgr.Instance.main.FirstPurchase)
            {
                SetTimes(DataMgr.Instance.main.StartTime, wait48hours);
                SetTimeText(txt_sales, popup.txt_timer, saleTimerInSeconds);
            }
            else
            {
                SetTimes(DataMgr.Instance.main.EventTime, wait24hours);
                SetTimeText(txt_saleEvent, popup.txt_eventPurchasePopup, saleTimerInSeconds);

            }
            yield return this.wait;

            // The expiry check uses the value computed before the one-second wait.
            if (saleTimerInSeconds <= 0)
            {
                if (!DataMgr.Instance.main.FirstPurchase)
                {
                    btn_sales.gameObject.SetActive(false);
                    DataMgr.Instance.main.FirstPurchase = true;
                    DataMgr.Instance.main.SaleEvent1Save();
                }
                else if (DataMgr.Instance.main.EventNum != -1)
                {
                    btn_saleEvent.gameObject.SetActive(false);
                    // The array entry is saved on expiry, so a later CheckCashAndEvent call keeps
                    // the event button hidden.
                    DataMgr.Instance.main.EventPurchaseArray[DataMgr.Instance.main.EventNum] = 2;
                    DataMgr.Instance.main.SaveSaleEvent();
                }
                // The timer is clamped to zero before the loop ends, because it may have gone
                // negative.
                saleTimerInSeconds = 0;

                break;
            }
        }
    }
    #endregion

    #region Init
    void InitText()
    {
        txt_cash = transform.Find("topBar").Find("txt_cash").GetComponent<Text>();
        txt_cashPerTab = transform.Find("topBar").Find("txt_cashPerTab").GetComponent<Text>();
        txt_cashPerSeconds = transform.Find("topBar").Find("txt_cashPerSeconds").GetComponent<Text>();

        txt_cashPerTabHud = transform.Find("sceneMain").Find("gameScreenParent").Find("txt_cashPerTabHud").GetComponent<Text>();
    }
    #endregion

    /// <summary>
    /// The result is negative once the goal has passed. For example, a reference time 30 hours ago
    /// with goalSec 86400 gives sec 108000 and saleTimerInSeconds −21600.
    /// </summary>
    void SetTimes(DateTime refDateTime, double goalSec)
    {
        time = System.TimeSpan.FromSeconds((UnbiasedTime.Instance.Now() - refDateTime).TotalSeconds);
        sec = time.TotalSeconds;
        saleTimerInSeconds = goalSec - sec;
    }

    void SetTimeText(Text textHud, Text popupTimer, double timer)
    {
        // Casts truncate the fractions. For example, a timer of 3725 gives 3725/3600 = 1, 125/60 =
        // 2 and 125%60 = 5, so the text is "1 : 2 : 5".
        textHud.text = (int)timer / 3600 + " : " + (int)(timer % 3600) / 60 + " : " + (int)(timer % 3600) % 60;
        // The hours, minutes and seconds are the same as above, each followed by its localized
        // unit label and prefixed with the localized remaining-time label.
        popupTimer.text = SaleEventTexts.EventRemainingTimeLabels[Localization.CurrentLanguageIndex] + (int)timer / 3600 + UnitLabels.HourLabels[Localization.CurrentLanguageIndex] + (int)(timer % 3600) / 60 + UnitLabels.MinuteLabels[Localization.CurrentLanguageIndex] + (int)(timer % 3600) % 60 + UnitLabels.SecondLabels[Localization.CurrentLanguageIndex];
    }
}
