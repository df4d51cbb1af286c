/// <summary>
/// Daily joke, wise saying and conversation headings, one per language index.
/// </summary>
public class DailyTrivia {
	public static readonly string[] JokeTexts = { "오늘의 아재개그", "今日のダジャレ",  string.Empty, string.Empty };
	public static readonly string[] SayingTexts = { "오늘의 명언", "今日の名言", "今天的名言", "Today's wise saying" };
	public static readonly string[] ConversationTexts = { "오늘의 회화", "今日の会話", string.Empty, string.Empty };
}
