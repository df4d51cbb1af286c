/*
 * Holds four best-score and best-time records as ObscuredInt fields, read from and written to
 * stored preferences through the inherited LoadInt and SaveInt under fixed string keys.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class HighScoreData : ObscuredPrefsStorage {
	public ObscuredInt LeagueBestScore;
	public ObscuredInt FindCoinBestScore;
	public ObscuredInt FindCostBestTime;
	public ObscuredInt MatchGameBestTime;
	public HighScoreData()
	{
	}
	public override void Load()
	{
		LeagueBestScore = LoadInt("leagueOverwatchLegendBestScore", 0);
		FindCoinBestScore = LoadInt("findCoinBestScore", 0);
		FindCostBestTime = LoadInt("findCostBestTime", 0);
		MatchGameBestTime = LoadInt("matchGameBestTime", 0);
	}
	public override void Save()
	{
		// Each key here must match the one used in Load, or a saved value will not be read back
		// into the same field.
		SaveInt("leagueOverwatchLegendBestScore", LeagueBestScore);
		SaveInt("findCoinBestScore", FindCoinBestScore);
		SaveInt("findCostBestTime", FindCostBestTime);
		SaveInt("matchGameBestTime", MatchGameBestTime);
	}
	/// <summary>
	/// Assign and Init are left empty, so only Load and Save change these fields.
	/// </summary>
	public override void Assign()
	{
	}
	public override void Init()
	{
	}
}
