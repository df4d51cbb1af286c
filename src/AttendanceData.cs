/*
 * Loads and saves an attendance day count, a save time and a flag through obscured prefs; Init
 * resets the count to zero after a full week once the current server day follows the saved day.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;

public class AttendanceData : ObscuredPrefsStorage
{
    public ObscuredInt AttendanceDay;
    public DateTime SaveTime;
    public bool AttendanceRecordImpossible;

    public override void Assign() { }

    public override void Load()
    {
        AttendanceDay = LoadInt("attendanceDay", 0);
        // With nothing stored, the current server time is used; it is written in invariant format
        // but parsed with ko-KR culture.
        SaveTime = DateTime.Parse(LoadString("saveTime", ServerTimer.Instance.currentTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR"));
        AttendanceRecordImpossible = LoadBool("attendanceRecordImpossible", false);
    }

    public override void Init()
    {
        if ((int)AttendanceDay >= 7)
        {
            // Only the day of the month is compared: a save on the 6th with a current day of 7
            // resets the count.
            if (SaveTime.AddDays(1).Day == ServerTimer.Instance.currentTime.Day)
            {
                AttendanceDay = 0;
            }
        }
    }

    public override void Save()
    {
        SaveBool("attendanceRecordImpossible", AttendanceRecordImpossible);
        SaveInt("attendanceDay", AttendanceDay);
        SaveString("saveTime", SaveTime.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
    }
}
