using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class MatchGame : MonoBehaviour {

    public Sprite[] spriteArr;  // 카드 앞면 이미지 배열

    Image[] cardImages;         // 카드 BackGround 배열
    Button[] cardButtons;       // 카드 Button 배열
    MatchGameCard[] cards;      // 카드 클래스 배열
    List<int> pendingIds;       // 기본 숫자 배열

    List<int> shuffledIds;      // 셔플 숫자 배열

    Button startButton;         // Ready 버튼
    Text countText;             // 소지 마나 점수
    Text costText;              // 최종 점수
    Transform gamePanel;        // 게임 객체

    ObscuredDouble rewardAmount;    // 아고타스 보상
    ObscuredInt matchCount;         // 마나 점수
    ObscuredInt recordTime;         // 클리어 타임
    ObscuredInt firstPickIndex;     // 타이머 기록
    ObscuredInt gameState;          // 게임 선택 카드 수

    int cardCount = 36;         // 게임에 사용되는 카드 수
    bool isRunning = false;     // 사운드 재생을 위한 bool 값 체크

    [SerializeField] private Text txt_dialog1;
    [SerializeField] private Text txt_dialog2;
    [SerializeField] private Text txt_dialog3;
    [SerializeField] private Text txt_reward;
    [SerializeField] private Text txt_Countinfo;
    [SerializeField] private Text txt_timerstr;

    /// <summary>
    /// Cached waits are reused on every tick instead of allocating a new one each second.
    /// </summary>
    WaitForSeconds oneSecondWait = new WaitForSeconds(1f);
    WaitForSeconds halfSecondWait = new WaitForSeconds(0.5f);

    IEnumerator Timer()
    {
        // The counter starts 0.3 seconds after HideCardsRoutine, since both are started together.
        yield return new WaitForSeconds(0.3f);
        StartCoroutine(TimerRoutine());

    }

    /// <summary>
    /// 미니게임 생성 시 자동으로 확인함
    /// </summary>
    public void CreateGame()
    {
        gameObject.SetActive(true);

        InputMgr.Instance.blockInput = false;
        InputMgr.Instance.isMiniGame = true;
        DataInit();

        startButton.gameObject.SetActive(true);
        gamePanel.gameObject.SetActive(false);

        // CreateGame adds this handler each time, so RemoveListener must clear it in GameOver or
        // OnDisable to keep one handler per round.
        startButton.onClick.AddListener(BeginGameSession);

        SetText();
    }

    /// <summary>
    /// 게임 오버시 이벤트 리스너 재호출
    /// 게임 결과값 팝업 생성 및
    /// 게임 결과 데이터 호출
    /// </summary>
    private void GameOver()
    {
        RemoveListener();

        InputMgr.Instance.isMiniGame = false;
        InputMgr.Instance.blockInput = true;

        RewardCheck();

        // A stored 0 means no record yet, so the first clear always counts as a new best; a tie
        // does not.
        if (recordTime < DataMgr.Instance.town.Belt.MatchGameBestTime || DataMgr.Instance.town.Belt.MatchGameBestTime == 0)
        {
            DataMgr.Instance.town.Belt.MatchGameBestTime = recordTime;

            // Doubling comes after RewardCheck, so it acts on whatever rewardAmount holds then.
            rewardAmount *= 2;

            UIManager.Instance.popup.ShowTextPopup(CoinGames.ClearTimeLabels[Localization.CurrentLanguageIndex] + ChangeTimerUnit(recordTime) + CoinGames.NewRecordAchievedTexts[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash((double)rewardAmount) + "</color></size>");
        }
        else
        {
            UIManager.Instance.popup.ShowTextPopup(CoinGames.ClearTimeLabels[Localization.CurrentLanguageIndex] + ChangeTimerUnit(recordTime) + CoinGames.PreviousBestRecordTexts[Localization.CurrentLanguageIndex] + ChangeTimerUnit((int)DataMgr.Instance.town.Belt.MatchGameBestTime) + CoinGames.RewardAmountLabels[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash((double)rewardAmount) + "</color></size>");
        }
        // The reward is paid only when the player confirms the popup.
        Popup.TouchYes += GiveReward;
    }

    private void OnDisable()
    {
        RemoveListener();
    }

    /// <summary>
    /// 클리어 타임 텍스트 계산
    /// </summary>
    private string ChangeTimerUnit(int time)
    {
        int min = 0;
        int sec = 0;

        // 기존 초단위 표현에서 계산
        // ex)평균 검색시간이 500초인 경우 -> 계산결과 08:20으로 표현
        min = time / 60;
        sec = time % 60;

        // D2 sets a minimum width only, so 6000 seconds shows as 100:00.
        return string.Format("{0:D2}:{1:D2}", min, sec);
    }

    /// <summary>
    /// 게임 시작 버튼 처리
    /// </summary>
    private void BeginGameSession()
    {
        gamePanel.gameObject.SetActive(true);
        startButton.gameObject.SetActive(false);

        StartCoroutine(HideCardsRoutine());
        StartCoroutine(Timer());
    }

    /// <summary>
    /// 이벤트 리스너 제거
    /// </summary>
    private void RemoveListener()
    {
        startButton.onClick.RemoveAllListeners();

        // Expects cardButtons to have at least cardCount (36) entries.
        for (int i = 0; i < cardCount; i++)
            cardButtons[i].onClick.RemoveAllListeners();
    }


}
