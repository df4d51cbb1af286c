/*
 * Reads player progress from DataMgr, converts each value to a long score and submits it to
 * leaderboards through the UM_GameServiceManager singleton. Leaderboard IDs are built from each
 * GameStat's numeric value, so the enum order decides which board a stat goes to. The
 * Call...WithLogin entry points first check the service connection and close the system popup.
 * When connected they submit a score and open a board; when not, they show a localized failure
 * popup. ShowUI opens the boards directly when the account manager is connected, and otherwise
 * goes through its login call.
 */
using System;
using SA.Common.Pattern;
using UnityEngine;

public class LeaderboardController
{
	private AccountMgr accountMgr;

	/// <summary>
	/// Send casts each index from 0 to this count minus one to GameStat, so every stat is reached
	/// only if the enum values run from 0 without gaps.
	/// </summary>
	public int leaderboardKindCount = Enum.GetValues(typeof(GameStat)).Length;

	public LeaderboardController(AccountMgr accountMgr)
	{
		this.accountMgr = accountMgr;
	}

	public void ShowUI()
	{
		if (accountMgr.IsConnected)
		{
			Singleton<UM_GameServiceManager>.Instance.ShowLeaderBoardsUI();
		}
		else
		{
			// When the account manager is not connected, the board-opening method is passed to
			// LoginWithAction as the action to run.
			accountMgr.LoginWithAction(Singleton<UM_GameServiceManager>.Instance.ShowLeaderBoardsUI);
		}
	}

	public void Send()
	{
		// Only iPhone and Android submit scores; on any other platform this does nothing.
		switch (Application.platform)
		{
		case RuntimePlatform.IPhonePlayer:
			for (int g = 0; g < leaderboardKindCount; g++)
			{
				// On iPhone the stat with value 1 is skipped; Android submits every stat.
				if (g != 1)
				{
					Send((GameStat)g);
				}
			}
			break;
		case RuntimePlatform.Android:
			for (int r = 0; r < leaderboardKindCount; r++)
			{
				Send((GameStat)r);
			}
			break;
		}
	}

	public void Send(GameStat stat)
	{
		Singleton<UM_GameServiceManager>.Instance.SubmitScore(GetID(stat), GetVaule(stat));
	}

	public void SendDonate()
	{
		Singleton<UM_GameServiceManager>.Instance.SubmitScore("new leaderboard15", GetVaule(GameStat.donateKing));
	}

	public string GetID(GameStat stat)
	{
		// Turns the enum value into a one-based ID, so value 0 gives "new leaderboard1".
		// SendDonate and the Call methods use the literal IDs 15 to 18, which match what Send
		// would build only while those stats keep the values 14 to 17.
		return "new leaderboard" + ((int)stat + 1);
	}

	/// <summary>
	/// Large currency totals are scaled down by the Convert helpers. The two time stats default to
	/// 99999 when nothing is recorded, and every other stat defaults to 0.
	/// </summary>
	public long GetVaule(GameStat stat)
	{
		switch (stat)
		{
		case GameStat.totalGold:
			return ConvertTotalCash((double)DataMgr.Instance.cash);
		case GameStat.pvpRank:
			return (int)DataMgr.Instance.main.WinPoint;
		case GameStat.beggarLevel:
			return (int)DataMgr.Instance.main.Progress.Character.level;
		case GameStat.totalMana:
			return (int)DataMgr.Instance.mana;
		case GameStat.cashPerTab:
			return ConvertCashPerTab(DataMgr.Instance.GetCashPerTabNotItem());
		case GameStat.cashPerSeconds:
			return ConvertCashPerSecond(DataMgr.Instance.GetCashPerSecondsNotItem());
		case GameStat.totalTownTime:
			return (int)DataMgr.Instance.town.TownTotalDay;
		case GameStat.totalItems:
			return DataMgr.Instance.town.Cafe.GetTotalItemCount();
		case GameStat.martialTest:
			// Only belts from 7 up score: belt 7 gives 1 and belt 9 gives 3.
			if ((int)DataMgr.Instance.town.MartialBelt >= 7)
			{
				return (int)DataMgr.Instance.town.MartialBelt - 6L;
			}
			return 0L;
		case GameStat.parkRunning:
			if ((float)DataMgr.Instance.town.ParkGameBestScore > 0f)
			{
				// Scaled by 100 and truncated, so a best score of 12.345 submits 1234.
				return (long)((float)DataMgr.Instance.town.ParkGameBestScore * 100f);
			}
			return 0L;
		case GameStat.leagueOverWatchLegend:
			if ((int)DataMgr.Instance.town.Belt.LeagueBestScore > 0)
			{
				return (int)DataMgr.Instance.town.Belt.LeagueBestScore;
			}
			return 0L;
		case GameStat.findCost:
			if ((int)DataMgr.Instance.town.Belt.FindCostBestTime > 0)
			{
				return (int)DataMgr.Instance.town.Belt.FindCostBestTime;
			}
			// When no best time is recorded, 99999 is submitted instead of 0.
			return 99999L;
		case GameStat.findCoin:
			if ((int)DataMgr.Instance.town.Belt.FindCoinBestScore > 0)
			{
				return (int)DataMgr.Instance.town.Belt.FindCoinBestScore;
			}
			return 0L;
		case GameStat.cardMatch:
			if ((int)DataMgr.Instance.town.Belt.MatchGameBestTime > 0)
			{
				return (int)DataMgr.Instance.town.Belt.MatchGameBestTime;
			}
			return 99999L;
		case GameStat.donateKing:
			return ConvertTotalDonate(DataMgr.Instance.town.Shop.GetTotalDonate());
		case GameStat.KingOfChefs:
			if (DataMgr.Instance.m_DataFish.MadeFoodCount > 0)
			{
				return DataMgr.Instance.m_DataFish.MadeFoodCount;
			}
			return 0L;
		case GameStat.SsahWinRank:
			if ((int)DataMgr.Instance.Ssah.MultiWin > 0)
			{
				return (int)DataMgr.Instance.Ssah.MultiWin;
			}
			return 0L;
		case GameStat.SsahSingleRank:
			if ((int)DataMgr.Instance.Ssah.SingleBestScore > 0)
			{
				return (int)DataMgr.Instance.Ssah.SingleBestScore;
			}
			// A single best score of 0 or less breaks out of the switch to the final return of 0.
			break;
		}
		return 0L;
	}

