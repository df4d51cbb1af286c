/*
 * Part of Dog that drives its timing with coroutines. BarkRoutine2 barks at random intervals
 * forever, MoveReady decides after a random delay whether the dog sets off, and Course1 lets the
 * child animator play for a fixed time.
 */
using UnityEngine;
using System.Collections;

public partial class Dog : MonoBehaviour{
	enum DogState{
		Walk,
		Bark
	}
	IEnumerator BarkRoutine2(){
		while(true){
			// Float Range gives a pause of 0 to 2 seconds between barks.
			yield return new WaitForSeconds (Random.Range(0f, 2f));
			bark ();
		}
	}

    // 出現
    IEnumerator MoveReady()
    {
        // 一定時間待機
        float _waitTime = 3.0f;
        _waitTime = Random.Range (25f, 30f);
        // Integer Range excludes its maximum, so this is 6 chances in 104 to skip waiting.
        if (Random.Range (0, 104) <= 5)
        {
            m_ChildAnimator.enabled = true;
        }
        else
        {
            yield return new WaitForSeconds (_waitTime);

            // 雨
            if (SceneTown_Sky.Instance.m_todayWeather == 1) {
                m_ChildAnimator.enabled = false;
            }
            else
            {
                m_ChildAnimator.enabled = false;
                // 徘徊or爆走・GO!
                int randNum = Random.Range (1, 5);
                currentRoutine = RandBark ();
                StartCoroutine (currentRoutine);
                switch (randNum)
                {
                case 0:
                    StartCoroutine (Course1 ());
                    break;
                case 1:
                    StartCoroutine (Course2 ());
                    break;
                case 2:
                    StartCoroutine (Course3 ());
                    break;
                }
            }
        }
    }

	public Animator m_ChildAnimator = null;

	IEnumerator Course1() {
		m_ChildAnimator.enabled = true;
		// The animator plays for 2.2 seconds, then is frozen again.
		yield return new WaitForSeconds (2.2f);
		m_ChildAnimator.enabled = false;
		yield return null;
		
	}
}
