/*
 * Persists a sleep start time and a sleeping flag through the base store's save and load calls,
 * keeping the time as a fixed-pattern string.
 */
using System;
using System.Globalization;

public class SleepStateStore : ObscuredPrefsStorage
{
	public DateTime SleepStartTime;

	public bool IsSleeping;

	public override void Load()
	{
		// When nothing is stored, the default is the current UnbiasedTime time, formatted in the
		// same pattern Save writes.
		SleepStartTime = DateTime.Parse(LoadString("startSleepTime", UnbiasedTime.Instance.Now().ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture)), CultureInfo.CreateSpecificCulture("ko-KR"));
		IsSleeping = LoadBool("isSleep", false);
	}

	public override void Save()
	{
		SaveString("startSleepTime", SleepStartTime.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
		SaveBool("isSleep", IsSleeping);
	}

	public override void Assign()
	{
	}

	public override void Init()
	{
	}
}
