/*
 * Once per second, increments recordTime and shows it formatted in costText until matchCount
 * exceeds cardCount.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

using UnityEngine.Advertisements;


public partial class MatchGame : MonoBehaviour {
  IEnumerator TimerRoutine() {
    while ((int)matchCount <= cardCount) {
      yield return oneSecondWait;
      recordTime++;
      costText.text = ChangeTimerUnit((int)recordTime);
    }
  }
}
