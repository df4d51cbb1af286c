/*
 * Provides the localized text for the 1 vs 1 tapping battle: record labels, matching and result
 * messages, the reward summary, the player stat panels and the rules. Every array holds four
 * entries in the order Korean, Japanese, Chinese, English. Most entries are fragments joined with
 * numbers at runtime. A fragment often opens a <size> or <color> tag that a later fragment closes,
 * so the fragments must be joined in their intended order to keep the rich text balanced.
 */
using UnityEngine;

public class VersusTexts
{
	/// <summary>
	/// Creates an object with no state; the texts are static and are read without one.
	/// </summary>
	public VersusTexts() { }

	/// <summary>
	/// The padded forms start and end with a space so they can sit between numbers. For example, 5
	/// + " Win " + 3 + " Lose " + 1 + " Draw (Win rate " then needs the rate and ")" appended,
	/// because DrawWinRateLabels leaves the parenthesis open.
	/// </summary>
	public static readonly string[] WinLabelsPadded = new string[] { " 승 ", " 勝 ", " 胜 ", " Win " };
	public static readonly string[] LosePadded = new string[] { " 패 ", " 敗 ", " 败 ", " Lose " };
	public static readonly string[] DrawWinRateLabels = new string[] { " 무 (승률 ", " 分 (勝率 ", " 无 (胜率 ", " Draw (Win rate " };

	/// <summary>
	/// Unpadded variants of the same words, with a trailing space only. The Chinese entries and the
	/// Korean and Japanese draw labels have no trailing space.
	/// </summary>
	public static readonly string[] WinSimpleLabels = new string[] { "승 ", "勝 ", "胜", "Win " };
	public static readonly string[] LoseSimpleLabels = new string[] { "패 ", "敗 ", "败", "Lose " };
	public static readonly string[] DrawLabels = new string[] { "무", "分", "无", "Draw " };

	public static readonly string[] VersusGuidanceMessages = new string[] { "<color=red>1:1 대결</color> 버튼을 눌러서\n함께 플레이 할 상대를 찾아보세요!", "<color=red>1:1 対決</color>ボタンを押して\n一緒にプレイする相手を探します!", "<color=red>按下1:1的对决按钮</color>\n一起寻找玩游戏的对手吧!", "<color=red>1:1 Fight</color>Click on the button\nto find out who you will play with!" };
	public static readonly string[] ResultCountingMessage = new string[] { "결과 집계중...", "結果集計中...", "结果统计中...", "Counting the results" };

	/// <summary>
	/// The reward lines chain in this order: the header + own gold, then OpponentEarnedLabels + the
	/// opponent's gold, then TotalEarnedLabels + the total, then VictoryPointMessages.
	/// TotalEarnedLabels starts with a comma and opens a 30-point size tag and a red color tag, and
	/// VictoryPointMessages closes both with "&lt;/color&gt;&lt;/size&gt;".
	/// </summary>
	public static readonly string[] GameRewardHeaders = new string[] { "<size=45>~ 게임 보상 ~</size>\n내가 벌어들인 골드 : ", "<size=45>~ゲーム報酬~</size>\n私が稼いだゴールド : ", "<size=45>~ 游戏奖金 ~</size>\n我赚来得得黄金 : ", "<size=45>~ Reward ~</size>\nMoney i earned : " };
	public static readonly string[] OpponentEarnedLabels = new string[] { "\n상대가 벌어들인 골드 : ", "\n相手が稼いだゴールド : ", "\n对方赚来得黄金 : ", "\nMoney the opponent earned : " };
	public static readonly string[] TotalEarnedLabels = new string[] { ",\n<size=30><color=red>벌어들인 총 골드 : ", ",\n<size=30><color=red>合計稼いだゴールド : ", ",\n<size=30><color=red>总赚来得黄金 : ", ",\n<size=30><color=red>Total moeny earned : " };

	public static readonly string[] VictoryPointMessages = new string[] { "\n승리 포인트 +1 </color></size>\n를 얻었습니다.\n( 벌어들인 골드는 적용 완료 되었습니다. )", "\n勝利ポイント＋１ </color></size>\nをもらいました。\n（稼いだゴールドは適用されました。）", "\n胜利积分 +1 </color></size>\n得到了\n（ 赚来得黄金已经使用完毕 ）", ",\nGet Victory point +1</color></size>\n( The earned money has been applied )" };
	/// <summary>
	/// The tie and loss messages are self-contained, each with its own size tag opened and closed.
	/// </summary>
	public static readonly string[] TieResultMessages = new string[] { "<size=45>\n상대방과\n비겼습니다.</size>", "<size=45>\n相手と\n引き分けになりました。</size>", "<size=45>\n跟对方\n打平了。</size>", "<size=45>\nI tied\nwith the opponent</size>" };
	public static readonly string[] LoseResultMessages = new string[] { "<size=45>\n아! 아깝다...\n다음엔 꼭...!</size>", "<size=45>\nあっ！残念...\n次はぜったい...!</size>", "<size=45>\n啊! 好可惜...\n下一次 一定...!</size>", "<size=45>\nAh! What a shame...!</size>" };

	/// <summary>
	/// Opens a 60-point size tag and a red color tag for the remaining time and leaves both open
	/// for the value. The English entry has only the tags and no heading word.
	/// </summary>
	public static readonly string[] RemainingTimeLabels = new string[] { "남은 시간\n<size=60><color=red>", "残り時間\n<size=60><color=red>", "剩余时间\n<size=60><color=red>", "<size=60><color=red>" };

