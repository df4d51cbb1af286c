/*
 * Holds sound settings, sale-event state and time stamps, and passes each lifecycle call on to its
 * quest set and attendance data. Save stamps the current time as endTime. Load turns the seconds
 * elapsed since that stamp into RemainingTime and RemainingSeconds, which GetRemainValue returns.
 */
using System;
using System.Globalization;
using UnityEngine;

public class SaveData2 : ObscuredPrefsStorage
{
    public bool
    BackgroundSoundOn
     = true; public bool EffectSoundOn = true;

    public System.DateTime EndTime;
    public System.TimeSpan RemainingTime;
    public double RemainingSeconds;
    public bool NotificationOn;
    public bool SalePurchased;
    public System.DateTime RegisterTime;

    public QuestSet Quests = new QuestSet();
    public AttendanceData ExtraQuests = new AttendanceData();

    public override void Init()
    {
        Quests.Init();
        ExtraQuests.Init();
    }
    public override void Save()
    {
        SaveBool("bgSoundOn", BackgroundSoundOn);
        SaveBool("effectSoundOn", EffectSoundOn);
        SaveString("endTime", UnbiasedTime.Instance.Now().ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
        SaveSaleEvent();
        Quests.Save();
        ExtraQuests.Save();
    }
    public override void Load()
    {
        // Each default is the field's current value, so a first launch keeps both sounds on.
        BackgroundSoundOn = LoadBool("bgSoundOn", BackgroundSoundOn); EffectSoundOn = LoadBool("effectSoundOn", EffectSoundOn);
        // With no saved endTime, the fallback is the current time, so the elapsed value below is
        // near zero.
        EndTime = System.DateTime.Parse(LoadString("endTime", UnbiasedTime.Instance.Now().ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));
        // Saving at 10:00:00 and loading at 10:05:00 gives 300 seconds.
        RemainingTime = System.TimeSpan.FromSeconds((UnbiasedTime.Instance.Now() - EndTime).TotalSeconds);
        RemainingSeconds = RemainingTime.TotalSeconds;
        NotificationOn = LoadBool("notification", false);
        SalePurchased = LoadBool("salePurchase", false);
        RegisterTime = System.DateTime.Parse(LoadString("registerTime", UnbiasedTime.Instance.Now().ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));
        Quests.Load();
        ExtraQuests.Load();
    }
    public override void Assign()
    {
        Quests.Assign();
        ExtraQuests.Assign();
    }
    public double GetRemainValue()
    {
        return RemainingSeconds;
    }
    public void SaveSaleEvent()
    {
        SaveBool("notification", NotificationOn);
        SaveBool("salePurchase", SalePurchased);
        SaveString("registerTime", UnbiasedTime.Instance.Now().ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
    }
}
