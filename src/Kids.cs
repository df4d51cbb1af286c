/*
 * Lets a kid sprite be dragged within fixed bounds and shows a dialog bubble on a timer or on
 * touch. OnEnable starts a coroutine that calls SetDialog at random intervals, and isTouch blocks
 * a second bubble for four seconds. Init must run before ResetPosition, because Init records the
 * position that ResetPosition restores.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
public class Kids : MonoBehaviour, IDragHandler, IEventSystemHandler
{
	private Vector2 initPosition;

	public Vector2 currentPosition;

	private bool isTouch;

	private IEnumerator ShowDialog()
	{
		// Random.Range with integer arguments excludes the upper bound, so the wait is 10 to 14
		// seconds.
		int waitTime = UnityEngine.Random.Range(10, 15);
		yield return new WaitForSeconds((float)waitTime);
		this.SetDialog();
		// Each pass starts a fresh coroutine instead of looping.
		base.StartCoroutine(this.ShowDialog());
	}

	private void OnEnable()
	{
		base.StartCoroutine(this.ShowDialog());
	}

	public void ResetPosition()
	{
		currentPosition = this.initPosition;
		this.transform.localPosition = this.currentPosition;
	}

	public void OnPointerDown(BaseEventData eventData)
	{
		this.SetDialog();
	}

	public void OnDrag(PointerEventData eventData)
	{
		if (UIManager.Instance.bottomBar.changePos.active)
		{
			Vector3 vector = Camera.main.ScreenToWorldPoint(new Vector3(eventData.position.x, eventData.position.y, 0f));
			// Clamps x to -300..300 and y to -130..270, so a point at (350, 300) becomes (300,
			// 270).
			if (vector.x < -300f)
			{
				vector.x = -300f;
			}
			else if (vector.x > 300f)
			{
				vector.x = 300f;
			}
			if (vector.y < -130f)
			{
				vector.y = -130f;
			}
			else if (vector.y > 270f)
			{
				vector.y = 270f;
			}
			vector.z = 90f;
			this.transform.position = vector;
			this.currentPosition = vector;
		}
	}

	public void Init()
	{
		this.initPosition = this.transform.localPosition;
		this.transform.localPosition = this.currentPosition;
	}

	private void SetDialogFalse()
	{
		this.isTouch = false;
	}

	private void SetDialog()
	{
		if (!this.isTouch)
		{
			this.isTouch = true;
			UIManager.Instance.sceneMain.characterDialog.ShowKidDialog(this.transform.position);
			base.Invoke("SetDialogFalse", 4f);
		}
	}
}
