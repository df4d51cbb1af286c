/*
 * Endless coroutine that, after each fifthSecondDelay wait, grants per-second cash and rechecks
 * buttons.
 */
using UnityEngine;
using System.Collections;

public partial class DataMgr : MonoBehaviour
{
	#region Cash Per Second
	IEnumerator WhatIsNow ()
	{
		while (true) {
			yield return fifthSecondDelay;
			// While paused the loop keeps waiting, so no cash is added during the pause.
			if (!GameMgr.Instance.isGamePause) {
				AddCashByCashPerSeconds ();
				UICheckButton ();
			}
		}
	}
	#endregion
}
