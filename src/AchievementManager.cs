/*
 * Evaluates achievement conditions against the player's level, mana and town day count held in
 * DataMgr, and unlocks the met ones on the game service by ID. Send() walks every UnlockThreshold
 * value; each value goes through Check, then GetID, before UnlockAchievement is called.
 * CallAchievementWithLogin runs that sweep and then ShowUI, but only when the service reports a
 * connection. ShowUI uses the injected AccountMgr to decide whether to log in first.
 */
using System;
using SA.Common.Pattern;

public class AchievementManager
{
    AccountMgr mgr;
    /// <summary>
    /// Number of enum members. Send() casts 0..Count-1 back to UnlockThreshold, so the enum must
    /// stay numbered from 0 with no gaps.
    /// </summary>
    public int AchievementCount = Enum.GetValues(typeof(UnlockThreshold)).Length;

    public AchievementManager(AccountMgr _mgr)
    {
        mgr = _mgr;
    }

    // 업적 달성 조건 평가
    public bool Check(UnlockThreshold type)
    {
        // Each case compares one stat with an inclusive minimum, e.g. level 200 meets
        // beggarLevel_100 and beggarLevel_200 but not beggarLevel_300.
        switch (type)
        {
            case UnlockThreshold.beggarLevel_100:
                {
                    return DataMgr.Instance.main.Progress.Character.level >= 100;
                }
            case UnlockThreshold.beggarLevel_200:
                {
                    return DataMgr.Instance.main.Progress.Character.level >= 200;
                }
            case UnlockThreshold.beggarLevel_300:
                {
                    return DataMgr.Instance.main.Progress.Character.level >= 300;
                }
            case UnlockThreshold.beggarLevel_400:
                {
                    return DataMgr.Instance.main.Progress.Character.level >= 400;
                }
            case UnlockThreshold.beggarLevel_500:
                {
                    return DataMgr.Instance.main.Progress.Character.level >= 500;
                }
            case UnlockThreshold.mana_50:
                {
                    return DataMgr.Instance.mana >= 50;
                }
            case UnlockThreshold.mana_100:
                {
                    return DataMgr.Instance.mana >= 100;
                }
            case UnlockThreshold.mana_200:
                {
                    return DataMgr.Instance.mana >= 200;
                }
            case UnlockThreshold.mana_300:
                {
                    return DataMgr.Instance.mana >= 300;
                }
            case UnlockThreshold.mana_500:
                {
                    return DataMgr.Instance.mana >= 500;
                }
            case UnlockThreshold.town_10:
                {
                    return DataMgr.Instance.town.TownTotalDay >= 10;
                }
            case UnlockThreshold.town_50:
                {
                    return DataMgr.Instance.town.TownTotalDay >= 50;
                }
            case UnlockThreshold.town_100:
                {
                    return DataMgr.Instance.town.TownTotalDay >= 100;
                }
            case UnlockThreshold.town_300:
                {
                    return DataMgr.Instance.town.TownTotalDay >= 300;
                }
            case UnlockThreshold.town_500:
                {
                    return DataMgr.Instance.town.TownTotalDay >= 500;
                }
        }
        // A value with no case, such as a newly added enum member, counts as not achieved.
        return false;
    }

    // 업적 표시 버튼으로 로그인 시도 및 표시
    public void CallAchievementWithLogin()
    {
        if (Singleton<UM_GameServiceManager>.Instance.ConnectionSate == UM_ConnectionState.CONNECTED)
        {
            UIManager.Instance.popup.CloseSystemPopup();
            // Unlocks every achievement already met before the list is shown, so the UI reflects
            // current progress.
            Send();
            ShowUI();
        }
        else
        {
            UIManager.Instance.popup.CloseSystemPopup();
            // When not connected, only a localized failure popup is shown; no unlock or login is
            // tried here.
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.AchievementLoadFailedMessages[Localization.CurrentLanguageIndex]); // 구글 로그인 실패
        }
    }
    
    // 업적 UI 표시
    public void ShowUI()
    {
        // Tests the AccountMgr's connection flag, not the service state checked in
        // CallAchievementWithLogin.
        if (mgr.IsConnected)
            Singleton<UM_GameServiceManager>.Instance.ShowAchievementsUI();
        else
        {
            // Passes the show call as a callback, so the UI opens after mgr's login step rather
            // than immediately.
            mgr.LoginWithAction(new Action(Singleton<UM_GameServiceManager>.Instance.ShowAchievementsUI));
        }
    }

    // 업적 ID
    private string GetID(UnlockThreshold type)
    {
        // IDs are 1-based enum positions: beggarLevel_100 (0) gives "new achievment1" and town_500
        // (14) gives "new achievment15". Reordering the enum changes which ID each condition
        // unlocks.
        return "new achievment" + ((int)type + 1);
    }

    // 업적 달성
    public void Send(UnlockThreshold type)
    {
        // Unmet conditions send nothing; met ones are unlocked again on every call.
        if (Check(type))
            Singleton<UM_GameServiceManager>.Instance.UnlockAchievement(GetID(type));
    }

    // 업적 전부 체크 달성
    public void Send()
    {
        for (int i = 0; i < AchievementCount; i++)
        {
            Send((UnlockThreshold)i);
        }
    }

    // 업적 전부 초기화
    public void Reset()
    {
        // Clears achievements on the game service only; DataMgr stats are untouched, so a later
        // Send() unlocks the met ones again.
        Singleton<UM_GameServiceManager>.Instance.ResetAchievements();
    }
}
