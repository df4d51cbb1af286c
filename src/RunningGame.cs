/*
 * Runs a voice-controlled runner in which microphone loudness makes the character jump over
 * hurdles that scroll in from the right, and the distance run is paid out as cash. Init finds the
 * child objects and pools the hurdles, and CreateGame resets a round. The start button launches
 * the spawn coroutine and clears gameState, which lets FixedUpdate move hurdles, add score and
 * test for hits. On a hit, GameOver stops the mic and coroutines, shows the reward popup and hooks
 * GiveReward to the popup's confirm event, which pays once and saves. disableHurdleList holds
 * every pooled hurdle, and activeHurdleList holds those in play in spawn order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class RunningGame : MonoBehaviour
{
    float gameSpeed = 350f;
    ObscuredFloat score;
    double vol;
    /// <summary>
    /// gameState true means no round is running, either before start or after game over; false
    /// means play is in progress.
    /// </summary>
    bool isJump, isBonus, gameState = true;
    Animator anim;
    Transform characterTr;
    Button btnGameStart, btnGameExit, btnGameReStart;
    Text txtScore, txtBestScore, txtNewScore;
    RawImage bg;
    Rigidbody2D rigid;
    Transform hurdlePoolTr;
    List<Transform> activeHurdleList = new List<Transform>();
    List<Transform> disableHurdleList = new List<Transform>();
    WaitForSeconds createDelay = new WaitForSeconds(0.5f);

    /// <summary>
    /// Counts hurdles in play: it rises on each spawn and falls whenever a hurdle leaves
    /// activeHurdleList, so it tracks that list's count.
    /// </summary>
    int hurdleCnt = 0;
    /// <summary>
    /// Scratch vector reused for each spawn position.
    /// </summary>
    Vector2 tmp;

    [SerializeField] Text txt_Info;
    [SerializeField] Text txt_btnGameStartTitle;
    [SerializeField] Text txt_btnGameStartInfo;
    [SerializeField] Text txt_btnGameStartReward;
    [SerializeField] Text txt_btnGameStart;
    [SerializeField] Text txt_btnGameReStart;
    [SerializeField] Text txt_btnGameExit;

    void Start()
    {
        // SceneTown_Park.Init has run Init already.
        CreateGame();
        LocalizationText();
    }

    public void Init()
    {
        btnGameStart = transform.Find("btn_gameStart").GetComponent<Button>();
        btnGameReStart = transform.Find("btn_gameRestart").GetComponent<Button>();
        btnGameExit = transform.Find("btn_gameExit").GetComponent<Button>();
        characterTr = transform.Find("image_character");
        anim = characterTr.GetComponent<Animator>();
        bg = transform.Find("bg").GetComponent<RawImage>();
        rigid = characterTr.GetComponent<Rigidbody2D>();
        txtBestScore = transform.Find("txt_bestScore").GetComponent<Text>();
        txtScore = transform.Find("txt_score").GetComponent<Text>();
        txtNewScore = transform.Find("txt_newBest").GetComponent<Text>();
        hurdlePoolTr = transform.Find("hurdlePool");
        // Every child of hurdlePool becomes a pooled hurdle, hidden at first. The list never
        // shrinks; a hurdle's active flag marks whether it is free.
        for (int i = 0; i < hurdlePoolTr.childCount; i++)
        {
            disableHurdleList.Add(hurdlePoolTr.GetChild(i));
            disableHurdleList[i].gameObject.SetActive(false);
        }
        btnGameStart.onClick.AddListener(OnClickGameStart);
        btnGameReStart.onClick.AddListener(OnClickGameRestart);
        btnGameExit.onClick.AddListener(() => { ExitGame(); });
        hurdleCnt = 0;
    }

    void LocalizationText()
    {
        txt_Info.text = RunningTrainingTexts.VoiceObstacleHintText[Localization.CurrentLanguageIndex];
        txt_btnGameStartTitle.text = RunningTrainingTexts.RunNicelyButton[Localization.CurrentLanguageIndex];
        txt_btnGameStartInfo.text = RunningTrainingTexts.VoiceJumpGuideText[Localization.CurrentLanguageIndex];
        txt_btnGameStartReward.text = RunningTrainingTexts.RewardFormulaText[Localization.CurrentLanguageIndex];
        txt_btnGameStart.text = RunningTrainingTexts.RunningTitle[Localization.CurrentLanguageIndex];
        txt_btnGameReStart.text = RunningTrainingTexts.RunAgainButton[Localization.CurrentLanguageIndex];
        txt_btnGameExit.text = RunningTrainingTexts.BackButton[Localization.CurrentLanguageIndex];
        txtNewScore.text = RunningTrainingTexts.BestRecordTitle[Localization.CurrentLanguageIndex];
    }

    public void CreateGame()
    {
        gameObject.SetActive(true);
        btnGameStart.gameObject.SetActive(true);
        btnGameReStart.gameObject.SetActive(false);
        btnGameExit.gameObject.SetActive(false);
        txtNewScore.gameObject.SetActive(false);
        SoundMgr.Instance.PauseBG();
        anim.Play("Run");
        InputMgr.Instance.isMiniGame = true;
        gameState = true;
        gameSpeed = 350f;
        score = 0f;
        // Hides the previous round's hurdles, which returns them to the pool, because
        // disableHurdleList still holds them.
        for (int i = 0; i < activeHurdleList.Count; i++)
        {
            activeHurdleList[i].gameObject.SetActive(false);
        }
        activeHurdleList.Clear();
        hurdleCnt = 0;
        txtBestScore.text = RunningTrainingTexts.BestRecordLabel[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.ParkGameBestScore.ToString("F1") + " M";
        MicInputMgr.Instance.StartMicrophone();
    }

    void OnClickGameStart()
    {
        // Spawning starts only here, and clearing gameState is what enables FixedUpdate's game
        // loop.
        StartCoroutine(spawnTarget());
        btnGameStart.gameObject.SetActive(false);
        gameState = false;
    }

    void OnClickGameRestart()
    {
        CreateGame();
    }

    void FixedUpdate()
    {
        if (!gameState)
        {
            // The jump latch releases only when it is quiet (vol below 3) and the character is
            // back near the ground (y below -172). This test reads vol from the previous step,
            // since vol is refreshed just after it, so a sustained loud sound cannot retrigger
            // jumps.
            if ((float)vol < 3f)
            {
                if (characterTr.localPosition.y < -172f)
                {
                    isJump = false;
                }
            }
            // Loudness is scaled by 10000 and rounded, so vol above 200 means a loudness above
            // 0.02.
            vol = System.Math.Round(MicInputMgr.MicLoudness * 10000d);
            moveHurdle();
            // Scrolls the background texture horizontally with elapsed time.
            bg.uvRect = new Rect(0.05f * Time.time, 1f, 0.5f, 1f);
            if ((float)vol > 200f && !isJump)
            {
                rigid.AddForce(characterTr.transform.up * 2700f);
                isJump = true;
                anim.SetTrigger("isJump");
            }
            // Distance grows with speed; at gameSpeed 350 and a 0.02 s step, it adds 350 × 0.02 ×
            // 0.005 = 0.035 per step.
            score = (float)score + gameSpeed * Time.deltaTime * 0.005f;
            checkCollision();
            SetText();
            // Speed rises by 0.2 every physics step with no cap, so hurdles move faster and score
            // accrues faster as the run goes on.
            gameSpeed += 0.2f;
        }
    }

    void SetText()
    {
        txtScore.text = score.ToString("F1") + " M";
    }

    void moveHurdle()
    {
        int i = 0;
        // The index advances only when nothing was removed, because RemoveAt shifts the next
        // hurdle into slot i.
        while (i < activeHurdleList.Count)
        {
            activeHurdleList[i].Translate(Vector3.left * gameSpeed * Time.smoothDeltaTime);
            if (activeHurdleList[i].position.x < -400f)
            {
                activeHurdleList[i].gameObject.SetActive(false);
                activeHurdleList.RemoveAt(i);
                hurdleCnt--;
            }
            else
            {
                i++;
            }
        }
    }

    void checkCollision()
    {
        if (activeHurdleList.Count > 0)
        {
            // Only index 0, the oldest and nearest hurdle, is tested. It hits when its x lies
            // between 50 units left of the character and the character's x; for example, character
            // at 0 and hurdle at -30 gives |−30 + 25| = 5, which is below 25.
            if (Mathf.Abs(activeHurdleList[0].position.x - characterTr.position.x + 25f) < 25f)
            {
                // A vertical gap under 120 means the character has not jumped clear.
                if (Mathf.Abs(characterTr.position.y - activeHurdleList[0].position.y) < 120f)
                {
                    hurdleCnt--;
                    activeHurdleList[0].gameObject.SetActive(false);
                    activeHurdleList.RemoveAt(0);
                    GameOver();
                }
            }
        }
    }

    IEnumerator spawnTarget()
    {
        // The first hurdle comes half a second after start, and each loop tries one more spawn
        // every half second while the round runs.
        yield return createDelay;
        while (!gameState)
        {
            if (hurdleCnt <= disableHurdleList.Count)
            {
                for (int i = 0; i < disableHurdleList.Count; i++)
                {
                    if (!disableHurdleList[i].gameObject.activeSelf)
                    {
                        disableHurdleList[i].gameObject.SetActive(true);
                        // The first hurdle appears between x 860 and 1660. Later ones are placed
                        // relative to the last: at speed 350 that is 455 ± 175, or 280 to 630
                        // beyond it, so gaps widen as speed grows.
                        if (hurdleCnt == 0)
                        {
                            tmp.x = 360f + Random.Range(500f, 1300f);
                            tmp.y = hurdlePoolTr.position.y;
                        }
                        else
                        {
                            Transform last = activeHurdleList[activeHurdleList.Count - 1];
                            tmp.x = last.position.x + gameSpeed * 1.3f + Random.Range(gameSpeed * -0.5f, gameSpeed * 0.5f);
                            tmp.y = last.position.y;
                        }
                        disableHurdleList[i].position = tmp;
                        activeHurdleList.Add(disableHurdleList[i]);
                        hurdleCnt++;
                        // Stops after one hurdle so each tick spawns at most one.
                        break;
                    }
                }
            }
            yield return createDelay;
        }
    }

    public void GameOver()
    {
        anim.SetTrigger("isFail");
        // Setting gameState stops FixedUpdate's loop and would end the spawn loop;
        // StopAllCoroutines halts that loop at once.
        gameState = true;
        btnGameExit.gameObject.SetActive(true);
        btnGameReStart.gameObject.SetActive(true);
        MicInputMgr.Instance.StopMicrophone();
        StopAllCoroutines();
        // Uses >= so tying the best score also counts as a record and doubles the reward.
        if ((float)score >= (float)DataMgr.Instance.town.ParkGameBestScore)
        {
            isBonus = true;
            DataMgr.Instance.town.ParkGameBestScore = score;
            txtNewScore.gameObject.SetActive(true);
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite,
                "<color=yellow>" + RunningTrainingTexts.RewardLabel[Localization.CurrentLanguageIndex]
                + NumberTextFormatter.SetUnitForCash((float)score * DataMgr.Instance.GetTotalCashPerTab())
                + "\n<size=50>X2" + RunningTrainingTexts.RecordBonusText[Localization.CurrentLanguageIndex]
                + "\n= <color=orange>" + NumberTextFormatter.SetUnitForCash((float)score * 2d * DataMgr.Instance.GetTotalCashPerTab())
                + RunningTrainingTexts.AcquiredLabel[Localization.CurrentLanguageIndex] + "</color></size></color>");
            txtBestScore.text = RunningTrainingTexts.BestRecordLabel[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.ParkGameBestScore.ToString("F1") + " M";
        }
        else
        {
            isBonus = false;
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite,
                "<color=yellow><size=50>" + RunningTrainingTexts.RewardLabel[Localization.CurrentLanguageIndex]
                + NumberTextFormatter.SetUnitForCash((float)score * DataMgr.Instance.GetTotalCashPerTab()) + "</size></color>");
        }
        // Cash is paid only when the popup is confirmed; GiveReward removes this handler itself,
        // so each game over pays once.
        Popup.TouchYes += new Popup.TouchYesHandler(GiveReward);
    }

    public void GiveReward()
    {
        Popup.TouchYes -= new Popup.TouchYesHandler(GiveReward);
        if (isBonus)
        {
            // For example, score 12.5 with 100 cash per tab pays 2500 on a record, against 1250
            // otherwise.
            DataMgr.Instance.AddCash((float)score * 2d * DataMgr.Instance.GetTotalCashPerTab());
        }
        else
        {
            DataMgr.Instance.AddCash((float)score * DataMgr.Instance.GetTotalCashPerTab());
        }
        DataMgr.Instance.Save();
    }

    /// <summary>
    /// Undoes what CreateGame set up: the microphone, the paused background music and the mini-game
    /// input flag.
    /// </summary>
    public void ExitGame()
    {
        MicInputMgr.Instance.StopMicrophone();
        gameObject.SetActive(false);
        SoundMgr.Instance.PlayBg(ScreenId.town);
        StopAllCoroutines();
        InputMgr.Instance.isMiniGame = false;
    }
}
