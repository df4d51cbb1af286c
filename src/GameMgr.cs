/*
 * Keeps one GameMgr that starts six manager singletons in a fixed order, fixes screen size and
 * sleep, then runs each manager's Execute in the same order.
 */
using System.Timers;
using UnityEngine;
using UnityEngine.UI;

public class GameMgr : MonoBehaviour
{
    // 게임전체관리
    private static GameMgr instance = null;
    public bool isGamePause;

    public static GameMgr Instance
    {
        get
        {
            if(instance == null)
            {
                // On first access, searches loaded objects for a GameMgr; if none exists this
                // stays null and the search repeats on each access.
                instance = FindObjectOfType(typeof(GameMgr)) as GameMgr;
            }
            return instance;
        }
    }

    // Use this for initialization
    public void Init()
    {
        // Set here so Instance returns this object without a search.
        instance = this;
        //=Serial=Init
        CartoonMgr.Instance.Init();
        DataMgr.Instance.Init();
        UIManager.Instance.Init();
        AccountMgr.Instance.Init();
        SoundMgr.Instance.Init();
        InputMgr.Instance.Init();

        // focus out 문제
        Screen.SetResolution(Screen.width, Screen.width * 16 / 9, true);

        // auto screen off 문제
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
	
	public void Execute ()
    {
        CartoonMgr.Instance.Execute();
        DataMgr.Instance.Execute();
        UIManager.Instance.Execute();
        AccountMgr.Instance.Execute();
        SoundMgr.Instance.Execute();
        InputMgr.Instance.Execute();
    }
}
