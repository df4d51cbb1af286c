/// <summary>
/// Holds localized text for sale events: titles, a countdown label, and the discount and bundle
/// amounts offered.
/// </summary>
public class SaleEventTexts
{
	/// <summary>
	/// Starts with a space in every entry except the Chinese one, so it reads as a suffix after
	/// text placed before it.
	/// </summary>
	public static readonly string[] AchievementSaleTitles = new string[]
	{
		" 달성 기념 할인 특가",
		" 達成記念割り引き特価",
		"达成纪念特价打折",
		" achievement! Discount specials"
	};

	/// <summary>
	/// Every entry except the English one ends with a line break, so the remaining time appears on
	/// the next line.
	/// </summary>
	public static readonly string[] EventRemainingTimeLabels = new string[]
	{
		"이벤트 종료까지 남은 시간\n",
		"イベント終了まで残り時間\n",
		"活动结束剩余时间\n",
		"Remaining time until the end"
	};

	public static readonly string[] AnniversarySaleTitles = new string[]
	{
		"거지키우기 2주년 기념 세일",
		"<size=35>「ベガーそだち」２周年記念セール</size>",
		"养乞丐2周年纪念打折",
		"2nd anniversary sale of Game!"
	};

	public static readonly string[] EightyPercentOffTexts = new string[]
	{
		"80% 할인 \n특가 이벤트!",
		"80％割り引き\n特価イベント！",
		"80%打折\n特价活动！",
		"80% Off\nEvent!"
	};

	/// <summary>
	/// The Japanese bundle labels here and below break the line before the amount.
	/// </summary>
	public static readonly string[] FiveHundredManaTexts = new string[]
	{
		"마나 500개",
		"ポーション \n500個",
		"药水500个",
		"500 Manas"
	};

	public static readonly string[] TwentyGoldenManaTexts = new string[]
	{
		"황금마나 20개",
		"ゴールドポーション \n20個",
		"黄金药水20个",
		"20 Golden manas"
	};

	public static readonly string[] FiftyPercentOffTexts = new string[]
	{
		"50% 할인 \n특가 이벤트!",
		"50％割り引き\n特価イベント！",
		"50%打折\n特价活动！",
		"50% Off\nEvent!"
	};

	public static readonly string[] FourHundredManaTexts = new string[]
	{
		"마나 400개",
		"ポーション \n400個",
		"药水400个",
		"400 Manas"
	};

	public static readonly string[] ThirtyGoldenManaTexts = new string[]
	{
		"황금마나 30개",
		"ゴールドポーション \n30個",
		"黄金药水30个",
		"30 Golden manas"
	};
}
