/*
 * Coroutine that shows the doll popup, shakes its ball for about a second, then splits the ball by
 * moving its top half up and its bottom half down for about a second.
 */
using UnityEngine;
using System.Collections;

public partial class Popup : MonoBehaviour {

	IEnumerator AnimationRoutine() {
		dollAnimPopup.SetActive(true);

		Transform obj = dollAnimPopup.transform.Find("ball");
		Transform top = obj.Find("top");
		Transform bottom = obj.Find("bottom");
		Vector3 ot = top.position;
		Vector3 ob = bottom.position;

		float time = 0f;
		Vector3 origin = obj.position;
		float shakeX = 7f;
		float shakeY = 3f;
		float shakeDuration = 1f;
		while (time < shakeDuration) {
			time += Time.deltaTime;
			// The vertical range shrinks as time runs out, e.g. at time 0.5 it is ±1.5 units,
			// while the horizontal range stays ±7.
			obj.position = origin + new Vector3(Random.Range(-shakeX, shakeX), (shakeDuration - time) * Random.Range(-shakeY, shakeY));
			yield return null;
		}
		obj.position = origin;

		time = 0f;
		float endTime = 1f;
		while (time < endTime) {
			time += Time.deltaTime;
			// This moves 2 units per frame, not scaled by deltaTime, so the total distance depends
			// on frame count.
			top.position += Vector3.up * 2f;
			bottom.position -= Vector3.up * 2f;
			yield return null;

		}
	}
}
