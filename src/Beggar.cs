/*
 * Drives one tappable, draggable character whose level sets its upgrade price and its cash-per-tap
 * contribution, which are pushed to DataMgr when it levels up. Init must run first: it sets the
 * start values, caches the Animator and base scale, rebuilds the cash-per-tap total from the
 * level, and applies the costume. The costume ID is re-read from the mini-game's selected cloth
 * index whenever the base size is applied, and it picks the animator layer, scale and
 * RectTransform width. Boost start and end animate the scale up or down with coroutines run on
 * UIManager. A self-restarting coroutine shows a speech dialog every 10 to 14 seconds, and the
 * isDialog flag allows at most one dialog per 4 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Beggar : MonoBehaviour, IDragHandler {
	public string beggarName;
	/// <summary>
	/// LevelUp raises it one step at a time, and Init reads it to rebuild currentCashPerTab.
	/// </summary>
	public ObscuredInt level;

	//initial price,current price
	public ObscuredDouble startCost, currentCost;
	// En başlangıç nakit, para özelliği
	public ObscuredDouble startCashPerTab, currentCashPerTab;
	/// <summary>
	/// Cached by Init; ChangeAnim and the boost methods use it, so they need Init to have run.
	/// </summary>
	Animator myAnimator;

	/// <summary>
	/// Taken from localPosition in Init and restored by ResetPosition.
	/// </summary>
	Vector2 initialPosition;
	public Vector2 currentPosition;

	/// <summary>
	/// Set by SetDialog and cleared 4 seconds later by SetDialogFalse through Invoke.
	/// </summary>
	bool isDialog = false;
	/// <summary>
	/// Holds SelectedClothIndex + 1 and is also used as the animator layer index.
	/// </summary>
	public int currentCotumeID;
	/// <summary>
	/// Holds the base localScale that ScaleDown shrinks back to; SetSizeDeltaBasic rewrites it per
	/// costume.
	/// </summary>
	Vector2 initialSizeDelta;

	void CalculateCurrentCost() {
		// Price grows 5% per level, is rounded to a whole number, then has 990 added. For example,
		// startCost 100 at level 10 gives 100 × 1.6289 ≈ 162.89, which rounds to 163, for a price
		// of 1153.
		currentCost = System.Math.Round(startCost * System.Math.Pow(1.05, level)) + 990;
	}

	public void OnPointerDown(BaseEventData eventData) {
		SetDialog();
	}

	public void OnDrag(PointerEventData eventData) {
		if (UIManager.Instance.bottomBar.changePos.active) {
			// Movement only happens while the bottom bar's changePos object is active. The point
			// is clamped to x in [-300, 300] and y in [-127, 270].
			Vector3 mousePosition = Camera.main.ScreenToWorldPoint(new Vector3(eventData.position.x, eventData.position.y, 0));
			if (mousePosition.x < -300f) {
				mousePosition.x = -300f;
			} else if (mousePosition.x > 300f) {
				mousePosition.x = 300f;
			}

			if (mousePosition.y < -127f) {
				mousePosition.y = -127f;
			} else if (mousePosition.y > 270f) {
				mousePosition.y = 270f;
			}

			mousePosition.z = 90f;

			transform.position = mousePosition;

			currentPosition = mousePosition;
		}
	}

	// Called on level up touch event
	public void LevelUp() {
		// Enable gameObject.
		if (level >= 0) {
			gameObject.SetActive(true);
		}
		// Level is raised before the cash step, so the gain uses the new level. The cash
		// subtracted is the price computed for the old level.
		level++;
		// Update current CashPerTab
		currentCashPerTab += System.Math.Ceiling(GetCashPerTab(level));
		DataMgr.Instance.SetCashPerTab(currentCashPerTab);
		//Reduce current cash and update others
		DataMgr.Instance.SubtractCash(currentCost);

		// Get bonus and character,
		// if level has reached to 200.
		if (level == 200) {

			// Reaching exactly 200 unlocks the first skill and shows a popup in the current
			// language.
			UIManager.Instance.sceneMain.menuArr[0].GetComponent<SceneMain_Beggar>().skillArr[0].Unlock();
			UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.menuArr[0].GetComponent<SceneMain_Beggar>().skillArr[0].image_profile.sprite, SkillUnlocks.JackpotLearnedMessages[Localization.CurrentLanguageIndex]);
			//if level has reached to 250, gets second skill.
		}else if (level == 250) {

			// Reaching exactly 250 unlocks the second skill in the same way.
			UIManager.Instance.sceneMain.menuArr[0].GetComponent<SceneMain_Beggar>().skillArr[1].Unlock();
			UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.menuArr[0].GetComponent<SceneMain_Beggar>().skillArr[1].image_profile.sprite, SkillUnlocks.DjembeLearnedMessages[Localization.CurrentLanguageIndex]);
		}

		// The price is recomputed after the increment, so it is ready for the next purchase.
		CalculateCurrentCost();
		UIManager.Instance.bottomBar.SetActiveQuestText();

	}

	/// <summary>
	/// Returns the cash-per-tap gain for one level. Levels 0–99 use ×0.1, 100–199 use ×0.2, 200–299
	/// use ×0.4, 300–399 use ×0.6, and 400 and up return the level itself. For example, level 45
	/// gives ceil(4.5) = 5, and level 150 gives 30.
	/// </summary>
	public double GetCashPerTab(int level) {
		//if(입력된 레벨이 1부터 100이면) => 현재레벨값을 초기값의 0.1배씩 증가해줌.
		if (level < 100) {
			return System.Math.Ceiling(level * 0.1);

			//if(입력된 레벨이 101~200이면) => 현재레벨값을 초기값의 0.2배씩 증가해줌.
		} else if (level < 200) {
			return System.Math.Ceiling(level * 0.2);

			//if(입력된 레벨이 201~300이면) => 현재레벨값을 초기값의 0.4배씩 증가해줌.
		} else if (level < 300) {
			return System.Math.Ceiling(level * 0.4);

			//if(입력된 레벨이 301~400이면) => 현재레벨값을 초기값의 0.6배씩 증가해줌.
		} else if (level < 400) {
			return System.Math.Ceiling(level * 0.6);
		}

		return level;
	}

	public void ResetPosition() {
		currentPosition = initialPosition;
		transform.localPosition = currentPosition;
	}

	// 2016.12.27
	IEnumerator ShowDialog() {
		// The int overload of Random.Range excludes the maximum, so the wait is 10 to 14 whole
		// seconds.
		yield return new WaitForSeconds(Random.Range(10, 15));
		SetDialog();
		// Each run starts a new coroutine, which repeats the dialog for as long as the object
		// stays enabled.
		StartCoroutine(ShowDialog());
	}

	void OnEnable() {
		StartCoroutine(ShowDialog());
	}

	void OnDisable() {
		StopCoroutine(ShowDialog());
	}

	// Initializing
	public void Init() {

		beggarName = BeggarText.BeggarTitles[Localization.CurrentLanguageIndex];

		// Start values must be set before CalculateCurrentCost, which reads startCost together
		// with the level loaded at this point.
		startCost = BeggarText.BeggarStartingCoins;
		startCashPerTab = BeggarText.BeggarCoinStep;

		//  Get anim component
		myAnimator = GetComponent<Animator> ();
		initialPosition = transform.localPosition;
		// The scale is captured before ChangeAnim calls SetSizeDeltaBasic, which overwrites parts
		// of it.
		initialSizeDelta = new Vector2 (gameObject.transform.localScale.x, gameObject.transform.localScale.y) ;

		CalculateCurrentCost();

		// Check data and update cash per tap current value
		transform.localPosition = currentPosition;
		currentCashPerTab = startCashPerTab;
		// This sums the same per-level gains LevelUp adds one at a time, so the total matches a
		// beggar levelled up step by step.
		for(int i=1; i<=level; i++) {
			currentCashPerTab += System.Math.Ceiling(GetCashPerTab(i));
		}

		currentCotumeID = DataMgr.Instance.town.MiniGame.SelectedClothIndex+1;
		ChangeAnim(currentCotumeID);
	}
		
	public void ChangeAnim(int id) {
		// Clears layers 0–10 so that only the chosen costume layer has weight 1.
		for(int i=0; i<11; i++) {
			myAnimator.SetLayerWeight(i, 0);

		}
		myAnimator.SetLayerWeight(id, 1);

		SetSizeDeltaBasic();
	}

	// Update.
	// change anim depends on script variable value.
	public void StartBoostCashPerTab() {
		if (UIManager.Instance.sceneMain.onBigBoostCashPerTab) {
			// The costume is read again from SelectedClothIndex, so the big-boost size matches the
			// costume worn now.
			currentCotumeID = DataMgr.Instance.town.MiniGame.SelectedClothIndex+1;
			SetSizeDeltaBigBoost(currentCotumeID);

			myAnimator.SetBool("bigBoost", true);
		} else {
			// In a normal boost only costume 9 gets a wider rect, 160 × 256.
			if (currentCotumeID == 9) {
				GetComponent <RectTransform>().sizeDelta = new Vector2 (160, 256);
			}
			myAnimator.SetBool("boost", true);
		}

		// Runs on UIManager, so the coroutine is tied to that component rather than to this
		// object.
		UIManager.Instance.StartCoroutine(ScaleUp());
	}

	void SetSizeDeltaBigBoost(int currentCotumeID) {
		// Costumes 6 and 7 get 350 wide, costume 9 gets 420, and all others get 256.
		if (currentCotumeID == 6 || currentCotumeID == 7) {
			GetComponent <RectTransform>().sizeDelta = new Vector2 (350, 256);
		} else if (currentCotumeID == 9) {
			GetComponent <RectTransform>().sizeDelta = new Vector2 (420, 256);
		} else {
			GetComponent <RectTransform>().sizeDelta = new Vector2 (256, 256);
		}
	}

	// reset transform.
	public void EndBoostCashPerTab() {
		myAnimator.SetBool("bigBoost", false);
		myAnimator.SetBool("boost", false);
		UIManager.Instance.StartCoroutine(ScaleDown());
	}

	void SetDialogFalse() {
		isDialog = false;
	}

	public IEnumerator ScaleUp() {
		Vector2 transformScale = new Vector2 (gameObject.transform.localScale.x, gameObject.transform.localScale.y);
		float maxScale = 0f;

		// Costume 0 grows to 1.5, costumes 7 and 9 to 1.7, and every other ID to 1.6.
		if (currentCotumeID == 0) {
			maxScale = 1.5f;
		}else if (currentCotumeID <= 6 || (currentCotumeID >= 8 && currentCotumeID != 9)) {
			maxScale = 1.6f;
		}else if (currentCotumeID == 7 || currentCotumeID == 9) {
			maxScale = 1.7f;
		}

		// Grows by 0.05 every 0.01 s while still at or below the target, so it overshoots
		// slightly. For example, starting at 0.88 with target 1.6, it stops at 1.63.
		while (transformScale.x <= maxScale) {
			//wait for 0.01 seconds to scale up.
			yield return new WaitForSeconds(0.01f);

			transformScale.x += 0.05f;
			transformScale.y += 0.05f;

			gameObject.transform.localScale = transformScale;
		}
	}

	public IEnumerator ScaleDown() {
		Vector2 transformScale = new Vector2 (gameObject.transform.localScale.x, gameObject.transform.localScale.y);

		// Shrinks until just below the base x, then SetSizeDeltaBasic snaps the scale back to
		// initialSizeDelta exactly.
		while (transformScale.x >= initialSizeDelta.x) {
			transformScale.x -= 0.05f;
			transformScale.y -= 0.05f;

			gameObject.transform.localScale = transformScale;

			//wait for 0.01 seconds to scale down.
			yield return new WaitForSeconds(0.01f);
		}
		SetSizeDeltaBasic();
	}

	void SetSizeDeltaBasic() {
		// This overwrites currentCotumeID from SelectedClothIndex every time the base size is
		// applied.
		currentCotumeID = DataMgr.Instance.town.MiniGame.SelectedClothIndex+1;
		// Cases that set only y keep the previous x. IDs outside 0–10 leave initialSizeDelta
		// unchanged.
		switch(currentCotumeID) {
		case 0: initialSizeDelta.x = 0.88f; initialSizeDelta.y = 0.88f; break;
		case 1:
		case 2: case 3: initialSizeDelta.y = .83f; break;
		case 4: initialSizeDelta.y = .85f; break;
		case 5:
		case 6: initialSizeDelta.y = .83f; break;
		case 7: initialSizeDelta.x = .92f; initialSizeDelta.y = .93f; break;
		case 8: initialSizeDelta.y = .82f; break;
		case 9: initialSizeDelta.x = .83f; initialSizeDelta.y = .83f; break;
		case 10: initialSizeDelta.x = .82f; initialSizeDelta.y = .82f; break;
		}
		gameObject.transform.localScale = initialSizeDelta;

		// Costume 6 gets a rect 190 wide, costume 7 gets 180, costume 9 gets 250, and all others
		// get 142.
		if (currentCotumeID == 6) {
			GetComponent <RectTransform>().sizeDelta = new Vector2 (190, 256);
		} else if (currentCotumeID == 7) {
			GetComponent <RectTransform>().sizeDelta = new Vector2 (180, 256);
		} else if (currentCotumeID == 9) {
			GetComponent <RectTransform>().sizeDelta = new Vector2 (250, 256);
		} else {
			GetComponent <RectTransform>().sizeDelta = new Vector2 (142, 256);
		}


	}

	void SetDialog() {
		// The flag blocks repeat dialogs from taps or the timer until SetDialogFalse runs.
		if (!isDialog) {
			isDialog = true;
			UIManager.Instance.sceneMain.characterDialog.ShowBeggarDialog(transform.position);

			Invoke("SetDialogFalse", 4f);
		}
	}
}
