/// <summary>
/// Holds the taekwondo gym text: attendance counts, practice and promotion-review buttons, review
/// instructions and result messages. Most fields are static four-entry arrays in Korean, Japanese,
/// Chinese and English order. Many are fragments that begin or end mid-sentence or leave a
/// rich-text tag open, so their spacing and tags matter when they are joined. OnlyIfAttendingPrefix
/// is the one plain string and holds only Chinese text.
/// </summary>
public class GymTrainingTexts {
    /// <summary>
    /// The Korean and Japanese entries end with a space; the Chinese and English entries do not.
    /// </summary>
    public static readonly string[] GymAttendanceLabel = new string[]{"태권도장 출석 ", "テコンドー道場出席 ", "跆拳道长出勤", "Gym attendance"};
    public static readonly string[] AttendanceCountUnit = new string[]{"회", "回", "次", "time"};
    public static readonly string[] ReadyForPromotionText = new string[]{"이제 승급할 준비가 됐어!", "もう昇級する準備ができた！", "已经升级准备完了！", "I'm ready for promotion review now!"};
    /// <summary>
    /// Every entry ends with a closing parenthesis that has no opening one in the same entry; only
    /// the English entry is wrapped in a size 26 tag.
    /// </summary>
    public static readonly string[] AttendanceUntilPromotionText = new string[]{"번만 더 출석하면 승급심사야!)", "回出席すれば昇級試験だ！)", "次出勤的话升级审查了！)", "<size=26>more time then it is the promotion review!</size>)"};
    public static readonly string OnlyIfAttendingPrefix = "只要在有";
    public static readonly string[] PhysicalTrainingMotivationText = new string[]{"열심히 체력을 단련해야지", "頑張って体力鍛錬しよう", "认真锻炼体力", "I have to train physical strenth"};
    public static readonly string[] KickingShoutText = new string[]{"이얍! 이얍!", "やっ！やっ！", "咿呀！咿呀！", "Hyah Hyah!"};
    public static readonly string[] AttendanceLabel = new string[]{"출석 : ", "出席 : ", "出勤 : ", "time : "};
    /// <summary>
    /// RankUnitLabel and RankLabelWithSpace differ only by a trailing space.
    /// </summary>
    public static readonly string[] RankUnitLabel = new string[]{"단", "段", "段", "rank"};
    public static readonly string[] RankLabelWithSpace = new string[]{"단 ", "段 ", "段 ", "rank "};
    public static readonly string[] PracticeKickButton = new string[]{"발차기 연습하기", "けり技の練習する", "练习踢腿", "Practice kicking"};
    public static readonly string[] PracticeThrustButton = new string[]{"찌르기 연습하기", "手技の練習する", "练习刺痛", "Practice thrusting"};
    public static readonly string[] PromotionReviewButton = new string[]{"승급심사", "昇級試験", "升级审查", "Promotion review"};
    public static readonly string[] PracticePromotionReviewButton = new string[]{"승급심사 연습하기", "昇級試験の練習する", "练习升级审查", "Practice promotion review"};
    public static readonly string[] GiveUpPromotionPracticeText = new string[]{"승급심사 포기하고 연습하기\n(다시 출석해야 승급심사 가능)", "昇級試験を諦めて練習する\n（再出席すれば昇級試験チャレンジ可能）", "放弃升级审查练习\n（从新出勤才可以升级审查）", "Give up the promotion review and just practice\n(Re-attendance makes the that possible)"};
    public static readonly string[] PromotionReviewLabel = new string[]{" 승급심사", " 昇級試験", " 升级审查", " Promotion review"};
    /// <summary>
    /// Only the Japanese entry starts with a space before the rank unit.
    /// </summary>
    public static readonly string[] RankPromotionReviewLabel = new string[]{"단 승급심사", " 段 昇級試験", "段 升级审查", "rank Promotion review"};
    public static readonly string[] GoalLabel = new string[]{"목표 : ", "目標 : ", "目标 : ", "Goal : "};
    public static readonly string[] ComboLabel = new string[]{" 콤보", " コンボ", " 套装", " Combo"};
    /// <summary>
    /// Leaves &lt;color=orange&gt; open; RankUpSuccessMessage contains the &lt;/color&gt; that
    /// closes it.
    /// </summary>
    public static readonly string[] CongratulationsMessage = new string[]{"<color=yellow>축하합니다!</color>\n<color=orange>", "<color=yellow>おめでとうございます!</color>\n<color=orange>", "<color=yellow>祝贺!</color>\n<color=orange>", "<color=yellow>Congratulations!</color>\n<color=orange>"};
    /// <summary>
    /// The reward of three is literal text; the Japanese and Chinese entries name the item a potion
    /// where the Korean and English entries say mana.
    /// </summary>
    public static readonly string[] RankUpSuccessMessage = new string[]{"승급 성공!!</color>\n추가보상 : 마나 3개", "昇級成功!</color>\n追加報酬 : ポーション 3個", "升级成功!!</color>\n追加奖赏 : 药水3个", "Rank up!!</color>\nAdd reward : 3 Manas"};
    public static readonly string[] RankUpFailedTitle = new string[]{"승급 실패", "昇級失敗", "升级失败", "Fail..."};
    /// <summary>
    /// TooBadPrefix ends with a newline so more text can follow, while TooBadFailMessage is
    /// complete on its own.
    /// </summary>
    public static readonly string[] TooBadPrefix = new string[]{"아쉽네요!\n", "残念ですね!\n", "好可惜!\n", "That's too bad..\n"};
    public static readonly string[] TooBadFailMessage = new string[]{"아쉽네요! 실패", "残念ですね! 失敗", "好可惜! 失败", "That's too bad..\nfail"};
    public static readonly string[] PracticeSuccessMessage = new string[]{"<color=yellow>연습 성공!</color>", "<color=yellow>練習成功！</color>", "<color=yellow>练习成功！</color>", "<color=yellow>Practice complete!</color>"};
    /// <summary>
    /// The yellow triangle marker appears in every entry, and the Japanese entry puts it in
    /// brackets.
    /// </summary>
    public static readonly string[] TouchTargetHintText = new string[]{"격파 대상이 <color=yellow>▲</color> 표시에 다가왔을 때\n터치해서 격파해보세요!", "撃破の対象が<color=yellow>「▲」</color>表示に近づいた時\nタップして撃破！", "当击破对象接近<color=yellow>▲</color>显示时,\n请点击击破!", "When it comes on the <color=yellow>▲</color> mark\ntry to touch and defeat target!"};
    /// <summary>
    /// Only the Korean and Japanese entries show the goal in orange at size 40; the Chinese and
    /// English entries carry no tags.
    /// </summary>
    public static readonly string[] PassConditionText = new string[]{"격파물을 타이밍에 맞게 터치로 하나씩 격파해서 <color=orange><size=40>목표 콤보를 달성</size></color>하면 \n승급 심사 통과!", "タイミングを合わせタップして一つずつ撃破して<color=orange><size=40>目標コンボを達成</size></color>したら\n昇級試験通過！", "将击破物按时间点,逐个击破,\n达到目标组合,\n升级审核通过!", "If you achieve the target combo by defeating\nthe items to be defeated one by one with a timely touch,\nyou will pass!"};
    public static readonly string[] StartTestButton = new string[]{"심 사 시 작", "試 験 開 始", "审 查 开 始", "Start"};
    public static readonly string[] RankUpButton = new string[]{"승   급", "昇   級", "升   级", "Rank up"};
    public static readonly string[] WatchVideoRetryButton = new string[]{"동영상보고\n재도전", "動画を見て\n再挑戦", "看视频\n从新挑战", "Watch a video\nand try again"};
    /// <summary>
    /// Every entry starts with spaces and names no item; the English entry also leaves out the
    /// count of one.
    /// </summary>
    public static readonly string[] RetryWithOneButton = new string[]{"    1개로\n재도전", "    1個を使って\n再挑戦", "    1个\n从新挑战", "   used\nand try again"};
    public static readonly string[] BackButton = new string[]{"돌아가기", "もどる", "回去", "Back"};

}
