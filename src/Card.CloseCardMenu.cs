/*
 * Closes the card menu by restoring the previous menu state, and defines handler classes that hold
 * an index, or a row and column.
 */
using UnityEngine;

public partial class Card : MonoBehaviour
{
    private void CloseCardMenu()
    {
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
        SetActiveCard(false);
    }

    private sealed class AlbaButtonHandler
    {
        internal int index;

        internal void ShowAlbaCartoon()
        {
            // The cartoon at this index is shown only if its alba unlock flag is set; otherwise
            // the call does nothing.
            if (CartoonMgr.Instance.isUnlockCartoonArr[(int)TownEventType.alba][index] == true)
            {
                CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.alba, index);
            }
        }
    }

    private sealed partial class WealthButtonHandler
    {
        internal int Row;
        internal int Column;
    }
}
