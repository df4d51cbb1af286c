using UnityEngine;

/// <summary>
/// Numbered by position: leagueOverwatchLegend is 0 and the default, and matchGame is 3.
/// </summary>
public enum MissionType
{
	leagueOverwatchLegend,
	findCoins,	// 도둑 코인 찾기
	findCosts,	// 도둑 재화 찾기
	matchGame,	// 짝맞추기 게임
}
