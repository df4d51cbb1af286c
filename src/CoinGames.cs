/*
 * Localized text for the internet-room coin mini-games: titles, instructions, reward tables and
 * result screens. Each array holds the same text in Korean, Japanese, Simplified Chinese and
 * English, in that order, so one language index selects across all arrays. Many result entries are
 * fragments carrying Unity rich-text tags that open in one array and close in another, so they
 * only render correctly when concatenated in sequence with numbers in between. static readonly
 * fixes each array reference, but its elements can still be overwritten at runtime.
 */
using UnityEngine;


using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class CoinGames {
	public static readonly string[] LeagueTitle = new string[] { "리그오버워치레전드", "<size=26>リーグ・オバワチ・レジェンド</size>", "秒表传奇", "Overwatch Legend" };
	/// <summary>
	/// SameAmountGameTitle holds the same four strings in a separate array, so editing one leaves
	/// the other unchanged.
	/// </summary>
	public static readonly string[] CoinSearchGameName = new string[] { "동전 찾기 게임", "コイン探しゲーム", "寻找硬币游戏", "Finding coins" };
	public static readonly string[] SameAmountGameName = new string[] { "같은 금액 찾기", "同じ金額探し", "找一样的价钱", "Find the same amount" };
	public static readonly string[] CardMatchGameName = new string[] { "알바 짝 맞추기", "ペアバイト探し", "兼职找对儿", "Guessing card match" };

	public static readonly string[] GameChoicePrompts = new string[] { "오늘은 어떤 게임을 해볼까", "今日はどんなゲームをやってみようかな", "今天要玩什么游戏呢", "What game shall i play today?" };
	public static readonly string[] InternetRoomEndTexts = new string[] { "피씨방 시간이 끝났네, 더이상 할일은 없겠지", "時間切れだね。もう行くか。", "网吧时间到了.已经没有事干了吧", "The internet room is over. There's nothing more to do" };

	/// <summary>
	/// Opens cyan color and size 50 for the coin count that follows; BestRecordSuffix closes both
	/// tags, so the two must be joined in this order with the count between them.
	/// </summary>
	public static readonly string[] CoinsObtainedPrefix = new string[] { "얻은 동전 수\n<color=cyan><size=50>", "獲得したコインの数\n<color=cyan><size=50>", "得到的硬币数\n<color=cyan><size=50>", "Obtained coins\n<color=cyan><size=50>" };
	/// <summary>
	/// The Korean, Japanese and Chinese entries start with the count unit for the number before
	/// them, while the English entry has none. For example, 7 followed by the Korean entry reads "7
	/// 개". Each entry ends by opening orange for the best-record value.
	/// </summary>
	public static readonly string[] BestRecordSuffix = new string[] { " 개</size></color>\n\n최고기록\n<color=orange>", "個</size></color>\n\n最高記録\n<color=orange>", " 个</size></color>\n\n最高纪录\n<color=orange>", "</size></color>\n\nBest record\n<color=orange>" };
	/// <summary>
	/// Starts by closing the orange tag left open for the best record, then opens yellow for the
	/// reward amount appended after it.
	/// </summary>
	public static readonly string[] RewardSuffix = new string[] { "개</color>\n\n<color=yellow>보상금 : ", "個</color>\n\n<color=yellow>報酬 : ", "个</color>\n\n<color=yellow>奖赏金 : ", "</color>\n\n<color=yellow>Reward : " };
	/// <summary>
	/// Goes after the reward amount when a record is beaten. It opens orange for the doubled
	/// figure, so a reward of 150 would read "X2 ... = 300".
	/// </summary>
	public static readonly string[] RenewalBonusTexts = new string[] { "\nX2 (최고기록 갱신 보너스)\n= <color=orange>", "\nX2 （最高記録更新ボーナス）\n= <color=orange>", "\nX2 (刷新最高纪录奖赏)\n= <color=orange>", "\nX2 (Renewal bonus)\n= <color=orange>" };
	/// <summary>
	/// Closes two color tags at once, matching the yellow opened by RewardSuffix and the orange
	/// opened by RenewalBonusTexts.
	/// </summary>
	public static readonly string[] ObtainedLabels = new string[] { "획득</color></color>", "獲得</color></color>", "获得</color></color>", "</color></color>" };
	/// <summary>
	/// Same as RewardSuffix, except that it also opens size 50 for the reward amount.
	/// </summary>
	public static readonly string[] RewardLabels = new string[] { "개</color>\n\n<color=yellow><size=50>보상금 : ", "個</color>\n\n<color=yellow><size=50>報酬 : ", "个</color>\n\n<color=yellow><size=50>奖赏金 : ", "</color>\n\n<color=yellow><size=50>Reward : " };


	public static readonly string[] GameOverLabels = new string[] { "게임종료", "ゲーム終了", "游戏结束", "Game Over" };
	public static readonly string[] GameStartLabels = new string[] { "게임시작", "ゲーム開始", "游戏开始", "Game Start" };
	public static readonly string[] LeagueTitleLong = new string[] { "리그 오버워치 레전드", "<size=55>リーグ・オバワチ・レジェンド</size>", "秒表传奇", "Legue Overwatch Legend" };
	public static readonly string[] TwentyFirstCenturyIntro = new string[] { "21세기 최고의 \n전략액션슈팅퍼즐시뮬레이션 게임", "21世紀最高の\n戦略アクションシューティングパズルシミュレーション・ゲーム", "21世纪最佳\n战略动作拼图模拟游戏", "The 21st Century's Best\nAction Shooting Puzzle Game" };
	/// <summary>
	/// The stated formula is gold per click times coins found. With 4 gold per click and 10 coins
	/// that gives 40, or 80 when the previous record is beaten.
	/// </summary>
	public static readonly string[] CoinRewardDescriptions = new string[] { "보상 : <color=brown>클릭당 골드 X 얻은 동전 수</color>\n\n※ 기존 기록을 갱신하면 = 보상 X 2", "報酬 : <color=brown>クリック収入ゴールド X 獲得したコインの数</color>\n\n※ 既存記録を更新した時 = 報酬 X 2", "奖赏 : <color=brown>点击算黄金 X 得到的硬币数</color>\n\n※ 更新现有记录 = 奖赏 X 2", "Reward : <color=brown>gold per click X obtained coins</color>\n\n※If you renew the record = 2 times" };
	public static readonly string[] FoundCoinCountLabels = new string[] { "찾은 동전 개수 : ", "探したコインの数 : ", "找硬币的数 : ", "Found number of coins : " };
	public static readonly string[] PreviousBestLabels = new string[] { "\n이전 최고기록 : ", "\n以前最高記録 : ", "\n之前最高纪录 : ", "\nPrevious best : " };
	/// <summary>
	/// The Korean, Japanese and Chinese entries attach directly to the preceding amount, while the
	/// English entry supplies its own leading space.
	/// </summary>
	public static readonly string[] RewardObtainedTexts = new string[] { "을 얻었습니다.", "を獲得しました。", "得到了", " is reward" };
	/// <summary>
	/// The Japanese entry shrinks its own size to 25, so the longer phrase fits where the other
	/// languages use the default size.
	/// </summary>
	public static readonly string[] FoundRemainingLabels = new string[] { "찾은 개수 / 남은 횟수", "<size=25>探したコインの数 / 残り回数</size>", "找的数 ／ 剩的次数", "Found / Remaning" };
	public static readonly string[] SuperPowerPuzzleIntro = new string[] { "21세기 단 하나뿐인 \n슈퍼 울트라 파워 퍼즐게임", "<size=36>２１世紀たった一つだけの\nスーパーウルトラパワーパズル・ゲーム</size>", "21世纪独一无二的\n超级超级力量拼图游戏", "The 21st Century's Only\nSuper Ultra Power Game" };

	public static readonly string[] BehindBookCoinGameName = new string[] { "책 뒤에 동전 찾기", "本の裏のコイン探し", "书后面找硬币", "Find a coin in the back of a book" };
	public static readonly string[] CoinMemoryInstructions = new string[] { "순간적으로 깜빡이는 동전의 위치를 기억해\n동전을 모두 찾아보세요!", "瞬間的にちらつくコインの位置を覚え、\nすべてのコインを探しましょう！", "记住瞬息万变的硬币的位置\n硬币都找找吧!", "Remember the location of the flickering coins\ninstantly and find all the coins!" };
	/// <summary>
	/// Tiers are read from the top down. For example, 12 coins falls under "10 or more" for ×30, or
	/// ×60 with a new record, while 20 coins gives ×100. No tier is listed below 3 coins.
	/// </summary>
	public static readonly string[] CoinRewardTiers = new string[] { "보상 :\n20개 : 클릭당 골드 x 100\n15개 이상 : 클릭당 골드 x 50\n10개 이상 : 클릭당 골드 x 30\n5개 이상 : 클릭당 골드 x 20\n3개 이상 : 클릭당 골드 x 10\n\n최고 기록을 갱신하면 보상 x2", "報酬 :\n２０個 : クリック収入ゴールド x 100\n15個以上 : クリック収入ゴールド x 50\n10個以上 : クリック収入ゴールド x 30\n5個以上 : クリック収入ゴールド x 20\n3個以上 : クリック収入ゴールド x 10\n\n最高記録を更新したら、報酬x２", "奖赏 :\n２０个 : 点击算黄金 x 100\n15个以上 : 点击算黄金 x 50\n10个以上 : 点击算黄金 x 30\n5个以上 : 点击算黄金 x 20\n3个以上 : 点击算黄金 x 10\n\n最高纪录更行奖赏 x2", "Reward : \nAll : gold per click x 100\n15up : gold per click x 50\n10up : gold per click x 30\n5up : gold per click x 20\n3up : gold per click x 10\n\nIf you renew the record then 2 times" };


	/// <summary>
	/// Large-number unit suffix. The English entry includes a leading space, while the others
	/// attach directly to the number.
	/// </summary>
	public static readonly string[] BillionUnitLabels = new string[] { "억", "億", "亿", " B" };


	/// <summary>
	/// Opens size 50 and orange for the clear time. Both NewRecordAchievedTexts and
	/// PreviousBestRecordTexts begin by closing them, so exactly one of the two follows the time
	/// value.
	/// </summary>
	public static readonly string[] ClearTimeLabels = new string[] { "모두 찾는데 걸린 시간\n<size=50><color=orange>", "すべて探すまでかかった時間\n<size=50><color=orange>", "找所有的时间\n<size=50><color=orange>", "Clear time\n<size=50><color=orange>" };
	/// <summary>
	/// Used when the clear time is a new best. It closes the time tags, then reopens size and
	/// orange before the reward amount.
	/// </summary>
	public static readonly string[] NewRecordAchievedTexts = new string[] { "</color></size>\n최고기록 달성!\n\n<size=50><color=orange>보상금 : ", "</color></size>\n最高記録達成！\n\n<size=50><color=orange>報酬 : ", "</color></size>\n最高纪录达成！\n\n<size=50><color=orange>奖赏金 : ", "</color></size>\nRenewal record!\n\n<size=50><color=orange>Reward : " };
	/// <summary>
	/// The alternative to NewRecordAchievedTexts when no record was set. The previous best value is
	/// appended after the trailing newline.
	/// </summary>
	public static readonly string[] PreviousBestRecordTexts = new string[] { "</color></size>\n이전 최고기록\n", "</color></size>\n以前最高記録\n", "</color></size>\n之前最高纪录\n", "</color></size>\nPrevious Best\n" };
	/// <summary>
	/// Goes after the previous best value, separating it by a blank line and opening size and
	/// orange for the reward amount.
	/// </summary>
	public static readonly string[] RewardAmountLabels = new string[] { "\n\n<size=50><color=orange>보상금 : ", "\n\n<size=50><color=orange>報酬 : ", "\n\n<size=50><color=orange>奖赏金 : ", "\n\n<size=50><color=orange>Reward : " };
	public static readonly string[] BestPowerPuzzleIntro = new string[] { "21세기 최고의\n슈퍼 울트라 파워 퍼즐게임", "<size=36>２１世紀最高の\nスーパーウルトラパワーパズル・ゲーム</size>", "21世纪独一无二的\n超级超级力量拼图游戏", "The 21st Century's Best\nSuper Ultra Power Game" };
	public static readonly string[] SameAmountGameTitle = new string[] { "같은 금액 찾기", "同じ金額探し", "找一样的价钱", "Find the same amount" };
	public static readonly string[] SameAmountInstructions = new string[] { "표시된 금액을 찾아 빠르게 클릭하여\n신기록을 세워 보세요!", "表示された金額を探し、速くクリックして\n新記録を作りましょう！", "找到显示的金额,快速点击,创建\n新记录!", "Find the amount displayed and click\non it quickly to set a new record!" };
	/// <summary>
	/// Tiers are chosen by elapsed time. For example, 90 seconds falls within 2 minutes for ×100,
	/// while 250 seconds exceeds 4 minutes for ×30. A new best time doubles the reward.
	/// </summary>
	public static readonly string[] SameAmountRewardTiers = new string[] { "보상 :\n1분 이내 : 클릭당 골드 x 150\n2분 이내 : 클릭당 골드 x 100\n3분 이내 : 클릭당 골드 x 70\n4분 이내 : 클릭당 골드 x 50\n4분 이상 : 클릭당 골드 x 30\n\n#최고 기록을 갱신하면 보상 x2", "報酬 :\n1分以内 : クリック収入ゴールド x 150\n2分以内 : クリック収入ゴールド x 100\n3分以内 : クリック収入ゴールド x 70\n4分以内 : クリック収入ゴールド x 50\n4分以上 : クリック収入ゴールド x 30\n\n#最高記録を更新したら、報酬 x2", "奖赏 :\n一分以内 : 点计算黄金 x 150\n２分以内 : 点计算黄金 x 100\n3分以内 : 点计算黄金 x 70\n4分以内 : 点计算黄金 x 50\n4分以上 : 点计算黄金 x 30\n\n#最高纪录更新的话奖赏 x2", "Reward :\nWithin 1min : gold per click x 150\nWithin 2min : gold per click x 100\nWithin 3min : gold per click x 70\nWithin 4min : gold per click x 50\n4More min : gold per click x 30\n\nIf you renew the record then 2 times" };


	public static readonly string[] SameAmountHint = new string[] { "같은 금액을 찾아 클릭해 보세요!", "同じ金額を探してクリックしましょう！", "找一样的金额点击！", "Find the same amount and click on it!" };
	public static readonly string[] TimeLabels = new string[] { "시간", "時間", "时间", "Time" };
	public static readonly string[] KingPowerIntro = new string[] { "21세기 최고의\n슈퍼 울트라 파워 퍼즐게임", "<size=36>21世紀最高の\nスーパーウルトラパワーパズル・ゲーム</size>", "21世纪独一无二的\n超级超级力量拼图游戏", "The 21st Century's Best\nSuper King Power Game" };
	/// <summary>
	/// Same wording as CardMatchGameName, except that the English entry reads "part-timer's match".
	/// </summary>
	public static readonly string[] PartTimerGameTitle = new string[] { "알바 짝 맞추기", "ペアバイト探し", "兼职找对儿", "Guessing part-timer's match" };

	public static readonly string[] CardMatchInstructions = new string[] { "뒤집힌 카드를 클릭해 빠른시간 내에 \n짝을 모두 맞춰주세요!", "カードをクリックして速い時間内に\nペアを合わせましょう！", "请点击翻过来的卡片,在最短的时间内将\n机对齐!", "Click on the overturned card\nto guess all the matches quickly" };

	/// <summary>
	/// Repeats the time tiers of SameAmountRewardTiers in a separate array, so a change to one
	/// table must be copied to the other by hand.
	/// </summary>
	public static readonly string[] CardMatchRewardTiers = new string[] { "보상 :\n1분 이내 : 클릭당 골드 x 150\n2분 이내 : 클릭당 골드 x 100\n3분 이내 : 클릭당 골드 x 70\n4분 이내 : 클릭당 골드 x 50\n4분 이상 : 클릭당 골드 x 30\n\n#최고 기록을 갱신하면 보상 x2", "報酬 :\n1分以内 : クリック収入ゴールド x 150\n2分以内 : クリック収入ゴールド x 100\n3分以内 : クリック収入ゴールド x 70\n4分以内 : クリック収入ゴールド x 50\n4分以上 : クリック収入ゴールド x 30\n\n#最高記録を更新したら、報酬 x2", "奖赏 :\n一分以内 : 点击算黄金 x 150\n2分以内 : 点击算黄金 x 100\n3分以内 : 点击算黄金 x 70\n4分以内 : 点击算黄金 x 50\n4分以上 : 点击算黄金 x 30\n\n#最高纪录更新的话奖赏 x2", "Reward :\nWithin 1min : gold per click x 150\nWithin 2min : gold per click x 100\nWithin 3min : gold per click x 70\nWithin 4min : gold per click x 50\nMore 4min : gold per click x 30\n\nIf you renew the record then 2 times" };
	public static readonly string[] CardMatchHint = new string[] { "같은 알바 카드를\n찾아 보세요!", "同じバイトのカードを\n探しましょう！", "一样的兼职卡\n找找看！", "Find the same\npart-timer card!" };
	/// <summary>
	/// Label for the running count of matched cards in the card-pairing game.
	/// </summary>
	public static readonly string[] CardsAnsweredLabels = new string[] { "맞춘 카드 수", "合わせたカードの数", "答对卡数", "Number of cards answered" };
}
