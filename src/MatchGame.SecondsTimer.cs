/*
 * Coroutine waits on halfSecondWait, then clears isRunning and reactivates the card buttons at
 * indices i and j.
 */
using UnityEngine;
using System.Collections;

public partial class MatchGame : MonoBehaviour
{
    IEnumerator SecondsTimer(int i, int j)
    {
        yield return halfSecondWait;

        isRunning = false;
        cardButtons[i].gameObject.SetActive(true);
        cardButtons[j].gameObject.SetActive(true);
    }
}
