/*
 * Runs one side of a two-player timed match over Google Play real-time multiplayer, with the local
 * player and the opponent each shown by a MultiBeggar and gold texts. GameStart must be called
 * first: it subscribes to touch and network events, copies both players' business data, resets the
 * timer and result, and starts a three-step ready countdown. ShowResult later shows the win, draw
 * or loss panel and updates cash and point totals. Pausing the app counts as the local player
 * giving up, and a peer disconnect counts as the opponent giving up unless the local player
 * already did. Leaving the room and disabling the component both end in LeaveMulti.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public partial class MultiTestLogic : MonoBehaviour
{
	/// <summary>
	/// Match length in seconds; GameStart resets it to 30 for every new match.
	/// </summary>
	private int RemainingTime = 30;

	/// <summary>
	/// Cached so each one-second wait reuses a single object instead of allocating a new one.
	/// </summary>
	private readonly WaitForSeconds oneSecondWait = new WaitForSeconds(1f);

	public Text txt_time;

	public Text txt_myGold;

	public Text txt_enemyGold;

	public Text txt_myStat;

	public Text txt_enemyStat;

	public Text txt_myID;

	public Text txt_enemyID;

	public Button btn_stat;

	public Button btn_message;

	public GameObject statView;

	public GameObject msgView;

	[SerializeField]
	public Button[] messageArr;

	public Transform result;

	public Text txt_result;

	public Text txt_item;

	public Image image_result;

	public Image image_ready;

	public Text txt_count;

	public Sprite[] spriteArr;

	public MultiBeggar myBeggar;

	public MultiBeggar enemyBeggar;

	public MatchResult battleResult = MatchResult.NONE;

	private BusinessData MyPlayer;

	private BusinessData EnemyPlayer;

	private MatchEndReason MatchStatus = MatchEndReason.NONE;

	private Color HiddenEnemyColor = new Color(0f, 0f, 0f);

	private Color RevealedEnemyColor = new Color(1f, 1f, 1f);

	/// <summary>
	/// Four rows of eight strings, with the same eight chat messages written in a different
	/// language in each row.
	/// </summary>
	private string[,] MessageTexts = new string[,]
	{
		{ "대단하시네요!", "제가 졌습니다.", "좋은 승부였습니다", "한번만 봐주세요..", "제발...", "안돼!!!", "ㅋㅋㅋㅋㅋ", "ㅠ ㅠ" },
		{ "凄まじいですね！", "私の負けです。", "いい勝負でした。", "許してください…", "どうか...", "だめ!!!", "wwwww", "(T_T)" },
		{ "好厉害！", "我输了。", "很好的胜负", "绕我一次..", "求你了...", "不行！！！", "咯咯咯咯", "呜呜" },
		{ "You are incredible!", "I lost.", "It was a good game.", "Give me one more chance.", "For god's sake...", "No!!!", "LOL", ":(" }
	};

	/// <summary>
	/// Ready-countdown value, which GameStart sets to 3 and shows in txt_count.
	/// </summary>
	private int PhaseCounter;

	private Coroutine matchTimer;

	private bool isReady;

	public Text txt_sendMessage;

	public Text txt_recieveMessage;

	public Animator sendAnim;

	public Animator recieveAnim;

	public GameObject sendMsg;

	public GameObject recieveMsg;

	public void GameStart(BusinessData myData, BusinessData enemyData)
	{
		InputMgr.Instance.blockInput = false;
		// OnTouch is removed before it is added, so calling GameStart again does not register it
		// twice.
		InputMgr.MultiGameTouch -= new InputMgr.MultiGameTouchHandler(OnTouch);
		InputMgr.MultiGameTouch += new InputMgr.MultiGameTouchHandler(OnTouch);
		GooglePlayRTM.ActionDataRecieved += new Action<GP_RTM_Network_Package>(RecieveData);
		GooglePlayRTM.ActionLeftRoom += new Action<GP_RTM_Result>(LeaveRoom);
		GooglePlayRTM.ActionPeersDisconnected += new Action<string[]>(OnPeersDisconnected);
		InputMgr.Instance.isMultiGame = true;
		SoundMgr.Instance.PlayBg(ScreenId.martialTest);
		result.gameObject.SetActive(false);
		RemainingTime = 30;
		battleResult = MatchResult.NONE;
		MatchStatus = MatchEndReason.NONE;
		MyPlayer = SetPlayer(myData.Name, myData.Level, myData.Multiplier, myData.Bonus, myData.Income, myData.Count, myData.Cost, myData.Duration, myData.Tier);
		EnemyPlayer = SetPlayer(enemyData.Name, enemyData.Level, enemyData.Multiplier, enemyData.Bonus, enemyData.Income, enemyData.Count, enemyData.Cost, enemyData.Duration, enemyData.Tier);
		myBeggar.Init();
		enemyBeggar.Init();
		myBeggar.SetAnim(MyPlayer.Count);
		// The enemy's animation starts from zero, while the local beggar starts from
		// MyPlayer.Count.
		enemyBeggar.SetAnim(0);
		SetTextForCash();
		PhaseCounter = 3;
		txt_count.text = string.Empty + PhaseCounter;
		image_ready.gameObject.SetActive(true);
		// The coroutine runs on UIManager rather than on this component, so disabling this object
		// does not stop the countdown.
		UIManager.Instance.StartCoroutine(GameReadyCount());
		// The flag is set before MultiSave so that the saved data already includes it.
		DataMgr.Instance.main.EnforcementQuit = true;
		DataMgr.Instance.main.MultiSave();
		ButtonInit();
	}

	public void ShowResult(MatchResult matchResult)
	{
		// Shows the top bar of the multiplayer menu again once the match is over.
		UIManager.Instance.sceneMain.menuArr[9].transform.GetChild(0).GetComponent<SceneMain_MultiGame>().topBar.gameObject.SetActive(true);
		result.gameObject.SetActive(true);
		switch (matchResult)
		{
		case MatchResult.WIN:
			image_result.sprite = spriteArr[0];
			txt_result.text = "YOU WIN!";
			// The winner receives both players' income. For example, if MyPlayer.Income is 100 and
			// EnemyPlayer.Income is 40, the text lists 100, 40 and a total of 140, and AddCash
			// adds 140.
			txt_item.text = VersusTexts.GameRewardHeaders[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(MyPlayer.Income) + VersusTexts.OpponentEarnedLabels[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(EnemyPlayer.Income) + VersusTexts.TotalEarnedLabels[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(MyPlayer.Income + EnemyPlayer.Income) + VersusTexts.VictoryPointMessages[Localization.CurrentLanguageIndex];
			DataMgr.Instance.AddCash(MyPlayer.Income + EnemyPlayer.Income);
			DataMgr.Instance.main.WinPoint++;
			break;
		case MatchResult.DRAW:
			image_result.sprite = spriteArr[1];
			txt_result.text = "DRAW";
			txt_item.text = VersusTexts.TieResultMessages[Localization.CurrentLanguageIndex];
			DataMgr.Instance.main.DrawPoint++;
			break;
		case MatchResult.LOSE:
			image_result.sprite = spriteArr[2];
			txt_result.text = "YOU LOSE!";
			txt_item.text = VersusTexts.LoseResultMessages[Localization.CurrentLanguageIndex];
			DataMgr.Instance.main.LosePoint++;
			break;
		}
	}

	private void OnApplicationPause(bool pause)
	{
		if (pause)
		{
			// Sending the app to the background counts as a forfeit. The "GameEnd" text goes out
			// as UTF-8 bytes in a reliable package to every peer.
			MatchStatus = MatchEndReason.MY_GIVE_UP;
			SendData("GameEnd");
			string endMessage = "GameEnd";
			byte[] data = new UTF8Encoding().GetBytes(endMessage);
			GooglePlayRTM.Instance.SendDataToAll(data, GP_RTM_PackageType.RELIABLE);
		}
	}

	public void LeaveRoom(GP_RTM_Result result)
	{
		LeaveMulti();
	}

	private void OnDisable()
	{
		LeaveMulti();
	}

	public void OnPeersDisconnected(string[] IDs)
	{
		// A give-up the local player has already recorded is kept, so a disconnect that follows it
		// does not turn the outcome into an enemy give-up.
		if (MatchStatus != MatchEndReason.MY_GIVE_UP)
		{
			MatchStatus = MatchEndReason.ENEMY_GIVE_UP;
		}
	}
}