	/// <summary>
	/// Truncates to whole units of 1e16, so 3.7e16 gives 3 and anything below 1e16 gives 0.
	/// </summary>
	private long ConvertTotalCash(double value)
	{
		if (value >= 1E+16)
		{
			return (long)(value / 1E+16);
		}
		return 0L;
	}

	private long ConvertCashPerTab(double value)
	{
		// Uses units of one million, so 2,500,000 gives 2.
		if (value >= 1000000.0)
		{
			return (long)(value / 1000000.0);
		}
		return 0L;
	}

	private long ConvertCashPerSecond(double value)
	{
		// Uses units of 1e8, so 5.9e8 gives 5.
		if (value >= 1E+08)
		{
			return (long)(value / 1E+08);
		}
		return 0L;
	}

	private long ConvertTotalDonate(double value)
	{
		// Uses the same 1e16 units as total cash.
		if (value >= 1E+16)
		{
			return (long)(value / 1E+16);
		}
		return 0L;
	}

	/// <summary>
	/// The score is submitted before ShowUI so the board can include the fresh value. The popup is
	/// closed in both branches.
	/// </summary>
	public void CallLeaderboardWithLogin()
	{
		if (Singleton<UM_GameServiceManager>.Instance.ConnectionSate == UM_ConnectionState.CONNECTED)
		{
			UIManager.Instance.popup.CloseSystemPopup();
			Send();
			ShowUI();
		}
		else
		{
			UIManager.Instance.popup.CloseSystemPopup();
			// The failure popup uses sprite 8 of the town scene and the message for the current
			// language index.
			UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.RankingLoadFailedMessages[Localization.CurrentLanguageIndex]);
		}
	}

	public void CallDonateLeaderboardWithLogin()
	{
		if (Singleton<UM_GameServiceManager>.Instance.ConnectionSate == UM_ConnectionState.CONNECTED)
		{
			UIManager.Instance.popup.CloseSystemPopup();
			SendDonate();
			// If the account manager reports no connection, the score is still submitted but no
			// board opens.
			if (accountMgr.IsConnected)
			{
				Singleton<UM_GameServiceManager>.Instance.ShowLeaderBoardUI("new leaderboard15");
			}
		}
		else
		{
			UIManager.Instance.popup.CloseSystemPopup();
			UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.RankingLoadFailedMessages[Localization.CurrentLanguageIndex]);
		}
	}

	public void CallKingOfChefsLeaderboardWithLogin()
	{
		if (Singleton<UM_GameServiceManager>.Instance.ConnectionSate == UM_ConnectionState.CONNECTED)
		{
			UIManager.Instance.popup.CloseSystemPopup();
			// Submits only the KingOfChefs stat and then opens board 16.
			Send(GameStat.KingOfChefs);
			if (accountMgr.IsConnected)
			{
				Singleton<UM_GameServiceManager>.Instance.ShowLeaderBoardUI("new leaderboard16");
			}
		}
		else
		{
			UIManager.Instance.popup.CloseSystemPopup();
			UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.RankingLoadFailedMessages[Localization.CurrentLanguageIndex]);
		}
	}

	public void CallSsahWinRankLeaderboardWithLogin()
	{
		if (Singleton<UM_GameServiceManager>.Instance.ConnectionSate == UM_ConnectionState.CONNECTED)
		{
			UIManager.Instance.popup.CloseSystemPopup();
			// Submits only the SsahWinRank stat and then opens board 17.
			Send(GameStat.SsahWinRank);
			if (accountMgr.IsConnected)
			{
				Singleton<UM_GameServiceManager>.Instance.ShowLeaderBoardUI("new leaderboard17");
			}
		}
		else
		{
			UIManager.Instance.popup.CloseSystemPopup();
			UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.RankingLoadFailedMessages[Localization.CurrentLanguageIndex]);
		}
	}

	public void CallSsahSingleRankLeaderboardWithLogin()
	{
		if (Singleton<UM_GameServiceManager>.Instance.ConnectionSate == UM_ConnectionState.CONNECTED)
		{
			UIManager.Instance.popup.CloseSystemPopup();
			// Submits only the SsahSingleRank stat and then opens board 18.
			Send(GameStat.SsahSingleRank);
			if (accountMgr.IsConnected)
			{
				Singleton<UM_GameServiceManager>.Instance.ShowLeaderBoardUI("new leaderboard18");
			}
		}
		else
		{
			UIManager.Instance.popup.CloseSystemPopup();
			UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.RankingLoadFailedMessages[Localization.CurrentLanguageIndex]);
		}
	}
}
