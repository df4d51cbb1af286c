/*
 * Holds localized strings for the stacking mini-game and its 1 vs 1 screens: record and win/loss
 * lines, ranking tabs, retry buttons, turn banners, control hints and matching messages. Every
 * array has four entries in the order Korean, Japanese, Chinese, English, so one language index
 * selects a consistent set. Several entries are fragments that open rich-text tags for a value
 * appended afterwards. A following fragment then closes those tags, so fragments must be joined in
 * their intended order for the markup to stay balanced.
 */
using UnityEngine;

public class StackGameTexts
{
    /// <summary>
    /// Creates an object with no state; all the texts are static and are read without an instance.
    /// </summary>
    public StackGameTexts() { }

    /// <summary>
    /// Opens a yellow &lt;color&gt; and a 65-point &lt;size&gt; tag and leaves both open.
    /// CountSuffixes closes them with "&lt;/size&gt;&lt;/color&gt;", so the record count goes
    /// between the two, e.g. the Korean label + 12 + "개&lt;/size&gt;&lt;/color&gt;".
    /// </summary>
    public static readonly string[] BestRecordLabels = new string[] { "나의 최고기록 : <color=yellow><size=65>", "自分の最高記録 : <color=yellow><size=65>", "我的最高纪录 : <color=yellow><size=65>", "Best score : <color=yellow><size=65>" };
    public static readonly string[] CountSuffixes = new string[] { "개</size></color>", "個</size></color>", "个</size></color>", "</size></color>" };
    /// <summary>
    /// LoseWinRateLabels ends inside an open parenthesis after the win-rate word, so the rate and
    /// the closing ")" must be appended. LoseLabels is the plain form without the rate.
    /// </summary>
    public static readonly string[] WinLabels = new string[] { "승 ", "勝 ", "胜", "Win " };
    public static readonly string[] LoseWinRateLabels = new string[] { "패 (승률 ", "敗 （勝率 ", "败 (胜率 ", "Lose (Win rate " };
    public static readonly string[] LoseLabels = new string[] { "패", "敗", "败", "Lose" };

    /// <summary>
    /// The Japanese and English tab texts set their own size tags, while the Korean and Chinese
    /// ones use the label's default size.
    /// </summary>
    public static readonly string[] SingleRankingTabs = new string[] { "싱글 랭킹", "<size=22>シングル\nランキング</size>", "单曲排行榜", "<size=22>Single ranking</size>" };
    public static readonly string[] MultiRankingTabs = new string[] { "멀티 랭킹", "<size=22>対決\nランキング</size>", "媒体排行榜", "<size=22>Multi ranking</size>" };

    public static readonly string[] VideoRetryButtons = new string[] { "동영상 보고\n다시하기", "<size=20>動画を見て\nもう一度チャレンジ</size>", "看视频\n从新开始", "Watch the video\nand do it again" };
    /// <summary>
    /// The retry button texts are complete strings; they carry any size tags they need and take no
    /// appended values.
    /// </summary>
    public static readonly string[] ManaRetryButtons = new string[] { "마나 1개로\n다시하기", "<size=18>ポーション１個を使って\nもう一度チャレンジ</size>", "黄金1个\n从心开始", "Replay with\none Mana" };

    public static readonly string[] FriendInviteNotes = new string[] { "* 친구 초대시, <color=white>함께 플레이할 친구가\n현재 화면(1 vs 1 대결 화면)에서 대기</color>해야합니다.", "* 友達招待をする時は <color=white>一緒にプレイする友達が\n現在の画面（１vs１対決の画面）で待機</color>しなければなりません。", "* 邀请朋友时可以跟朋友一起玩\n在现在画面（1 vs 1对决画面）中等待", "* When inviting a friend, <color=white>the friend to play with\nshould wait on the this screen</color>" };

    public static readonly string[] VideoInstantRetryButtons = new string[] { "  동영상보고 \n<color=red>즉시 다시하기</color>", " 動画を見て \n<color=red>すぐチャレンジ</color>", "  看视频\n<color=red>立即开始</color>", "  Watch the video\n<color=red>do it again</color>" };
    public static readonly string[] ManaInstantRetryButtons = new string[] { "  마나1개로 \n<color=red>즉시 다시하기</color>", " ポーション１個を使って \n<color=red>すぐチャレンジ</color>", "  药水一个\n<color=red>立即开始</color>", " <color=red>Do it again</color>\nwith a mana" };

