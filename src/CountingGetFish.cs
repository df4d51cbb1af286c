/*
 * Counts caught fish, shows the total, and plays a short rising pop-up from a pool of five hidden
 * prefab copies made in Start. increaseCount bumps the total and starts FadeIn, which borrows a
 * free pool entry and hides it again afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CountingGetFish : MonoBehaviour {

	[SerializeField]
	GameObject CountTextPrefab;
	[SerializeField]
	Image[] CountImage;
	[SerializeField]
	Text TotalGetFishesText;
	[SerializeField]
	RectTransform[] TextTransform;
	int totalGetFishes;
	Vector2 Direction = new Vector2(0, 1);

    void Start () {
		// The serialized arrays are replaced, so inspector contents are ignored; index i of both
		// arrays is the same instance.
		CountImage = new Image[5];
		TextTransform = new RectTransform[5];
		totalGetFishes = 0;

		for (int i = 0; i < 5; i++) {
			var go = Instantiate(CountTextPrefab);
			CountImage [i] = go.GetComponent<Image>();
			TextTransform [i] = go.GetComponent<RectTransform>();
			go.transform.SetParent(transform);
			go.SetActive (false);
		}
    }

	public void increaseCount(){
		totalGetFishes++;
		TotalGetFishesText.text = totalGetFishes.ToString ();
		StartCoroutine (FadeIn());
	}

	int TakeOutText(){
		for (int i = 0; i < CountImage.Length; i++) {
			if (CountImage [i].gameObject.activeSelf == false) {
				return i;
			} 
		}
		// With all five showing, entry 0 is reused while its earlier coroutine still runs.
		return 0;
	}
	IEnumerator FadeIn(){
		float startTime = Time.time;
		float moveRate = (Time.time - startTime) * 1.25f;
		var wait = new WaitForEndOfFrame ();
		var index = TakeOutText ();
		Vector2 defpotision = TextTransform[index].anchoredPosition;
		CountImage[index].gameObject.SetActive (true);

		while (true) {
			// Alpha rises from 0 to 1 over 0.8 seconds; at 0.4 s it is 0.5.
			moveRate = (Time.time - startTime) * 1.25f;
			float a =  Mathf.Lerp (1, 0, moveRate);
			CountImage[index].color = new Color (1, 1, 1, moveRate);
			TextTransform [index].anchoredPosition += Direction; 
			if (moveRate >= 1f) {
				CountImage[index].gameObject.SetActive (false);
				TextTransform[index].anchoredPosition = defpotision;
				yield break;
			} 
			yield return wait;
		}
	}

	public void CountReset(){
		totalGetFishes = 0;
		TotalGetFishesText.text = totalGetFishes.ToString ();
	}

	/// <summary>
	/// Disabling the object zeroes the shown total.
	/// </summary>
	void OnDisable(){
		CountReset ();
	}
}
