/*
 * Each nested handler shows a cartoon popup for one town event type, but only if CartoonMgr marks
 * that entry as unlocked. Each one reads one list of isUnlockCartoonArr and passes the same item
 * index to ShowCartoon, so the flag list and the event type must match.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public partial class Card : MonoBehaviour
{

    private sealed partial class WealthButtonHandler
    {
        /// <summary>
        /// Row and Column flatten by the shop column count into one index, used for both the unlock
        /// flag and the popup. For example, Row 1 and Column 2 with 4 columns give 6.
        /// </summary>
        internal void CheckTrack1ShowWealth2()
        {
            // A locked entry makes the click do nothing.
            if (CartoonMgr.Instance.isUnlockCartoonArr[1][Row * DataMgr.Instance.main.Shop.columnCount + Column])
            {
                CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.wealth, Row * DataMgr.Instance.main.Shop.columnCount + Column);
            }
        }
    }

    private sealed class CountryButtonHandler
    {
        internal int Index;

        /// <summary>
        /// Index selects both the flag in list 21 and the country cartoon.
        /// </summary>
        internal void ShowCountryFromArray21()
        {
            if (CartoonMgr.Instance.isUnlockCartoonArr[21][Index])
            {
                CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.country, Index);
            }
        }
    }

    private sealed class DonateButtonHandler
    {
        internal int Index;

        internal void ShowDonateFromArray15()
        {
            if (CartoonMgr.Instance.isUnlockCartoonArr[15][Index])
            {
                CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.townDonate, Index);
            }
        }
    }

    private sealed class TownButtonHandler
    {
        internal int Row;

        internal int Column;

        /// <summary>
        /// For example, Row 1 and Column 3 check list 3 at item 3 and show event type value 3.
        /// </summary>
        internal void ShowOffsetTwoSecond()
        {

            // Row picks both the unlock list (offset by 2) and the event type (offset from
            // townEventTodayAcademy, which is 2), so the two orderings must stay aligned.
            if (CartoonMgr.Instance.isUnlockCartoonArr[2 + Row][Column])
            {
                CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.townEventTodayAcademy + Row, Column);
            }
        }
    }
}
