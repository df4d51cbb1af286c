/*
 * Runs a timed coin-catching minigame. CreateGame resets the panel and a fixed pool of coin
 * objects. The first touch afterwards starts a coroutine that, each frame, pulls the character
 * toward the latest touch, moves the falling coins and scores any coin it touches, while a
 * repeating invoke drops coins from the pool. When time runs out, GameOver compares the score with
 * the stored league best and shows a popup, and the popup's confirmation pays the cash reward,
 * doubled on a new record. CreateGame must run before any touch, because it looks up the child
 * objects every other method uses.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using CodeStage.AntiCheat.ObscuredTypes;

public class LeagueOverwatchLegend : MonoBehaviour
{
    /// <summary>
    /// Fall speed in units per second; at 60 fps a coin drops about 21.7 units per frame, so it
    /// crosses from y 300 to below -600 in roughly 0.7 seconds.
    /// </summary>
    float coinSpeed = 1300f;
    private ObscuredInt score;
    /// <summary>
    /// A round lasts gameTime seconds; a spawn is attempted every spawnInterval seconds, which is
    /// up to 20 per second, limited by free coins in the pool.
    /// </summary>
    private float playTime, gameTime = 10f, spawnInterval = 0.05f;
    /// <summary>
    /// canStart stays false after a round until CreateGame resets it, so later touches only steer.
    /// </summary>
    private bool isNewRecord, canStart = true;
    private Vector2 touchPosition, coinPosition;
    private Transform character, coinPool;
    private Transform[] coins;
    private Button startButton, exitButton;
    private Text scoreText, bestScoreText, timeText, gameOverText;
    [SerializeField] Text txt_gameExit;
    [SerializeField] Text txt_gameStart;
    [SerializeField] Text txt_title;
    [SerializeField] Text txt_intro;
    [SerializeField] Text txt_info;

    private void Start()
    {
        LocalizationText();
    }

    private void LocalizationText()
    {
        txt_gameExit.text = CoinGames.GameOverLabels[Localization.CurrentLanguageIndex];
        txt_gameStart.text = CoinGames.GameStartLabels[Localization.CurrentLanguageIndex];
        txt_title.text = CoinGames.LeagueTitleLong[Localization.CurrentLanguageIndex];
        txt_intro.text = CoinGames.TwentyFirstCenturyIntro[Localization.CurrentLanguageIndex];
        txt_info.text = CoinGames.CoinRewardDescriptions[Localization.CurrentLanguageIndex];
    }

    public void CreateGame()
    {
        gameObject.SetActive(true);
        InputMgr.Instance.isMiniGame = true;
        InputMgr.Instance.blockInput = false;

        startButton = transform.Find("btn_gameStart").GetComponent<Button>();
        exitButton = transform.Find("btn_gameExit").GetComponent<Button>();
        character = transform.Find("character");
        coinPool = transform.Find("coinPool");

        // The pool size is fixed by the number of children under coinPool; no coins are created at
        // runtime.
        coins = new Transform[coinPool.childCount];
        for (int a = 0; a < coinPool.childCount; a++)
        {
            coins[a] = coinPool.GetChild(a);
            coins[a].gameObject.SetActive(false);
        }

        bestScoreText = transform.Find("txt_bestScore").GetComponent<Text>();
        scoreText = transform.Find("txt_score").GetComponent<Text>();
        timeText = transform.Find("txt_gameTime").GetComponent<Text>();
        gameOverText = transform.Find("txt_gameOver").GetComponent<Text>();

        // Hiding the panel also fires OnDisable, which unsubscribes the touch handler.
        exitButton.onClick.AddListener(() => gameObject.SetActive(false));

        startButton.gameObject.SetActive(true);
        exitButton.gameObject.SetActive(false);
        character.gameObject.SetActive(false);
        bestScoreText.gameObject.SetActive(true);
        scoreText.gameObject.SetActive(false);
        timeText.gameObject.SetActive(false);
        gameOverText.gameObject.SetActive(false);

        isNewRecord = false;
        canStart = true;
        playTime = 0f;
        score = 0;

        SetText();
    }

    public void OnTouch(Vector2 touch)
    {
        // StartCoroutine runs StartGame up to its first yield before returning, so canStart is
        // already false when this method ends and a second touch cannot start another round.
        if (canStart)
        {
            startButton.gameObject.SetActive(false);
            StartCoroutine(StartGame());
        }

        touchPosition = touch;
    }

    IEnumerator StartGame()
    {
        character.gameObject.SetActive(true);
        bestScoreText.gameObject.SetActive(true);
        scoreText.gameObject.SetActive(true);
        timeText.gameObject.SetActive(true);

        // The character restarts at the world origin each round.
        character.position = Vector2.zero;
        // The repeating call is bound by method name, so renaming spawnCoin silently stops
        // spawning.
        InvokeRepeating("spawnCoin", spawnInterval, spawnInterval);

        canStart = false;

        while (playTime <= gameTime)
        {
            SetText();

            // Lerp from the touch toward the character with t 0.05 puts the character 95% of the
            // way to the touch each frame: at x 0 with a touch at x 100 it moves to 95.
            character.position = Vector2.Lerp(touchPosition, character.position, 0.05f);

            moveCoin();
            checkCoin();

            playTime += Time.deltaTime;

            yield return null;
        }

        // Stops spawning; coins still active are left where they stopped.
        CancelInvoke();
        
        GameOver();
    }

    /// <summary>
    /// The best score is read fresh from DataMgr, so calling this after GameOver shows an updated
    /// record.
    /// </summary>
    private void SetText()
    {
        bestScoreText.text = RunningTrainingTexts.BestRecordLabel[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.Belt.LeagueBestScore.ToString() + UnitSuffixes.SpacedUnitCounterSuffixes[Localization.CurrentLanguageIndex];
        scoreText.text = score.ToString() + UnitSuffixes.SpacedUnitCounterSuffixes[Localization.CurrentLanguageIndex];
        // Remaining time with one decimal: playTime 3.27 gives "6.7".
        timeText.text = (gameTime - playTime).ToString("F1") + UnitLabels.SecondLabels[Localization.CurrentLanguageIndex];
    }

    public void GameOver()
    {
        exitButton.gameObject.SetActive(true);
        gameOverText.gameObject.SetActive(true);
        InputMgr.Instance.isMiniGame = false;
        InputMgr.Instance.blockInput = true;

        if ((int)score > (int)DataMgr.Instance.town.Belt.LeagueBestScore)
        {
            // The record is stored before the popup text is built, so on a new record both figures
            // in the popup show the same score.
            DataMgr.Instance.town.Belt.LeagueBestScore = score;
            isNewRecord = true;
            // The new-record popup lists both the base reward and the doubled amount that
            // GiveReward will pay.
            UIManager.Instance.popup.ShowTextPopup(string.Concat(new object[]
            {
                CoinGames.CoinsObtainedPrefix[Localization.CurrentLanguageIndex],
                score,
                CoinGames.BestRecordSuffix[Localization.CurrentLanguageIndex],
                DataMgr.Instance.town.Belt.LeagueBestScore,
                CoinGames.RewardSuffix[Localization.CurrentLanguageIndex],
                NumberTextFormatter.SetUnitForCash((int)score * DataMgr.Instance.GetTotalCashPerTab()),
                CoinGames.RenewalBonusTexts[Localization.CurrentLanguageIndex],
                NumberTextFormatter.SetUnitForCash((int)score * 2d * DataMgr.Instance.GetTotalCashPerTab()),
                CoinGames.ObtainedLabels[Localization.CurrentLanguageIndex]
            }));
        }
        else
        {
            UIManager.Instance.popup.ShowTextPopup(string.Concat(new object[]
            {
                CoinGames.CoinsObtainedPrefix[Localization.CurrentLanguageIndex],
                score,
                CoinGames.BestRecordSuffix[Localization.CurrentLanguageIndex],
                DataMgr.Instance.town.Belt.LeagueBestScore,
                CoinGames.RewardLabels[Localization.CurrentLanguageIndex],
                NumberTextFormatter.SetUnitForCash((int)score * DataMgr.Instance.GetTotalCashPerTab()),
                " </size></color>"
            }));
        }

        SetText();
        // GiveReward is attached to the popup's static confirmation event and detaches itself when
        // called, so the reward is paid once per game over.
        Popup.TouchYes += new Popup.TouchYesHandler(GiveReward);
    }

    public void GiveReward()
    {
        // Removal with a fresh delegate works because delegates compare equal by target and
        // method.
        Popup.TouchYes -= new Popup.TouchYesHandler(GiveReward);

        if (isNewRecord)
        {
            // Score 12 with 50 cash per tab pays 1200 on a new record and 600 otherwise.
            DataMgr.Instance.AddCash((int)score * 2d * DataMgr.Instance.GetTotalCashPerTab());
        }
        else
        {
            DataMgr.Instance.AddCash((int)score * DataMgr.Instance.GetTotalCashPerTab());
        }
    }

    private void OnEnable()
    {
        // Touches reach this object only while it is enabled.
        InputMgr.MiniGameTouch += new InputMgr.MiniGameTouchHandler(OnTouch);
    }

    private void OnDisable()
    {
        InputMgr.MiniGameTouch -= new InputMgr.MiniGameTouchHandler(OnTouch);
    }

    /// <summary>
    /// Reuses the first inactive coin; when every coin is active the call does nothing.
    /// </summary>
    void spawnCoin()
    {
        for (int a = 0; a < coins.Length; a++)
        {
            if (coins[a].gameObject.activeSelf == false)
            {
                // Coins appear at a random x between -300 and 300 along the top line y 300.
                coinPosition.x = UnityEngine.Random.Range(-300f, 300f);
                coinPosition.y = 300f;
                coins[a].position = coinPosition;
                coins[a].gameObject.SetActive(true);

                break;
            }
        }
    }

    void moveCoin()
    {
        for (int a = 0; a < coins.Length; a++)
        {
            if (coins[a].gameObject.activeSelf)
            {
                coinPosition.x = coins[a].position.x;
                // Scaling by deltaTime keeps the fall speed the same at any frame rate.
                coinPosition.y = coins[a].position.y - coinSpeed * Time.deltaTime;
                coins[a].position = coinPosition;
            }
        }
    }
    void checkCoin()
    {
        for (int a = 0; a < coins.Length; a++)
        {
            if (coins[a].gameObject.activeSelf)
            {
                // Coins that fall below -600 are returned to the pool without scoring.
                if (coins[a].position.y < -600f)
                {
                    coins[a].gameObject.SetActive(false);
                }
                else
                {
                    // A coin within 60 units of the character counts as caught and is returned to
                    // the pool.
                    if (Vector2.Distance(coins[a].position, character.position) < 60f)
                    {
                        SoundMgr.Instance.PlayEffect(AchievementKind.cash);
                        score += 1;
                        coins[a].gameObject.SetActive(false);
                    }
                }
            }
        }
    }
}
