/// <summary>
/// Holds the fortune-teller text as four-entry static arrays in Korean, Japanese, Chinese and
/// English order, giving each of two readings a title, a button label and a fixed cost.
/// </summary>
public class FortuneTellingTexts {
	public static readonly string[] BoredFortuneIntroText = new string[]{"심심한데 운세나 한번...", "暇だから占い見てみようか...", "无聊看看运势...", "I'm bored, so what about the fortune..."};
	public static readonly string[] FortuneReactionText = new string[]{"음... 그렇구나", "ふむ...そうか", "嗯...原来如此", "Well.. i see.."};
	public static readonly string[] TodayFortuneTitle = new string[]{"오늘의 운세", "今日の運勢", "今天的运势", "Today's fortune"};
	public static readonly string[] LuckyLunchMenuTitle = new string[]{"오늘 행운의 점심메뉴", "今日のラッキーな昼ごはん", "今天幸运的中午菜单", "Lucky lunch menu"};
	/// <summary>
	/// Differs from TodayFortuneTitle only in the English entry, which is wrapped in a size 25 tag.
	/// </summary>
	public static readonly string[] TodayFortuneButton = new string[]{"오늘의 운세", "今日の運勢", "今天的运势", "<size=25>Today's fortune</size>"};
	public static readonly string[] FortuneCostHighLabel = new string[]{"복채  : 5만원", "占い料  : 5万円", "福彩  : 5万元", "Cost : 50,000$"};
	/// <summary>
	/// Only the Japanese entry is wrapped in a size 25 tag.
	/// </summary>
	public static readonly string[] LuckyLunchMenuButton = new string[]{"오늘 행운의 점심메뉴", "<size=25>今日のラッキーな昼ごはん</size>", "今天幸运的中午菜单", "Today's lucky lunch menu"};
	public static readonly string[] FortuneCostLowLabel = new string[]{"복채  : 100원", "占い料  : 100円", "福彩  : 100元", "Cost : 100$"};
}