	/// <summary>
	/// The player's panel is built as MyBossBeggarLabels + level, then GoldPerClickHeaders + gold
	/// per click, then ClickBuffHeaders + buff. GoldPerClickHeaders opens a red tag that
	/// ClickBuffHeaders closes before opening a new red tag for the buff, and that last tag is left
	/// open.
	/// </summary>
	public static readonly string[] MyBossBeggarLabels = new string[] { "내 사장거지 \n사장거지 Lv : ", "私の社長ベガー \n社長ベガーレベル : ", "我的老板乞丐 \n老板乞丐 Lv :", "My boss\nbeggar Lv : " };
	public static readonly string[] GoldPerClickHeaders = new string[] { "\n<클릭당 골드><color=red>\n", "\n<クリック収入ゴールド><color=red>\n", "\n<点击算黄金><color=red>\n", "\n<Gold per click><color=red>\n" };
	public static readonly string[] ClickBuffHeaders = new string[] { "</color>\n<클릭 버프>\n<color=red>+", "</color>\n<＜クリックアップ＞>\n<color=red>+", "</color>\n<点击斗篷>\n<color=red>+", "</color>\n<Click buff>\n<color=red>+" };

	/// <summary>
	/// A complete panel with "???" in place of every value, laid out like the one built from the
	/// fragments above. It needs no appended values and closes all of its own tags.
	/// </summary>
	public static readonly string[] OpponentStatsUnknownTexts = new string[] { "상대방의 사장거지\n사장거지 Lv : ???\n<클릭당 골드><color=red>\n???</color>\n<클릭 버프>\n<color=red>+???%</color>\n???승 ???패 ???무", "相手の社長ベガー\n社長ベガーレベル : ???\n<クリック収入ゴールド><color=red>\n???</color>\n<＜クリックアップ＞>\n<color=red>+???%</color>\n???勝 ???패 ???무", "对方的老板乞丐\n老板乞丐 Lv : ???\n<点击算黄金><color=red>\n???</color>\n<点击斗篷>\n<color=red>+???%</color>\n???胜 ???败 ???无", "The opponent's boss\nbeggar Lv : ???\n<Gold per click><color=red>\n???</color>\n<Click buff>\n<color=red>+???%</color>\n???W ???L ???D" };
	/// <summary>
	/// Starts the opponent's panel with the real level. It is then followed by the same
	/// GoldPerClickHeaders and ClickBuffHeaders fragments as the player's panel.
	/// </summary>
	public static readonly string[] OpponentBossBeggarLabels = new string[] { "상대방의 사장거지\n사장거지 Lv : ", "相手の社長ベガー\n社長ベガーレベル : ", "对方的老板乞丐\n老板乞丐 Lv : ", "The opponent's boss\nbeggar Lv : " };

	public static readonly string[] VersusMatchTitles = new string[] { "1:1 대결!", "１:1対決！", "1:1 对决!", "1:1 Fight!" };

	public static readonly string[] InviteFriendButtons = new string[] { "친구 초대", "友達招待", "邀请朋友", "Invite friend" };

	/// <summary>
	/// The rules text is one complete rich-text block per language with no value slots. The
	/// 30-second duration and the rewards in it are wording only.
	/// </summary>
	public static readonly string[] VersusRulesTexts = new string[] { "<size=30>게임방법: </size>\n① 30초동안 탭해서 더 많은 돈을 얻는 사람이 승리합니다.\n② 자신의 키운 사장거지의 능력치가 게임에 적용됩니다.\n\n\n<size=30>승리보상: </size>\n① 30초 동안 내가 탭해서 번 돈과, 상대방이 번 돈을 모두 획득합니다. (졌을 경우에는 아무런 보상을 얻지 못합니다.)\n② 승리할 경우 승리포인트 +1 이 주어집니다.\n\n* 친구 초대시, <color=red>함께 플레이할 친구가\n현재 화면(1 vs 1 대결 화면)에서 대기</color>하고 있어야합니다.", "<size=30>ゲーム方法: </size>\n①30秒の間タップしてもっと多いお金を稼いだ方が勝利します。\n②自分が育てた社長ベガーの能力値がゲームに適用されます。\n\n\n<size=30>勝利報酬: </size>\n①30秒の間自分がタップして稼いだお金と相手が稼いだお金をすべて獲得します。 （負けた場合は報酬を得られません。)\n②勝利すると勝利ポイント＋１がもらえます。\n\n* 友達招待をする時は, <color=red>一緒にプレイする友達が\n現在の画面（１vs１対決の画面）で待機</color>しなければなりません。", "<size=30>游戏方法: </size>\n① 30秒内嗒得到更多的钱的人会胜利\n②老板乞丐在游戏中把自己的能力气使用中\n\n\n<size=30>胜利奖赏: </size>\n① 30秒之内我嗒挣得钱和，对方挣得钱全部获得 (输的话什么奖赏也拿不到）\n②获胜的话课获得+1积分\n\n* 邀请朋友时, 一起打游戏的朋友在现有画面(1 vs 1对决画面)上等待", "<size=30>How to play: </size>\n①The person who taps for 30 seconds and gets more money wins.\n② The boss beggar's ability you raise yourself applies to the game\n\n\n<size=30>Victory rewards: </size>\n① I get all the money I tap and the money the opponent earns for 30 seconds. (If you lose, you will not got anything)\n② If you win, you will be given a victory 1 point\n\n* When you invite a friend, <color=red>the friend you play with should be waiting on the current screen</color>" };

	/// <summary>
	/// A dot-free searching message, used as a single fixed string rather than the stepped dotted
	/// forms.
	/// </summary>
	public static readonly string[] SearchingOpponentMessage = new string[] { "상대방을 찾는 중입니다", "相手を探しています", "再找对方中", "Looking for the opponent" };

}
