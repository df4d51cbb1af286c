/*
 * Chooses and shows the town's weather and matching background music. A rain time, m_rainDay, is
 * either read back from ObscuredPrefs or rolled fresh and saved. RainOnTime compares it with
 * DataMgr's town time, calls ChangeWeather with a WeatherType index and sets m_todayWeather to 0
 * or 1, which ChangeSound later reads. ChangeWeather turns sky objects on or off by array index
 * and may switch the music. Awake sets the singleton before Start runs Load, and Instance stays
 * null until then.
 */
using UnityEngine;

public class SceneTown_Sky : MonoBehaviour {

    [SerializeField]
    GameObject[] m_WeatherSkyObj;

    /// <summary>
    /// ChangeWeather casts these to int for its cases, so the order matters: Clear=0, Rain=1,
    /// Evening=2, EveningRain=3.
    /// </summary>
    public enum WeatherType
    {
        Clear,
        Rain,
        Evening,
        EveningRain
      
    }
   /// <summary>
   /// The TownCurrentTime value at which it rains, from 1 to 34 and never 22; a saved 0 means none
   /// is stored yet.
   /// </summary>
   int m_rainDay;

    // 맑음 , 비 , 저녁 , 저녁에 비
   public int m_todayWeather = 0;




    [SerializeField]
    GameObject m_SceneTown;



    // 클래스를 Singleton 패턴으로 사용하기 위한 기본 준비 시작 ============================= [ 프로퍼티 ]
    
    private static SceneTown_Sky instance;  // 자기 자신의 참조값을 저장할 변수

    // 다른 곳에서 참조할 때 사용할 프로퍼티
    public static SceneTown_Sky Instance
    {

        get
        {
            if (instance == null)  // 처음 시작할 때
            {
                return null;  
            }
            return instance;  // 그 다음 시작할 때는 instance에 이미 값이 저장되어 있어서 그 값(자기 자신의 참조값)을 리턴해준다.
        }

    }
    // 끝 ==================================================================================================





    private void Awake()    // 이 MonoBehaviour 가 생성될 때 호출됨
    {
        // A second copy destroys its whole GameObject, not just this component.
        if (Instance != null)   // 그런데 자기 자신의 참조값이 거기에 저장되어 있다면 -> 이미 클래스 하나가 생성되어 있는 경우
            Destroy(this.gameObject);    // 그 클래스가 있는 게임오브젝트는 파괴
        else
           instance = this;       // instance 변수가 가리키는 게 없다면 자기 자신을 저장
    }







    void Start()
    {

        Load();
    }

    public void Load()
    {
        // The default 0, which is returned when the key is missing, triggers a fresh roll. Any
        // other stored value is reused as is.
        if(LoadInt("todayRainOnTime", 0) == 0)
            SetWeather();
        else
        {
            m_rainDay = LoadInt("todayRainOnTime", 0);
        }


        RainOnTime();


    }

    public void SetWeather()
    {
        // Random.Range with int arguments excludes the max, so this gives 1 to 34. Remapping 22 to
        // 21 makes 21 twice as likely.
        m_rainDay = Random.Range(1, 35);

        if (m_rainDay == 22)
            m_rainDay = 21;

        // The value is saved before applying it, so a later Load reuses it instead of rolling
        // again.
        Save();

        RainOnTime();

        ChangeSound();
    }
    public void ShowMenu()
    {
    }

    public void RainOnTime()
    {
        int day = DataMgr.Instance.town.TownCurrentTime;

        // For example, with m_rainDay 18 and time 18, this gives EveningRain (3). With 5 and 5, it
        // gives Rain (1).
        if (m_rainDay == day)
        {
            if (m_rainDay == 18 || m_rainDay == 20)
            {
                ChangeWeather(3);
            }
            else
            {
                ChangeWeather(1);
            }

            m_todayWeather = 1;
        }
        else
        {
            // Without rain, time 18 to 21 shows Evening (2), and every other time shows Clear (0).
            if (day >= 18 && day < 22)
            {
                ChangeWeather(2);
            }
            else
            {
                ChangeWeather(0);
            }

            m_todayWeather = 0;
        }
    }


