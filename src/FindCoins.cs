/*
 * Runs a memory mini-game in which 20 of 50 book buttons hide coins, which are shown briefly
 * before the player gets 20 picks to find them. CreateGame resets state through DataInit and wires
 * the start button, which launches the StartGame coroutine to flash the coins and attach click
 * handlers. The handlers share the found and try counters. When the picks run out or every coin is
 * found, GameOver computes a tiered reward, records the best score and shows a popup whose
 * confirmation calls GiveReward.
 */
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class FindCoins : MonoBehaviour
{
    [SerializeField] private Text txt_num;
    [SerializeField] private Text txt_dialog1;
    [SerializeField] private Text txt_dialog2;
    [SerializeField] private Text txt_dialog3;
    [SerializeField] private Text txt_reward;
    
    public Sprite[] spriteArr;
    /// <summary>
    /// Must be at least CoinCount, or the sampling loop in DataInit never finishes.
    /// </summary>
    private int bookCount = 50;
    private Button[] bookButtons;

    private List<int> coinIndices;
    private Button startButton;

    private Text countText;
    private Transform gameRoot;
    
    private ObscuredDouble reward;
    private ObscuredInt foundCount;
    private ObscuredInt tryCount;

    /// <summary>
    /// Serves as both the number of hidden coins and the number of picks allowed.
    /// </summary>
    private const int CoinCount = 20;
    
    private WaitForSeconds revealDelay = new WaitForSeconds(0.3f);

    private void Start()
    {
        LocalizationText();
    }

    private void OnDisable()
    {
        RemoveListener();
    }

    private void LocalizationText()
    {
        txt_num.text = CoinGames.FoundRemainingLabels[Localization.CurrentLanguageIndex];
        txt_dialog1.text = CoinGames.SuperPowerPuzzleIntro[Localization.CurrentLanguageIndex];
        txt_dialog2.text = CoinGames.BehindBookCoinGameName[Localization.CurrentLanguageIndex];
        txt_dialog3.text = CoinGames.CoinMemoryInstructions[Localization.CurrentLanguageIndex];
        txt_reward.text = CoinGames.CoinRewardTiers[Localization.CurrentLanguageIndex];
    }
    public void CreateGame()
    {
        this.gameObject.SetActive(true);
        InputMgr.Instance.blockInput = false;
        InputMgr.Instance.isMiniGame = true;
        // Must run before the start button is used, because DataInit looks up startButton and
        // gameRoot.
        DataInit();
        startButton.gameObject.SetActive(true);
        gameRoot.gameObject.SetActive(false);
        startButton.onClick.AddListener(() =>
        {
            gameRoot.gameObject.SetActive(true);
            startButton.gameObject.SetActive(false);
            StartCoroutine(StartGame());
        });
        SetText();
    }

    IEnumerator StartGame()
    {
        // The coin books show the sprite at index 6 so the player can memorize them.
        for (int i = 0; i < CoinCount; i++)
        {
            bookButtons[coinIndices[i]].GetComponent<Image>().sprite = spriteArr[6];
        }
        yield return revealDelay;
        // After the delay, every book gets a random cover from indices 0 to 4, since the int
        // Random.Range excludes its upper bound, which hides the coins again.
        for (int i = 0; i < bookCount; i++)
        {
            bookButtons[i].GetComponent<Image>().sprite = spriteArr[Random.Range(0, 5)];
        }

        // Handlers are added only now, so clicks during the reveal do nothing; index copies i so
        // each closure keeps its own book.
        for (int i = 0; i < bookCount; i++)
        {
            int index = i;
            bookButtons[index].onClick.AddListener(() =>
            {
                // A book already showing sprite 6 or 7 has been picked, so a repeat click costs no
                // try.
                if (bookButtons[index].GetComponent<Image>().sprite == spriteArr[7] ||
                    bookButtons[index].GetComponent<Image>().sprite == spriteArr[6])
                {
                    return;
                }

                if (coinIndices.Contains(index))
                {
                    SoundMgr.Instance.PlayEffect(AchievementKind.miniGame_buttonPress);
                    bookButtons[index].GetComponent<Image>().sprite = spriteArr[6];
                    foundCount++;
                    SetText();
                }
                else
                {
                    bookButtons[index].GetComponent<Image>().sprite = spriteArr[7];
                }

                tryCount++;
                SetText();

                if (tryCount >= CoinCount || foundCount == CoinCount)
                {
                    GameOver();
                    StopAllCoroutines();
                    StopCoroutine(StartGame());
                }
            });
        }
    }
    private void RemoveListener()
    {
        startButton.onClick.RemoveAllListeners();
        for (int i = 0; i < bookCount; i++)
        {
            bookButtons[i].onClick.RemoveAllListeners();
        }
    }
    private void GameOver()
    {
        // Listeners are removed first so no further picks change the counters while the popup is
        // open.
        RemoveListener();
        InputMgr.Instance.isMiniGame = false;
        InputMgr.Instance.blockInput = true;
        // RewardCheck runs before the best score is updated, so a new best doubles the tier: 12
        // coins gives 30 times GetTotalCashPerTab, or 60 times if 12 beats the stored best.
        RewardCheck();
        if (foundCount > DataMgr.Instance.town.Belt.FindCoinBestScore)
        {
            DataMgr.Instance.town.Belt.FindCoinBestScore = foundCount;
            reward *= 2;
        }
        UIManager.Instance.popup.ShowTextPopup(CoinGames.FoundCoinCountLabels[Localization.CurrentLanguageIndex] +
                                       foundCount + CoinGames.PreviousBestLabels[Localization.CurrentLanguageIndex]+
                                       DataMgr.Instance.town.Belt.FindCoinBestScore + "\n" +
                                       NumberTextFormatter.SetUnitForCash(reward) + CoinGames.RewardObtainedTexts[Localization.CurrentLanguageIndex]);
        // GiveReward unsubscribes itself, so one confirmation adds the cash once.
        Popup.TouchYes += GiveReward;


    }
        
    public void GiveReward()
    {
        Popup.TouchYes -= GiveReward;
        DataMgr.Instance.AddCash(reward);
        this.gameObject.SetActive(false);
    }

    private void RewardCheck()
    {
        // Tiers are checked from the highest down and the first match wins; fewer than 3 coins
        // gives a flat 10000.
        if (foundCount >= CoinCount)
        {
            reward = DataMgr.Instance.GetTotalCashPerTab() * 100;
        }
        else if (foundCount >= 15)
        {
            reward = DataMgr.Instance.GetTotalCashPerTab() * 50;
        }
        else if (foundCount >= 10)
        {
            reward = DataMgr.Instance.GetTotalCashPerTab() * 30;
        }
        else if (foundCount >= 5)
        {
            reward = DataMgr.Instance.GetTotalCashPerTab() * 20;
        }
        else if (foundCount >= 3)
        {
            reward = DataMgr.Instance.GetTotalCashPerTab() * 10;
        }
        else
        {
            reward = 10000;
        }
    }

	private void DataInit()
	{
		reward = 0;
		foundCount = 0;
		tryCount = 0;
		// The children "game", "btn_start", "txt_count", "bookParent" and "book (i)" must exist,
		// or Find returns null and the next call throws.
		gameRoot = this.transform.Find("game");
		startButton = transform.Find("btn_start").GetComponent<Button>();
		countText = gameRoot.Find("txt_count").GetComponent<Text>();
		coinIndices = new List<int>();
		bookButtons = new Button[bookCount];
		for (int i = 0; i < bookCount; i++)
		{
			bookButtons[i] = transform.Find("game").Find("bookParent")
				.Find("book (" + i + ")").GetComponent<Button>();
			bookButtons[i].GetComponent<Image>().sprite = spriteArr[Random.Range(0, 5)];
		}

		// Draws are repeated until there are 20 distinct indices, and a repeated draw is redrawn
		// so no book holds two coins.
		while (coinIndices.Count != CoinCount)
		{
			int num = Random.Range(0, bookCount);
			while (coinIndices.Contains(num))
			{
				num = Random.Range(0, bookCount);
			}

			coinIndices.Add(num);
		}
	}
    
	private void SetText()
	{
		// Shows coins found over picks left, so 3 found after 5 picks reads "3 / 15".
		countText.text = foundCount + " / " + (CoinCount - tryCount);
	}
}