    public static readonly string[] StackGameIntroTexts = new string[] { "도전 쌓기게임!은 싱글 게임입니다.\n최고 쌓기 기록에 도전해보세요!", "「チャレンジ！つみゲーム！」はシングルゲームです。\n最高のつみ上げ記録にチャレンジしましょう！", "挑战积累游戏！单个游戏\n最高积累记录挑战看看！", "Challenge piling-up game! is a single game\nChallenge yourself to the best!" };

    public static readonly string[] BestScoreLabels = new string[] { "최고 기록 : ", "最高記録 : ", "最高纪录 : ", "Best score : " };
    public static readonly string[] StackCountLabels = new string[] { "쌓은 개수 : ", "つみ上げた数 : ", "积累数 : ", "Count : " };

    /// <summary>
    /// The turn banners are complete strings with their color and size tags closed, shown as they
    /// are.
    /// </summary>
    public static readonly string[] MyTurnLabels = new string[] { "<color=red><size=50>나의 턴</size></color>", "<color=red><size=50>私の番</size></color>", "<color=red><size=50>我 转动</size></color>", "<color=red><size=50>My turn</size></color>" };
    public static readonly string[] OpponentTurnLabels = new string[] { "<color=blue><size=50>상대 턴</size></color>", "<color=blue><size=50>相手の番</size></color>", "<color=blue><size=50>对方 转动</size></color>", "<color=red><size=50>Opponent turn</size></color>" };

    public static readonly string[] DragControlInstructions = new string[] { "<size=25>드래그해서 옮기고\n회전버튼으로 방향조절!\n↓버튼으로 떨어뜨리기!</size>", "<size=25>ドラッグして移動して\n回転ボタンで方向を調節！\n↓ボタンで落とす!</size>", "<size=25>移动以后\n用旋转按钮调整方向！用按钮掉下来</size>", "<size=25>Drag to move\nand rotate button to adjust the direction!</size>" };

    public static readonly string[] MeMarkers = new string[] { "(나)", "（私）", "(我)", "(Me)" };
    /// <summary>
    /// The Korean and Japanese entries end in a newline, so any text appended after them starts on
    /// a new line. The Chinese and English entries do not end in one.
    /// </summary>
    public static readonly string[] WinAddedMessages = new string[] { "<color=blue><size=45>1승 추가!</size></color>\n", "<color=blue><size=45>１勝追加！</size></color>\n", "<color=blue><size=45>加1胜！</size></color>", "<color=blue><size=45>~ Win ~</size></color>" };
    public static readonly string[] LoseAddedMessages = new string[] { "<color=blue><size=45>1패 추가..</size></color>\n", "<color=blue><size=45>１敗追加..</size></color>\n", "<color=blue><size=45>加1败..</size></color>", "<color=blue><size=45>Lose...</size></color>" };

    /// <summary>
    /// The three searching messages differ only in the number of dots, one to three, and each
    /// language keeps the same base text in all three. Showing them in turn gives a simple progress
    /// effect.
    /// </summary>
    public static readonly string[] SearchingOpponentOneDot = new string[] { "상대방을 찾는 중입니다 .", "相手を探しています 。", "再找对方中 .", "Looking for opponent ." };
    public static readonly string[] SearchingOpponentTwoDots = new string[] { "상대방을 찾는 중입니다 . .", "相手を探しています 。 。", "再找对方中 . .", "Looking for opponent . ." };
    public static readonly string[] SearchingOpponentThreeDots = new string[] { "상대방을 찾는 중입니다 . . .", "相手を探しています 。 。 。", "再找对方中 . . .", "Looking for opponent . . ." };
    /// <summary>
    /// A complete message with line breaks already in place; nothing is appended to it.
    /// </summary>
    public static readonly string[] NetworkUnstableMessage = new string[] { "상대방의 네트워크 환경이 불안정하여\n매칭을 종료합니다.\n다시 한번 시도해주세요^^", "相手のネットワークが不安定で\nマッチングを終了します。\nもう一度接続してください^^", "对方网络环境不稳定,\n终止配发。\n再试一次^^", "The network environment\nof the other party is unstable,\nso it will end the matching.\nPlease try again" };
}
