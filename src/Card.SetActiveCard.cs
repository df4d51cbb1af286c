/*
 * Shows or hides the card, blocking input while it is shown and restoring the earlier blocking
 * state on hide.
 */
using UnityEngine;

public partial class Card : MonoBehaviour
{
    public void SetActiveCard(bool isActive)
    {
        if (isActive)
        {
            // Remember the prior setting so hiding restores it rather than forcing unblocked.
            inputWasBlocked = InputMgr.Instance.blockInput;
            InputMgr.Instance.blockInput = true;
        }
        else
        {
            InputMgr.Instance.blockInput = inputWasBlocked;
        }

        gameObject.SetActive(isActive);
    }
}
