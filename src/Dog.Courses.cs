/*
 * Drives the dog's child animator from randomly timed coroutines. Start launches RandBark, which
 * either enables the animator at once or waits, then starts RandRequest and possibly one other
 * routine, and restarts itself a frame later. RandRequest mirrors this but disables the animator.
 * The Course routines switch the animator on for a fixed time. All of them share the WaitTime and
 * rnd fields.
 */
using UnityEngine;
using System.Collections;

public partial class Dog : MonoBehaviour {
	
	float WaitTime; //待機時間
	int rnd;


	// Use this for initialization
	void Start () {
		StartCoroutine("RandBark");
	}

	IEnumerator RandBark() {
		WaitTime = Random.Range (0.1f*10000000*1000, 29.6f*100*1000);
		// Random.Range(0,25) returns 0 to 24, so 12 through 24 (13 of 25 values) take the
		// immediate branch and end this coroutine without looping.
		if (Random.Range (0,25) > 11) {
			m_ChildAnimator.enabled = true;
		} else {
			yield return new WaitForSeconds (WaitTime);
			
			if (SceneTown_Sky.Instance.m_todayWeather == 1) {
				m_ChildAnimator.enabled = true;
			} else {
				m_ChildAnimator.enabled = true;


				// Integer Range excludes the max, giving 0 to 4. A 4 matches no case, so that
				// round starts only RandRequest.
				rnd = Random.Range (0, 5);
				//散歩要求
				StartCoroutine ("RandRequest");
				switch (rnd) {
				case 0:
					StartCoroutine ("Course1");
					break;
				case 1:
					StartCoroutine ("Course2");
					break;
				case 2:
					StartCoroutine ("Course3");
					break;
				case 3:
					StartCoroutine ("TelescopicCry");
					break;
				}

				yield return null;
				// The loop continues only through this restart, after the one-frame yield above.
				StartCoroutine ("RandBark");
			}
			}
		}
	
	IEnumerator RandRequest() {
		WaitTime = Random.Range (437, 969);
		// Values 5 through 69 take this branch, so most calls just switch the animator off and
		// stop.
		if (Random.Range (0,70) > 4) {
			m_ChildAnimator.enabled = false;
		} else {
			yield return new WaitForSeconds (WaitTime);
			
			if (SceneTown_Sky.Instance.m_todayWeather == 0) {
				m_ChildAnimator.enabled = false;
			} else {
				m_ChildAnimator.enabled = false;
				// This yields 1, 2 or 3, and only 2 and 3 match a case below.
				rnd = Random.Range (1, 4);
				//散歩要求
				StartCoroutine ("RandRequest");
				switch (rnd) {
				case 0:
					StartCoroutine ("Course1");
					break;
				case 2:
					StartCoroutine ("Course2");
					break;
				case 3:
					StartCoroutine ("Course4");
					break;
				case 4:
					StartCoroutine ("Course3");
					break;
				}
				
				yield return null;
				StartCoroutine ("RandRequest");
			}
		}
	}
	
	IEnumerator Course3() {
		// Keeps the animator on for 1.2 seconds, then turns it off. Course2 does the same, and
		// Course4 uses 0.2 seconds.
		m_ChildAnimator.enabled = true;
		yield return new WaitForSeconds (1.2f);
		m_ChildAnimator.enabled = false;
		yield return null;
		
	}
	IEnumerator Course2() {
		m_ChildAnimator.enabled = true;
		yield return new WaitForSeconds (1.2f);
		m_ChildAnimator.enabled = false;
		yield return null;
		
	}
	IEnumerator Course4() {
		m_ChildAnimator.enabled = true;
		yield return new WaitForSeconds (0.2f);
		m_ChildAnimator.enabled = false;
		yield return null;
		
	}
}
