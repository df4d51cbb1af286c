using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs a round of river fishing: the start button fills the river and starts the 60-second
/// Timer, HookOfRods reports each fish landed, and when the Timer ends the catch is saved.
/// </summary>
public class FishingGameMgr : MonoBehaviour
{
	[SerializeField]
	Button btn_start;
	[SerializeField]
	GameObject m_Tutorial;
	[SerializeField]
	Timer m_Timer;
	[SerializeField]
	HookOfRods m_Hook;

	// Fish landed this round, counted by FishNumber (FishInventory's order).
	int[] m_CatchedFish = new int[10];

	static FishingGameMgr instance;

	public static FishingGameMgr Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType(typeof(FishingGameMgr)) as FishingGameMgr;
			}
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		btn_start.onClick.AddListener(GameStart);
	}

	void OnEnable()
	{
		// Each opening of the game view starts at the tutorial and its start button.
		m_Tutorial.SetActive(true);
	}

	public void GameStart()
	{
		m_Tutorial.SetActive(false);
		for (int i = 0; i < m_CatchedFish.Length; i++)
		{
			m_CatchedFish[i] = 0;
		}
		RiverFishing.Instance.SetOpenWindow(RiverFishing.WindowState.GameOn);

		// A round left by the back button still holds its fish; they go back to the pool first.
		m_Hook.GameOverSet();
		FishPool.Instance.AllStopFunc();
		FishPool.Instance.FishGenerate();
		m_Timer.GameOn();
	}

	public void CatchedFish(int fishNumber)
	{
		m_CatchedFish[fishNumber]++;
	}

	/// <summary>
	/// The catch is saved only here, so a round left before its end keeps nothing.
	/// </summary>
	public void GameOver()
	{
		m_Hook.GameOverSet();
		FishPool.Instance.AllStopFunc();
		DataMgr.Instance.m_DataFish.AddFish(m_CatchedFish);
		RiverFishing.Instance.SetOpenWindow(RiverFishing.WindowState.GameOver);

		int total = 0;
		for (int i = 0; i < m_CatchedFish.Length; i++)
		{
			total += m_CatchedFish[i];
		}
		UIManager.Instance.popup.ShowTextPopup(FishingResultTexts.CaughtFishLabels[Localization.CurrentLanguageIndex] + " " + total);
	}
}