	public void ChangeWeather( int kind )
	{
        // When the town object is inactive, nothing changes here, but RainOnTime still updates
        // m_todayWeather.
        if (!m_SceneTown.activeSelf)
        {
            return;
        }
        switch (kind)
        {
            case (int)SceneTown_Sky.WeatherType.Clear:
                // Town music starts only if none of the town, river fishing or aquarium tracks is
                // already playing, so those tracks aren't cut off.
                if(SoundMgr.Instance.CompareCurrentBGSound(ScreenId.town) == false
                    && SoundMgr.Instance.CompareCurrentBGSound(ScreenId.RiverFishing) == false
                    && SoundMgr.Instance.CompareCurrentBGSound(ScreenId.Aquarium) == false)
                {
                    SoundMgr.Instance.PlayBg(ScreenId.town);
                }
                for (int i = 0; i < m_WeatherSkyObj.Length; i++)
                {

                    if (i == 0)
                    {
                        m_WeatherSkyObj[i].SetActive(true);
                    }
                    else
                    {
                        m_WeatherSkyObj[i].SetActive(false);
                    }
                }
                break;

            case (int)SceneTown_Sky.WeatherType.Rain:

                // Rain music plays only on the main town menu, while the sky objects change
                // everywhere.
                if (UIManager.Instance.sceneTown.currentEnterMenu == TownLocation.main)
                {
                    SoundMgr.Instance.PlayBg(ScreenId.Raining);
                }
                for (int i = 0; i < m_WeatherSkyObj.Length; i++)
                {

                    // Rain shows objects 2, 3 and 5 and hides the rest.
                    if (i == 2 || i == 3 || i == 5)
                    {
                        m_WeatherSkyObj[i].SetActive(true);
                    }
                    else
                    {
                        m_WeatherSkyObj[i].SetActive(false);
                    }
                }
                break;

            case (int)SceneTown_Sky.WeatherType.Evening:
                if (SoundMgr.Instance.CompareCurrentBGSound(ScreenId.town) == false
                    && SoundMgr.Instance.CompareCurrentBGSound(ScreenId.RiverFishing) == false
                    && SoundMgr.Instance.CompareCurrentBGSound(ScreenId.Aquarium) == false)
                {
                    SoundMgr.Instance.PlayBg(ScreenId.town);
                }
                for (int i = 0; i < m_WeatherSkyObj.Length; i++)
                {
                    // The single | evaluates both sides but gives the same result as ||. Objects 1
                    // and 4 show.
                    if (i == 1 | i == 4)
                    {
                        m_WeatherSkyObj[i].SetActive(true);
                    }
                    else
                    {
                        m_WeatherSkyObj[i].SetActive(false);
                    }
                }
                break;

            case (int)SceneTown_Sky.WeatherType.EveningRain:

                if (UIManager.Instance.sceneTown.currentEnterMenu == TownLocation.main)
                {
                    SoundMgr.Instance.PlayBg(ScreenId.Raining);
                }
                for (int i = 0; i < m_WeatherSkyObj.Length; i++)
                {
                    // EveningRain shows every object except 0 and 5.
                    if (i == 0 || i == 5)
                    {
                        m_WeatherSkyObj[i].SetActive(false);
                    }
                    else
                    {
                        m_WeatherSkyObj[i].SetActive(true);
                    }
                }
                break;

            default:
                break;
        }
	}



    
    public void ChangeSound()
	{
        if (!UIManager.Instance.sceneTown.gameObject.activeSelf)
        {
            return;
        }

        // Away from the main menu, town music replaces any other track whatever the weather.
        if (UIManager.Instance.sceneTown.currentEnterMenu != TownLocation.main
            && SoundMgr.Instance.CompareCurrentBGSound(ScreenId.town) == false)
        {
            SoundMgr.Instance.PlayBg(ScreenId.town);
            return;
        }

		if( m_todayWeather == 0 )
		{
            if (SoundMgr.Instance.CompareCurrentBGSound(ScreenId.town) == false)
            {
                SoundMgr.Instance.PlayBg(ScreenId.town);
            }
		}
		else if( m_todayWeather == 1 )
		{
            if (SoundMgr.Instance.CompareCurrentBGSound(ScreenId.Raining) == false)
            {
                SoundMgr.Instance.PlayBg(ScreenId.Raining);
            }
		}
	}

    public void Save()
    {
        SaveInt("todayRainOnTime", m_rainDay);
    }

    public void SaveInt(string firstKey, int setIntInfo)
    {
        // Stored under the given key through ObscuredPrefs.
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(firstKey, setIntInfo);
    }

    public int LoadInt(string firstKey, int defaultValue = 0)
    {
        // Returns defaultValue when the key was never saved.
        return CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(firstKey, defaultValue);
    }
}
