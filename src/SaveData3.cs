/*
 * Loads and saves a player's single-player best score, multiplayer totals, wins and losses, a
 * play-lock flag and its lock time under fixed keys through the base class's helpers. Numbers and
 * the flag stay in obscured types in memory, while Save writes every field back under the keys
 * Load reads.
 */
using System;
using System.Globalization;
using CodeStage.AntiCheat.ObscuredTypes;

public class SaveData3 : ObscuredPrefsStorage
{
	public ObscuredInt SingleBestScore;
	public ObscuredInt MultiTotalRecord;
	public ObscuredInt MultiWin;
	public ObscuredInt MultiLose;
	public ObscuredBool PlayLock;
	public DateTime LockTime;

	public override void Load()
	{
		SingleBestScore = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)LoadInt("SingleBestScore", 0);
		MultiTotalRecord = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)LoadInt("MultiTotalRecord", 0);
		MultiWin = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)LoadInt("MultiWin", 0);
		MultiLose = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)LoadInt("MultiLose", 0);
		PlayLock = (CodeStage.AntiCheat.ObscuredTypes.ObscuredBool)LoadBool("isPlayLock", false);
		// With no stored value, the current unbiased time stands in, formatted in the same pattern
		// Save writes, then parsed with the ko-KR culture.
		LockTime = DateTime.Parse(LoadString("TimeofLock", UnbiasedTime.Instance.Now().ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture)), CultureInfo.CreateSpecificCulture("ko-KR"));
	}

	/// <summary>
	/// Stores and persists the given score at once, without comparing it to the current best.
	/// </summary>
	public void SetBestScore(int score)
	{
		SingleBestScore = score;
		SaveInt("SingleBestScore", SingleBestScore);
	}

	public override void Init()
	{
	}

	public override void Assign()
	{
	}

	public override void Save()
	{
		SaveInt("SingleBestScore", SingleBestScore);
		SaveInt("MultiTotalRecord", MultiTotalRecord);
		SaveInt("MultiWin", MultiWin);
		SaveInt("MultiLose", MultiLose);
		SaveBool("isPlayLock", PlayLock);
		SaveString("TimeofLock", LockTime.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
	}
}
