/*
 * Drives the fish collection screen and its cooking window. On enable it shows the localized
 * title, tints the slot of each fish already caught, and refreshes every count text. Opening the
 * making window raises the blocking background and tells RiverFishing which window is open.
 * MadeFood checks the fish stock, then either cooks and awards one gold mana or shows a fail
 * panel. The close handlers hide these panels again, and disabling the component hides all of
 * them.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Collection : MonoBehaviour
{
	[SerializeField] Text[] 	m_FishCountTxt 					= null;
	[SerializeField] Text[] 	m_FishCountTxtofMakingWindow 	= null;
	[SerializeField] Image[] 	m_FishesBG 						= null;
	[SerializeField] GameObject m_MakingWindow 					= null;
	[SerializeField] GameObject m_CookingSuccess 				= null;
	[SerializeField] GameObject m_CookingFail 					= null;
	[SerializeField] RiverFishing	m_RiverFishing				= null;

	[SerializeField] Text 		m_TopTitle						= null;
	[SerializeField] GameObject m_TopImage						= null;
	[SerializeField] GameObject m_PreventBG						= null;
	[SerializeField] Text 		m_MadeFoodUntilCurrent_txt		= null;
	[SerializeField] Text 		m_MyGoldMana					= null;

    [SerializeField] Text 		txt_btnCookingRank              = null;
	[SerializeField] Text 		txt_btnMakeFishFood             = null;

    /// <summary>
    /// This runs every time the screen is shown, so counts and tints include fish caught while it
    /// was closed.
    /// </summary>
    void OnEnable()
    {
		m_TopTitle.text = FishCookingTexts.FishBookTitles [Localization.CurrentLanguageIndex];
		m_TopImage.SetActive (true);
		SetFishesBGColor ();
		SetCountText ();
    }

	/// <summary>
	/// Button labels are set once here, while the title and counts are refreshed on each enable.
	/// </summary>
	void Start()
	{	
		LocalizationText ();
	}

	public void SaleFood()
	{
		m_CookingSuccess.SetActive (false);
		m_PreventBG.SetActive (false);
	}

	void LocalizationText()
	{
		txt_btnCookingRank.text		= FishCookingTexts.CookingRankingTitles [Localization.CurrentLanguageIndex];
		txt_btnMakeFishFood.text	= FishCookingTexts.FishDishButtonLabels [Localization.CurrentLanguageIndex];
	}

	/// <summary>
	/// Hides every panel and the blocking background so the screen reopens with none of them
	/// showing.
	/// </summary>
	void OnDisable()
	{
		m_MakingWindow.SetActive (false);
		m_CookingSuccess.SetActive (false);
		m_CookingFail.SetActive (false);
		m_PreventBG.SetActive (false);
	}

	public void OpenMakingWindow()
	{
		m_MakingWindow.SetActive (true);
		m_PreventBG.SetActive (true);
		SetCountText ();
		RiverFishing.Instance.SetOpenWindow (RiverFishing.WindowState.MakingFood);
	}

	/// <summary>
	/// The count texts are refreshed again after MakingFood so they show the stock as it stands
	/// after cooking.
	/// </summary>
	public void MadeFood()
	{
		SetCountText ();

		// On failure the making window closes and the fail panel opens, but m_PreventBG stays
		// active until CloseFail or CloseBackButton hides it.
		if (m_RiverFishing.m_DataFish.CheckOfAllHave () == true) 
		{
			m_RiverFishing.m_DataFish.MakingFood ();

			m_CookingSuccess.SetActive (true);
			m_MakingWindow.SetActive (false);

			// Each successful dish adds one gold mana, and the label written by SetCountText
			// reflects it.
			DataMgr.Instance.AddGoldmana (1);
			SetCountText ();
			SetFishesBGColor ();
		} 
		else 
		{
			m_CookingFail.SetActive (true);
			m_MakingWindow.SetActive (false);
		}
	}

	public void CloseMakingWindow()
	{
		m_MakingWindow.SetActive (false);
		m_PreventBG.SetActive (false);
	}

	public void CloseBackButton()
	{
		m_MakingWindow.SetActive (false);
		m_CookingFail.SetActive (false);
		m_CookingSuccess.SetActive (false);
		m_PreventBG.SetActive (false);
	}

	public void CloseFail()
	{
		m_CookingFail.SetActive (false);
		m_PreventBG.SetActive (false);
	}

	/// <summary>
	/// Both text arrays need at least ten entries in this fixed fish order: index 0 is red fish and
	/// index 9 is whale.
	/// </summary>
	void SetCountText()
	{
		//--------------------------------------------------------
		// 정보창

		m_FishCountTxt [0].text = FishCookingTexts.RedFishLabels [Localization.CurrentLanguageIndex] + m_RiverFishing.m_DataFish.RedFishCount.ToString ();
		m_FishCountTxt [1].text = FishCookingTexts.YellowFishLabels [Localization.CurrentLanguageIndex] + m_RiverFishing.m_DataFish.YellowFishCount.ToString ();
		m_FishCountTxt [2].text = FishCookingTexts.MolaLabels [Localization.CurrentLanguageIndex] + m_RiverFishing.m_DataFish.CommonMolaCount.ToString ();
		m_FishCountTxt [3].text = FishCookingTexts.CrabLabels [Localization.CurrentLanguageIndex] + m_RiverFishing.m_DataFish.CrabCount.ToString ();
		m_FishCountTxt [4].text = FishCookingTexts.JellyfishLabels [Localization.CurrentLanguageIndex] + m_RiverFishing.m_DataFish.JellyFishCount.ToString ();
		m_FishCountTxt [5].text = FishCookingTexts.SeahorseLabels [Localization.CurrentLanguageIndex] + m_RiverFishing.m_DataFish.HippocampusCount.ToString ();
		m_FishCountTxt [6].text = FishCookingTexts.OctopusLabels [Localization.CurrentLanguageIndex] + m_RiverFishing.m_DataFish.OctopusCount.ToString ();
		m_FishCountTxt [7].text = FishCookingTexts.MarlinLabels [Localization.CurrentLanguageIndex] + m_RiverFishing.m_DataFish.BluemarlinCount.ToString ();
		m_FishCountTxt [8].text = FishCookingTexts.SharkLabels [Localization.CurrentLanguageIndex] + m_RiverFishing.m_DataFish.SharkCount.ToString ();
		m_FishCountTxt [9].text = FishCookingTexts.WhaleLabels [Localization.CurrentLanguageIndex] + m_RiverFishing.m_DataFish.WhaleCount.ToString ();

		//--------------------------------------------------------
		// 제조창
		m_FishCountTxtofMakingWindow [0].text = ColorText (m_RiverFishing.m_DataFish.RedFishCount.ToString (), m_RiverFishing.m_DataFish.RedFishCount, 30) + " / 30";
		m_FishCountTxtofMakingWindow [1].text = ColorText (m_RiverFishing.m_DataFish.YellowFishCount.ToString (), m_RiverFishing.m_DataFish.YellowFishCount, 15) + " / 15";
		m_FishCountTxtofMakingWindow [2].text = ColorText (m_RiverFishing.m_DataFish.CommonMolaCount.ToString (), m_RiverFishing.m_DataFish.CommonMolaCount, 10) + " / 10";
		m_FishCountTxtofMakingWindow [3].text = ColorText (m_RiverFishing.m_DataFish.CrabCount.ToString (), m_RiverFishing.m_DataFish.CrabCount, 10) + " / 10";
		m_FishCountTxtofMakingWindow [4].text = ColorText (m_RiverFishing.m_DataFish.JellyFishCount.ToString (), m_RiverFishing.m_DataFish.JellyFishCount, 5) + " / 5";
		m_FishCountTxtofMakingWindow [5].text = ColorText (m_RiverFishing.m_DataFish.HippocampusCount.ToString (), m_RiverFishing.m_DataFish.HippocampusCount, 5) + " / 5";
		m_FishCountTxtofMakingWindow [6].text = ColorText (m_RiverFishing.m_DataFish.OctopusCount.ToString (), m_RiverFishing.m_DataFish.OctopusCount, 5) + " / 5";
		m_FishCountTxtofMakingWindow [7].text = ColorText (m_RiverFishing.m_DataFish.BluemarlinCount.ToString (), m_RiverFishing.m_DataFish.BluemarlinCount, 3) + " / 3";
		m_FishCountTxtofMakingWindow [8].text = ColorText (m_RiverFishing.m_DataFish.SharkCount.ToString (), m_RiverFishing.m_DataFish.SharkCount, 3) + " / 3";
		m_FishCountTxtofMakingWindow [9].text = ColorText (m_RiverFishing.m_DataFish.WhaleCount.ToString (), m_RiverFishing.m_DataFish.WhaleCount, 3) + " / 3";

		// The cook count is followed by a unit taken from the gym training texts table, indexed by
		// the same language index.
		m_MadeFoodUntilCurrent_txt.text = FishCookingTexts.CookCountLabel [Localization.CurrentLanguageIndex] + m_RiverFishing.m_DataFish.MadeFoodCount.ToString () + GymTrainingTexts.AttendanceCountUnit [Localization.CurrentLanguageIndex];

		// Korean keeps the label and the amount on one line, and every other language puts the
		// amount on a new line below the label.
		if (Localization.CurrentLanguageIndex == (int)Language.Korean) {
			m_MyGoldMana.text = ManaLabels.GoldenManaPrefixLabels [Localization.CurrentLanguageIndex] + DataMgr.Instance.goldmana.ToString ();
		} else 
		{
			m_MyGoldMana.text = ManaLabels.GoldenManaPrefixLabels [Localization.CurrentLanguageIndex]	+ "\n" + DataMgr.Instance.goldmana.ToString ();
		}
	}

	/// <summary>
	/// Slot i turns pale yellow when GetFishCount(i) is above zero and white otherwise. The counts
	/// come from DataMgr.Instance.m_DataFish, not the RiverFishing reference used for the texts, so
	/// m_FishesBG must follow GetFishCount's index order.
	/// </summary>
	void SetFishesBGColor()
	{
		for (int i = 0; i < m_FishesBG.Length; i++) 
		{
			if (DataMgr.Instance.m_DataFish.GetFishCount (i) > 0) {
				m_FishesBG [i].color = new Color (1f, 1f, 0.65f);
			} else {
				m_FishesBG [i].color = Color.white;
			}
		}
	}

	/// <summary>
	/// Once currentCount reaches reqCount, the text is wrapped in a red rich-text tag. With 5 of 5
	/// it is red, and with 4 of 5 it stays plain. The target Text needs rich text enabled or the
	/// tags show literally.
	/// </summary>
	string ColorText(string text, int currentCount, int reqCount)
	{
		if(currentCount >= reqCount)
		{
			return "<color=red>" + text + "</color>";
		}
		else
		{
			return text;
		}
	}

    /// <summary>
    /// On both reachable network states the leaderboard call is passed to LoginWithAction to run
    /// after login. With no network, a default popup shows the disconnected message with entry 8 of
    /// the town scene's sprite array.
    /// </summary>
    public void ShowKingOfChefsLeaderBoard()
	{
		NetworkReachability networkState = Application.internetReachability;
		switch (networkState)
		{
		case NetworkReachability.ReachableViaLocalAreaNetwork:
		case NetworkReachability.ReachableViaCarrierDataNetwork:
			AccountMgr.Instance.LoginWithAction(new Action(AccountMgr.Instance.Session.CallKingOfChefsLeaderboardWithLogin));
            break;
		case NetworkReachability.NotReachable:
            UIManager.Instance.popup.ShowDefaultPopup
                (UIManager.Instance.sceneTown.spriteArr[8], MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]);
            break;
        }
	}

}
