/*
 * Runs a town screen that offers mini-games. Init finds the mini-game buttons, four game
 * components and a next-page button under this transform. SetButton wires each mini-game button to
 * refresh a dialog page and then start its game. ShowMenu resets a two-step state, so the first
 * SetCartoon shows a choice prompt and later calls show an ending text.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneTown_PcCafe : BaseUI
{
    private Button[] miniGameBtns;
    /// <summary>
    /// Number of mini-game buttons, taken from the count of MissionType names; it bounds every
    /// button loop here.
    /// </summary>
    private int minigame;
    private Button goNextPageBtn;

    private LeagueOverwatchLegend leagueOverwatch;

    private FindCoins coinGame;
    private FindCosts costGame;
    private MatchGame matchGame;

    /// <summary>
    /// Dialog state read by SetCartoon: ShowMenu sets it to enter, and SetCartoon moves it to done
    /// after one use.
    /// </summary>
    private TaskStatus myEnum;

    public override void Init()
    {
        minigame = System.Enum.GetNames(typeof(MissionType)).Length;
        miniGameBtns = new Button[minigame];
        for (int i = 0; i < minigame; ++i)
        {
            // Child objects must be named btn_miniGame1, btn_miniGame2 and so on, one for each
            // MissionType name; with four names this finds btn_miniGame1 to btn_miniGame4.
            miniGameBtns[i] = transform.Find("btn_miniGame" + (i + 1)).GetComponent<Button>();
        }
        goNextPageBtn = transform.Find("btn_goNextPage").GetComponent<Button>();

        leagueOverwatch = transform.Find("leagueOverwatchLegend").GetComponent<LeagueOverwatchLegend>();
        coinGame = transform.Find("findCoins").GetComponent<FindCoins>();
        costGame = transform.Find("findCosts").GetComponent<FindCosts>();
        matchGame = transform.Find("matchGame").GetComponent<MatchGame>();
        SetActiveFalseContents();
    }
    void OnEnable()
    {
        SetActiveFalseContents();
    }

    public void ShowMenu()
    {
        myEnum = TaskStatus.enter;
        SetCartoon();

        // The buttons are turned back on after SetCartoon hid everything, so the menu shows the
        // prompt together with the choices.
        for (int i = 0; i < minigame; ++i)
        {
            miniGameBtns[i].gameObject.SetActive(true);
        }

    }

    void Start()
    {
        LocalizationText();
    }
    /// <summary>
    /// Runs only from Start, so the labels keep the language that was active then.
    /// </summary>
    void LocalizationText()
    {
        txt_btnminigame1.text = CoinGames.LeagueTitle[Localization.CurrentLanguageIndex];
        txt_btnminigame2.text = CoinGames.CoinSearchGameName[Localization.CurrentLanguageIndex];
        txt_btnminigame3.text = CoinGames.SameAmountGameName[Localization.CurrentLanguageIndex];
        txt_btnminigame4.text = CoinGames.CardMatchGameName[Localization.CurrentLanguageIndex];
    }

    [SerializeField]
    private Text txt_btnminigame1;
    [SerializeField]
    private Text txt_btnminigame2;
    [SerializeField]
    private Text txt_btnminigame3;
    [SerializeField]
    private Text txt_btnminigame4;
    #region - SetCartoon() -
    public void SetCartoon()
    {
        SetActiveFalseContents();

        // This page object is shared; its dialog is overwritten in place on each call and then
        // handed to the town cartoon.
        Page goNextPageDialog = CartoonMgr.Instance.cartoonDataFileArr[16].cartoonList[6].pageList[0];
        switch (myEnum)   // 파일 읽을때마다 좌절... 너무많은 상황이 펼쳐짐.그래서 조건문을 사용하여 간결하게 보이도록함.관리의 용이성
        {
            case TaskStatus.enter:
                goNextPageDialog.dialog = CoinGames.GameChoicePrompts[Localization.CurrentLanguageIndex];
                myEnum = TaskStatus.done;
                break;


            // Reached on every call after the first one since ShowMenu, which includes each
            // mini-game click and each next-page click.
            case TaskStatus.done:
                goNextPageDialog.dialog = CoinGames.InternetRoomEndTexts[Localization.CurrentLanguageIndex];
                break;
        }
        CartoonMgr.Instance.townCartoon.SetCartoonToTown(goNextPageDialog);
    }
    #endregion ↓↓↓↓

    #region - override UI -
    public override void SetButton()
    {
        // Each of the first four buttons first updates the dialog, which hides all contents, and
        // then starts its own game.
        miniGameBtns[0].onClick.AddListener(() =>
        {
            SetCartoon();
            leagueOverwatch.CreateGame();
        });

        miniGameBtns[1].onClick.AddListener(() =>
        {
            SetCartoon();
            coinGame.CreateGame();
        });

        miniGameBtns[2].onClick.AddListener(() =>
        {
            SetCartoon();
            costGame.CreateGame();
        });

        miniGameBtns[3].onClick.AddListener(() =>
        {
            SetCartoon();
            matchGame.CreateGame();
        });


        goNextPageBtn.onClick.AddListener(() =>
        {
            SetCartoon();
        });
    }
    #endregion ↓↓↓↓
    public void StopAllGame()
    {
        leagueOverwatch.CancelInvoke();
        leagueOverwatch.StopAllCoroutines();
        coinGame.StopAllCoroutines();
        costGame.StopAllCoroutines();
        matchGame.StopAllCoroutines();
        // Input stays blocked after this, with the mini-game flag cleared.
        InputMgr.Instance.isMiniGame = false;
        InputMgr.Instance.blockInput = true;
    }

    public void SetActiveFalseContents()
    {
        // miniGameBtns stays null until Init runs, so a call from OnEnable before Init does
        // nothing.
        if (miniGameBtns != null)
        {
            for (int i = 0; i < minigame; ++i)
            {
                miniGameBtns[i].gameObject.SetActive(false);
            }
            goNextPageBtn.gameObject.SetActive(false);

            leagueOverwatch.gameObject.SetActive(false);
            coinGame.gameObject.SetActive(false);
            costGame.gameObject.SetActive(false);
            matchGame.gameObject.SetActive(false);
        }
    }

    public override void SetText()
    {
    }
}
