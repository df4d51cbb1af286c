/*
 * Names the tracked game statistics, such as gold, ranks, counters and mini-game results; findCost
 * holds a maximum coin value and findCoin holds the current one.
 */
using UnityEngine;
using UnityEngine.UI;
public enum GameStat
{
    totalGold,
    pvpRank,
    beggarLevel,
    totalMana,
    cashPerTab,
    cashPerSeconds,
    totalTownTime,
    totalItems,
    martialTest,
    parkRunning,
    leagueOverWatchLegend,
    findCost, // 찾기 최대 코인 
    findCoin,  // 현재 코인 
    cardMatch,
    donateKing,
    KingOfChefs,
    SsahWinRank,
    SsahSingleRank,
}
