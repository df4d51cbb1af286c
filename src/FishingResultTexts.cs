/// <summary>
/// Holds localized labels for the fishing result screen: the caught-fish heading and two retry
/// buttons, one that spends mana and one that follows a video.
/// </summary>
public class FishingResultTexts
{
	public static readonly string[] CaughtFishLabels = new string[]
	{
		"낚은 물고기",
		"釣り上げた魚",
		"钓的鱼",
		"Hooked fish"
	};

	public static readonly string[] RetryManaLabels = new string[]
	{
		"마나 1개로\n다시하기",
		"<size=23>ポーション１個を\n使ってもう一度</size>",
		"黄金1个\n从心开始",
		"Repeat with\none mana"
	};

	public static readonly string[] RetryVideoLabels = new string[]
	{
		"동영상 보고\n다시하기",
		"動画を見て\nもう一度",
		"看视频\n从新开始",
		"What the video\nand try again"
	};
}
