/*
 * Fetches the current time from a web endpoint, parses it with Korean culture into currentTime,
 * and signals through a static event. StartServerTimer runs the Timer coroutine on DataMgr's
 * instance. In mode 0 a successful fetch subscribes the bottom bar's handler and raises the finish
 * event, while a failed request swaps the system popup for a text popup.
 */
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;
using UnityEngine.Networking;

public class ServerTimer : MonoBehaviour
{
    static ServerTimer instance = null;

    public DateTime currentTime;
    public bool timeCheck;

    public delegate void DateTimeHandler();
    public delegate void FinishHandler();

    /// <summary>
    /// An empty starting delegate lets the event be raised without a null check.
    /// </summary>
    private static FinishHandler finishDateTime = delegate { };
    public static event FinishHandler OnFinish
    {
        add
        {
            finishDateTime += value;
        }
        remove
        {
            finishDateTime -= value;
        }
    }

    private static DateTimeHandler getDateTime = delegate { };
    public static event DateTimeHandler OnDateTime
    {
        add
        {
            getDateTime += value;
        }
        remove
        {
            getDateTime -= value;
        }
    }

    public static ServerTimer Instance {
        get {
            // Found by scene object name on first access, then kept across scene loads.
            if (instance == null) {
                instance = GameObject.Find("serverTimer").GetComponent<ServerTimer>();
                DontDestroyOnLoad(instance);
            }
            return instance;
        }
    }

    public void StartServerTimer(int mode)
    {
        DataMgr.Instance.StartCoroutine(Timer(mode));
    }

    IEnumerator Timer(int mode)
    {
        CultureInfo culture = new CultureInfo("ko-KR");
        UnityWebRequest www = UnityWebRequest.Get("http://gameserver.example/timer.php");
        yield return www.Send();
        if (www.isDone && string.IsNullOrEmpty(www.error))
        {
            // Parse throws if the response text is not a date in that culture's format.
            currentTime = DateTime.Parse(www.downloadHandler.text, culture);
            if (mode == 0)
            {
                OnFinish += UIManager.Instance.bottomBar.finishDateTime;
                finishDateTime();
            }
        }
        else
        {
            UIManager.Instance.popup.CloseSystemPopup();
            UIManager.Instance.popup.ShowTextPopup("출석체크를 불러오지 못했습니다.");
        }
    }
}
