/*
 * Walks a button sprite from x 1100 to x 815 at y 240, switches the animator to the carrot pose
 * with sound, then walks it back when clicked or after ten seconds. OnEnable resets the pose and
 * starts ComeOut. m_imageType is the shared flag that lets RabbitComeIn start ComeIn only once per
 * visit, whichever trigger comes first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Rabbit : MonoBehaviour
{
	private enum RabbitState
	{
		Walk,
		Carrot
	}

	private RectTransform m_rectTransform;
	[SerializeField]
	private Animator m_Animator;

	/// <summary>
	/// Set to Carrot only when ComeOut reaches the stop point; RabbitComeIn resets it to Walk.
	/// </summary>
	private RabbitState m_imageType;



	private void Awake()
	{
		m_rectTransform = GetComponent<RectTransform>();
		m_Animator = GetComponent<Animator>();
		m_imageType = RabbitState.Walk;

		this.GetComponent<Button>().onClick.AddListener(() =>
		{
			RabbitComeIn();
		});
	}
	private void OnEnable()
	{
		m_rectTransform.anchoredPosition = new Vector2(1100, 240);
		m_rectTransform.localRotation = Quaternion.Euler(0, 0, 0);
		StartCoroutine(ComeOut());
	}
	/// <summary>
	/// 토끼 들어옴
	/// </summary>
	private void RabbitComeIn()
	{
		if(m_imageType == RabbitState.Carrot)
		{
			m_Animator.SetBool("Carrot", false);
			// Mirrors the sprite around Y so it faces the other way while walking back.
			m_rectTransform.localRotation = Quaternion.Euler(0, 180, 0);

			m_imageType = RabbitState.Walk;
			SoundMgr.Instance.RabbitPlay(false);
			StartCoroutine(ComeIn());
		}
	}

	IEnumerator ComeOut()
	{
		if (DataMgr.Instance.town.IsMenuDone[19] == false)
		{
			GetComponent<Animator>().enabled = false;
			yield break;
		}
		// Range(0, 10) returns 0 to 9, so values 5 to 9 skip the visit: a 50% chance.
		if (Random.Range(0, 10) > 4)
		{
			GetComponent<Animator>().enabled = false;
			yield break;
		}
		float _time = Random.Range(3f, 15f);

		yield return new WaitForSeconds(_time);

		if (SceneTown_Sky.Instance.m_todayWeather == 1)
		{
			GetComponent<Animator>().enabled = false;
			yield break;
		}
		GetComponent<Animator>().enabled = true;

		float _time2 = 0;
		WaitForSeconds waitForSeconds = new WaitForSeconds(0.01f);
		WaitForSeconds waitForSeconds2 = new WaitForSeconds(10f);
		m_rectTransform.localRotation = Quaternion.Euler(0, 0, 0);
		m_rectTransform.anchoredPosition = new Vector2(1100f, 240f);

		Vector2 startPos = m_rectTransform.anchoredPosition;
		// The offset is (-285, 0) and each step adds 1% of it. The distance drops under 5 after
		// about 99 steps (t near 0.983), and the position then snaps exactly to the stop point.
		Vector2 middlePos = new Vector2(815, 240) - startPos;
		Vector2 endPos = new Vector2(815, 240);

		while (true)
		{
			_time2 += 0.01f;
			m_rectTransform.anchoredPosition = startPos + middlePos * _time2;
			if (Vector2.Distance(m_rectTransform.anchoredPosition, endPos) < 5f)
			{
				m_rectTransform.anchoredPosition = new Vector2(815, 240);
				m_Animator.SetBool("Carrot", true);
				m_imageType = RabbitState.Carrot;
				SoundMgr.Instance.RabbitPlay(true);

				yield return waitForSeconds2;
				// A click during the wait has already set Walk, so this check prevents a second
				// ComeIn.
				if (m_imageType == RabbitState.Carrot)
				{
					RabbitComeIn();
				}
				yield return null;
				yield break;
			}

			// Each wait lasts at least one frame, so the walk's real duration depends on frame
			// rate.
			yield return waitForSeconds;
		}
	}

	IEnumerator ComeIn()
	{
		float _time = 0;
		WaitForSeconds waitForSeconds = new WaitForSeconds(0.01f);
		m_rectTransform.anchoredPosition = new Vector2(815f, 240f);

		Vector2 startPos = m_rectTransform.anchoredPosition;
		Vector2 middlePos = new Vector2(1100, 240) - startPos;
		Vector2 endPos = new Vector2(1100, 240);

		while (true)
		{
			_time += 0.01f;
			m_rectTransform.anchoredPosition = startPos + middlePos * _time;
			if (Vector2.Distance(m_rectTransform.anchoredPosition, endPos) < 5f)
			{
				m_rectTransform.anchoredPosition = new Vector2(1100, 240);
				yield return null;
				yield break;
			}

			yield return waitForSeconds;
		}
	}

	private void OnDisable()
	{
		// Skips the call when no sound manager instance exists.
		if (SoundMgr.Instance != null)
		{
			SoundMgr.Instance.RabbitPlay(false);
		}
	}
}
