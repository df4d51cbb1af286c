/// <summary>
/// Holds the park running text as four-entry static arrays in Korean, Japanese, Chinese and English
/// order: an intro, buttons, record and reward labels, and voice-jump guides. RewardFormulaText
/// gives the reward as gold per tap times the distance run.
/// </summary>
public class RunningTrainingTexts {
    public static readonly string[] ParkWalkIntroText = new string[]{"날씨도 좋은데 공원 산책이라도 해볼까\n어딘가 동전이라도 떨어져있을지도 몰라", "いい天気だから公園の散歩でもやろう\nどこかに銅銭でも落ちてるかもしれない", "天气这么好去公园散步啊\n说不定哪里有硬币掉落", "The weather is nice, so why don't we take a walk in the park?\nMaybe there's a coin somewhere."};
    public static readonly string[] NiceDayText = new string[]{"날이 참 좋구나", "いい天気だね", "天气真好", "It's a great day"};
    public static readonly string[] ExerciseButton = new string[]{"운동하기", "運動する", "做运动", "Exercise"};
    public static readonly string[] RunNicelyButton = new string[]{"멋지게 달리기", "かっこよく走る", "帅气的跑", "Running nicely"};
    public static readonly string[] BestRecordLabel = new string[]{"최고기록 : ", "最高記録 : ", "最高纪录 : ", "Best record : "};
    public static readonly string[] BestRecordTitle = new string[]{"최 고 기 록", "最 高 記 録", "最 高 纪 录", "Best record"};
    public static readonly string[] RewardLabel = new string[]{"보상금 : ", "報酬 : ", "奖赏金 : ", "Reward : "};
    public static readonly string[] RecordBonusText = new string[]{"(최고기록 갱신 보너스)", "(最高記録更新ボーナス)", "（刷新最高纪录奖赏）", "(Renewal bonus)"};
    /// <summary>
    /// Voice is marked red only in the Korean, Japanese and Chinese entries; the Japanese entry
    /// also reduces the second line to size 33.
    /// </summary>
    public static readonly string[] VoiceJumpGuideText = new string[]{"<color=red>음성</color>으로 점프를 할 수 있습니다.\n최대한 멋지게 달리세요!", "<color=red>音声</color>でジャンプできます。\n<size=33>なるべくかっこよく走りましょう！</size>", "可以用<color=red>语音</color>跳跃。\n尽量跑得漂亮!", "You can jump with your voice\nRun as cool as you can!"};
    /// <summary>
    /// By the stated formula, 50 gold per tap over a distance of 20 gives 1000; only the Japanese
    /// entry reduces the formula line to size 33.
    /// </summary>
    public static readonly string[] RewardFormulaText = new string[]{"<color=black>보상 :</color> \n탭당 골드 X 달린 거리", "<color=black>報酬 :</color> \n<size=33>タップ収入ゴールド X 走った距離</size>", "<color=black>奖赏 :</color>\n嗒算黄金 X 跑的路", "<color=black>Reward :</color> \ngold per tab X run distance"};
    public static readonly string[] RunningTitle = new string[]{"달 리 기", "走 る", "跑", "Running"};
    public static readonly string[] RunAgainButton = new string[]{"다시 달리기!", "もっと走る!", "从新跑!", "Running again"};
    /// <summary>
    /// Holds the same strings as GymTrainingTexts.BackButton.
    /// </summary>
    public static readonly string[] BackButton = new string[]{"돌아가기", "もどる", "回去", "Back"};
    public static readonly string[] VoiceObstacleHintText = new string[]{"음성으로 장애물을 뛰어 넘으세요!", "音声で障害物を乗り越えましょう！", "请用语音跳过障碍物!", "Jump over obstacles with your voice!"};
    /// <summary>
    /// The English entry is string.Empty, so nothing is shown for it.
    /// </summary>
    public static readonly string[] AcquiredLabel = new string[]{"획득", "獲得", "获得", string.Empty};

}
