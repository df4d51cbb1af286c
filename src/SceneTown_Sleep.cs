using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The town's sleep screen (menuSleep) and the day cycle. After hour 20 the beggar goes to sleep,
/// and every town menu but the main one shows this screen; waking up starts the next morning.
/// </summary>
public class SceneTown_Sleep : BaseUI
{
    /// <summary>
    /// The hour a day starts at, the one a new save starts at too.
    /// </summary>
    const int MorningTime = 8;
    const int WeekLength = 7;
    /// <summary>
    /// A plant is ripe after 7 days, and grows no further.
    /// </summary>
    const int RipeDays = 7;

    Text txt_info;

    public override void Init()
    {
        txt_info = transform.Find("txt_info").GetComponent<Text>();
    }

    public override void SetText()
    {
        txt_info.text = SleepPromptText.NightWaitMessage[Localization.CurrentLanguageIndex];
    }

    public void SetSleep()
    {
        SleepStateStore sleep = DataMgr.Instance.town.TownMenu;
        // CheckSleep calls this each time the town shows at night; the sleep starts only once.
        if (!sleep.IsSleeping)
        {
            sleep.IsSleeping = true;
            sleep.SleepStartTime = UnbiasedTime.Instance.Now();
            sleep.Save();
        }
        UIManager.Instance.ChangeTitleIconSetSleep(true);
    }

    /// <summary>
    /// The night: the next day and weekday at the morning hour, no building visited yet, a day's
    /// growth for each plant and the day's weather.
    /// </summary>
    public void WakeUp()
    {
        TownSaveData town = DataMgr.Instance.town;
        SceneTown sceneTown = UIManager.Instance.sceneTown;

        town.TownTotalDay++;
        town.TownCurrentDay = (town.TownCurrentDay + 1) % WeekLength;
        town.TownCurrentTime = MorningTime;
        sceneTown.ResetAllMenuDone();
        for (int i = 0; i < town.Preference.SlotCount; i++)
        {
            if (town.Preference.Slots[i].currentTime < RipeDays)
            {
                town.Preference.Slots[i].currentTime++;
            }
        }
        town.TownMenu.IsSleeping = false;
        UIManager.Instance.ChangeTitleIconSetSleep(false);

        // Woken on this screen, the beggar is back in the town's street.
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
            sceneTown.currentEnterMenu = TownLocation.main;
            sceneTown.menuArr[(int)TownLocation.main].SetActive(true);
        }
        if (SceneTown_Sky.Instance != null)
        {
            SceneTown_Sky.Instance.SetWeather();
        }
        sceneTown.SetText();
        DataMgr.Instance.Save();
    }
}
