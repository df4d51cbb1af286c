/*
 * Until isFinished, a coroutine activates a random inactive target every hitDelay, placing each
 * left of the previous one, until the combo limit is reached.
 */
using UnityEngine;
using System.Collections;

public partial class MartialTest : MonoBehaviour {

	private IEnumerator SpawnTargets() {
		int SpawnIndex;
		while (!isFinished) {
			// The <= check spawns initialStage + 1 targets, counts 0 through initialStage.
			if (comboCount <= initialStage) {
				SpawnIndex = Random.Range(0, targets.Length);
				// Picking an active target wastes this tick, with no retry.
				if (!targets[SpawnIndex].transform.gameObject.activeSelf) {
					if (canMove) {
						currentTarget = targets[SpawnIndex];
						canMove = false;
						swipeEndPosition.x = Random.Range(-400f, -500f);
					} else if (activeTransform.position.x > -360) {
						swipeEndPosition.x = Random.Range(-400f, -500f);
					} else {
						// With the last target at x -400 and distanceThreshold 50, the new x lands
						// between -500 and -650.
						swipeEndPosition.x = activeTransform.position.x - 100 + distanceThreshold * Random.Range(0f, 3f) * -1;
					}
					swipeEndPosition.y = 0;
					targets[SpawnIndex].transform.localPosition = swipeEndPosition;
					targets[SpawnIndex].NewTarget();
					activeTransform = targets[SpawnIndex].transform;
					comboCount++;
				}
			}
			yield return hitDelay;
		}
	}

}
