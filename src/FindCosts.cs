/*
 * A timed minigame in which the player presses thirty buttons, labelled with a shuffled order of 1
 * to 30, in ascending order. CreateGame rebuilds the board through DataInit and shows a start
 * button; pressing it shows the board and starts two coroutines, one that wires the button clicks
 * and one that counts seconds. The shared fields count (the next number to press) and currentCount
 * (the seconds elapsed) link the click handlers, the timer and the reward. Once the player presses
 * the last number, GameOver sets the reward, shows a result popup and waits for Popup.TouchYes to
 * call GiveReward, which pays out and hides the game.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Events;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

public class FindCosts : MonoBehaviour
{
	private Button[] buttons;
	private List<int> num;
	private Button start;
	private Text txt_count;
	private Text txt_timer;
	private Transform game;
	private ObscuredDouble cash;
	private ObscuredInt count;
	private int currentCount;

	[SerializeField]
	private Text txt_dialog1;
	[SerializeField]
	private Text txt_dialog2;
	[SerializeField]
	private Text txt_dialog3;
	[SerializeField]
	private Text txt_reward;
	[SerializeField]
	private Text txt_Countinfo;
	[SerializeField]
	private Text txt_timerstr;

	void Start()
	{
		LocalizationText();
	}

	void LocalizationText()
	{
		txt_dialog1.text = CoinGames.BestPowerPuzzleIntro[Localization.CurrentLanguageIndex];
		txt_dialog2.text = CoinGames.SameAmountGameTitle[Localization.CurrentLanguageIndex];
		txt_dialog3.text = CoinGames.SameAmountInstructions[Localization.CurrentLanguageIndex];
		txt_reward.text = CoinGames.SameAmountRewardTiers[Localization.CurrentLanguageIndex];
		txt_Countinfo.text = CoinGames.SameAmountHint[Localization.CurrentLanguageIndex];
		txt_timerstr.text = CoinGames.TimeLabels[Localization.CurrentLanguageIndex];
	}

	private WaitForSeconds WaitSec = new WaitForSeconds(1.0f);
	/// <summary>
	/// Sets both the label range 1..ButtonSize and how many children named "button (i)" are looked
	/// up, so it must match the children under buttonParent.
	/// </summary>
	private int ButtonSize = 30;

	void OnDisable()
	{
		RemoveListener();
	}

	void DataInit()
    {
		count = 1;
		cash = 0;
		currentCount = 0;

		buttons = new Button[ButtonSize];
		num = new List<int>();
		game = transform.Find("game");
		start = transform.Find("btn_start").GetComponent<Button>();
		txt_count = game.Find("txt_count").GetComponent<Text>();
		txt_timer = game.Find("txt_timer").GetComponent<Text>();

		// Redraws until it finds an unused value, so num ends as a permutation of 1..ButtonSize.
		while (num.Count != ButtonSize)
		{
			int rd = UnityEngine.Random.Range(1, ButtonSize+1);	// 랜덤을 돌림
			while (num.Contains(rd))	// num의 리스트에 rd 값이 있는가?
			{
				rd = UnityEngine.Random.Range(1, ButtonSize+1);
			}
			num.Add(rd);	// num에 저장되지 않은 값이면 저장
		}

		for (int i = 0; i < ButtonSize; i++)
		{
			buttons[i] = game.Find("buttonParent").Find("button ("+i+")").GetComponent<Button>();

			// Button i shows num[i], and the click check compares the same num[k], so the label
			// and its value stay paired.
			buttons[i].transform.Find("Text").GetComponent<Text>().text = "" + num[i] + CoinGames.BillionUnitLabels[Localization.CurrentLanguageIndex];
		}
	}

	public void CreateGame()
    {
		gameObject.SetActive(true);
		InputMgr.Instance.blockInput = false;
		InputMgr.Instance.isMiniGame = true;

		DataInit();
		start.gameObject.SetActive(true);
		game.gameObject.SetActive(false);
		// The listener is added on every CreateGame, and RemoveListener clears it after each game
		// so clicks do not stack.
		start.onClick.AddListener(startgame);   //시작시 타이머 출력
		txt_timer.text = ChangeTimerUnit(currentCount);
		SetText();
	}

	void RemoveListener()
    {
		start.onClick.RemoveAllListeners();

		for (int i = 0; i < ButtonSize; i++)
		{
			buttons[i].onClick.RemoveAllListeners();
		}
	}

	void SetText()
	{
		txt_count.text = "" + count + CoinGames.BillionUnitLabels[Localization.CurrentLanguageIndex];
	}

	void GameOver()
	{
		RemoveListener();
		InputMgr.Instance.isMiniGame = false;
		InputMgr.Instance.blockInput = true;
		RewardCheck();
		
		// A stored best time of 0 means no record yet; an equal time does not count as a new
		// record.
		if (currentCount < (int)DataMgr.Instance.town.Belt.FindCostBestTime || (int)DataMgr.Instance.town.Belt.FindCostBestTime == 0)
		{
			DataMgr.Instance.town.Belt.FindCostBestTime = currentCount;
			// Doubles the tier amount chosen by RewardCheck.
			cash = cash * 2;
			UIManager.Instance.popup.ShowTextPopup(CoinGames.ClearTimeLabels[Localization.CurrentLanguageIndex] +ChangeTimerUnit(currentCount)+ CoinGames.NewRecordAchievedTexts[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash( (double)cash ) + "</color></size>");
		}
        else
        {
			UIManager.Instance.popup.ShowTextPopup(CoinGames.ClearTimeLabels[Localization.CurrentLanguageIndex] + ChangeTimerUnit(currentCount) + CoinGames.PreviousBestRecordTexts[Localization.CurrentLanguageIndex] + ChangeTimerUnit((int)DataMgr.Instance.town.Belt.FindCostBestTime) + CoinGames.RewardAmountLabels[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash((double)cash) + "</color></size>");
		}
		
		// GiveReward unsubscribes itself, so a game pays out once.
		Popup.TouchYes += GiveReward;
	}
	
	void RewardCheck()
	{
		// Example: 75 seconds falls in the second tier, giving 100 times the cash per tap, or 200
		// times on a new record.
		if(currentCount <= 60)  //1부터 60
		{
			cash = DataMgr.Instance.GetTotalCashPerTab() * 150;
		}
		else if(currentCount <= 120)    //1분부터 2분
		{
			cash = DataMgr.Instance.GetTotalCashPerTab() * 100;
		}
		else if(currentCount <= 180)
		{
			cash = DataMgr.Instance.GetTotalCashPerTab() * 70;
		}
		else if(currentCount <= 240)
		{
			cash = DataMgr.Instance.GetTotalCashPerTab() * 50;
		}
        else
        {
			cash = DataMgr.Instance.GetTotalCashPerTab() * 30;
		}
	}

	IEnumerator Timer()
	{
		// The loop ends when count passes ButtonSize, and StopAllCoroutines in the click handler
		// also stops it.
		while ((int)count <= ButtonSize)
		{
			currentCount++;
			txt_timer.text = ChangeTimerUnit(currentCount);
			yield return WaitSec;
		}

	}

	void startgame()
	{
		game.gameObject.SetActive(true);
		start.gameObject.SetActive(false);

		StartCoroutine(StartGame());
		StartCoroutine(Timer());
	}
	IEnumerator StartGame()
	{
		yield return null;
		for (int i = 0; i < ButtonSize; i++)
		{
			// The copy gives each closure its own index instead of the shared loop variable.
			int k = i;
			buttons[k].onClick.AddListener(delegate
			{
				// A wrong press changes nothing and carries no penalty.
				if (num[k] == (int)count)
				{
					SoundMgr.Instance.PlayEffect(AchievementKind.miniGame_buttonPress);
					count++;
					SetText();
				}
				// This is checked after the increment, so the press on ButtonSize ends the game.
				if ((int)count > ButtonSize)
				{
					GameOver();
					StopAllCoroutines();
				}
			});
		}
	}

	string ChangeTimerUnit(int second)
	{
		// For example, 125 seconds becomes "02:05".
		int minute = second / 60;
		int sec = second % 60;
		return string.Format("{0:D2}:{1:D2}", minute, sec);
	}

	public void GiveReward()
	{
		Popup.TouchYes -= GiveReward;
		DataMgr.Instance.AddCash((double)cash);
		gameObject.SetActive(false);
	}
}
