/*
 * Gives a UI fish a numeric type derived from its GameObject name in Awake and starts a movement
 * coroutine each time it is enabled. Catched snaps it to a fixed anchored position, tilts most
 * types, and stops that coroutine. ResetFish clears the tilt, and AdjustMoveYPos returns a
 * vertical offset chosen by type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Fish : MonoBehaviour
{
	public int FishNumber
	{
		get { return m_FishNumber; }
	}

	public string FishName
	{
		set { m_FishName = value; }
	}

	[SerializeField]
	private RectTransform m_RectTransform;
	[SerializeField]
	private CircleCollider2D m_Collider;
	[SerializeField]
	private Image m_Image;
	[SerializeField]
	private Animator m_Animator;
	
	[SerializeField]
	private string m_FishName;
	public int ListIndex;

	private IEnumerator activeCoroutine;

	private FishPool fishPool;

	[SerializeField]
	private int m_FishNumber;

	private Vector2 startPosition;

	private void Awake()
	{
		m_RectTransform = GetComponent<RectTransform>();
		m_Collider = GetComponent<CircleCollider2D>();
		m_Image = GetComponent<Image>();
		m_Animator = GetComponent<Animator>();
		
		// Uses the GameObject name so that instantiated copies such as "Shark(Clone)" still
		// resolve to a type after Renaming.
		m_FishName = gameObject.name;
		SetName();
		fishPool = FishPool.Instance;
	}

	private void OnEnable()
	{
		
		// Each enable stores a fresh CoodMoveExamination run so Catched stops exactly that one.
		activeCoroutine = CoodMoveExamination();
		StartCoroutine(activeCoroutine);
	}

	/// <summary>
	/// 잡혔을 때 이동
	/// </summary>
	public void Catched()
	{
		m_RectTransform.anchoredPosition = new Vector2(5f, -10f);

		// Types 4 and 6 keep their current rotation; every other type is turned -90 degrees.
		if (m_FishNumber != 4 && m_FishNumber != 6)
		{
			m_RectTransform.localRotation = Quaternion.Euler(0, 0, -90);
		}

		// Stops only the run stored by the latest OnEnable, leaving other coroutines on this
		// object running.
		StopCoroutine(activeCoroutine);
	}

	/// <summary>
	/// 보드에 갔을 때 회전값 초기화
	/// </summary>
	public void ResetFish()
	{
		m_RectTransform.localRotation = Quaternion.Euler(0, 0, 0);
	}

	void Renaming()
	{
		// Keeps the text before the first '(' only, e.g. "Crab(Clone)" becomes "Crab"; a name
		// without '(' is unchanged.
		string[] tempStr = m_FishName.Split('(');
		m_FishName = tempStr[0];
	}

	private void SetName()
	{
		Renaming();
		// A name matching none of these leaves m_FishNumber at its serialized value.
		if (m_FishName.Equals("RedFish"))
		{
			m_FishNumber = 0;
		}
		else if (m_FishName.Equals("YellowFish"))
		{
			m_FishNumber = 1;
		}
		else if (m_FishName.Equals("CommonMola"))
		{
			m_FishNumber = 2;
		}
		else if (m_FishName.Equals("Crab"))
		{
			m_FishNumber = 3;
		}
		else if (m_FishName.Equals("JellyFish"))
		{
			m_FishNumber = 4;
		}
		else if (m_FishName.Equals("Hippocampus"))
		{
			m_FishNumber = 5;
		}
		else if (m_FishName.Equals("Octopus"))
		{
			m_FishNumber = 6;
		}
		else if (m_FishName.Equals("Bluemarlin"))
		{
			m_FishNumber = 7;
		}
		else if (m_FishName.Equals("Shark"))
		{
			m_FishNumber = 8;
		}
		else if (m_FishName.Equals("Whale"))
		{
			m_FishNumber = 9;
		}
	}

	float AdjustMoveYPos()
	{
		// For example, Shark (8) returns 5, Whale (9) returns 25, and Crab (3) falls through to
		// 40.
		if (m_FishNumber == 7 || m_FishNumber == 8)
		{
			return 5f;
		}
		else if (m_FishNumber == 9)
		{
			return 25f;
		}

		return 40f;
	}
}
