/// <summary>
/// Holds the sleep and wake prompt text as four-entry static arrays in Korean, Japanese, Chinese
/// and English order. ManaCostLabel, ManaSleepButtonText and NextMorningStartText read as one
/// sentence in that order, and a size tag opened in one of them is closed in a later one.
/// </summary>
public class SleepPromptText {
	public static readonly string[] VillageNames = new string[]{"한푼 마을", "いちもんタウン", "一分村", "One penny village"};
	public static readonly string[] SleepOneManaDescription = new string[]{"     1개를 사용해서\n일찍자고 일찍일어나기", "     １個を使って\n早寝早起きをする", "     使用一个\n早睡早起来", "     Use one to sleep\nearly and get up early"};
	/// <summary>
	/// Leaves &lt;size=30&gt; open for the text that follows; the English entry is string.Empty,
	/// while the English ManaSleepButtonText entry is complete on its own.
	/// </summary>
	public static readonly string[] ManaCostLabel = new string[]{"<size=37><color=#2196F3>마나 1개</color></size><size=30>", "<size=37><color=#2196F3>ポーション１個</color></size><size=30>", "<size=30>", string.Empty};
	public static readonly string[] ManaSleepButtonText = new string[]{" 를 사용해서\n'일찍자고 일찍일어나기' 버튼을 누르면\n", "を使って\n「早寝早起き」ボタンを押したら\n", "<size=37><color=#2196F3>药水一个</color></size>使用\n“早睡早起”按钮", "<size=30>Use one mana\nto press the button and\nstart playing from the next morning</size>"};
	/// <summary>
	/// Ends with the &lt;/size&gt; that closes the size 30 tag from ManaCostLabel; the English
	/// entry is empty.
	/// </summary>
	public static readonly string[] NextMorningStartText = new string[]{" <color=yellow>바로 다음날 아침부터 플레이를 시작합니다.</color></size>", " <color=yellow>次の日の朝からプレイ始めます。</color></size>", " <color=yellow>就从第二天早上开始玩</color></size>", string.Empty};
	public static readonly string[] AlreadyMorningMessage = new string[]{"이미 아침입니다.", "もう朝です。", "已经是早上了。", "It's already morning"};
	public static readonly string[] NightWaitMessage = new string[]{"지금은 밤 이에요.\n마을을 돌아다니려면 아침이\n될때까지 기다려야 합니다.", "今は夜です。\nタウンに行くために朝に\nなるまでお待ちください。", "现在是晚上\n如果想在村里转转\n就要等到早上", "It's night now\nyou have to wait until\nmorning to go around village"};
	public static readonly string[] SleepTimeLabel = new string[]{"남은 시간", "残り時間", "剩余时间", "Sleep Time"};

	public static readonly string[] WatchVideoWakeButton = new string[]{"동영상 보고 바로 일어나기", "動画を見てすぐ起きる", "看完视频马上起来", "Get up right after the video"};
	/// <summary>
	/// The Japanese and Chinese entries name the item a potion, and only the English entry is
	/// reduced to size 29.
	/// </summary>
	public static readonly string[] ManaWakeButton = new string[]{"마나 1개로 바로 일어나기", "ポーション１個を使ってすぐ起きる", "药水一个马上起来", "<size=29>Get up right away with a mana</size>"};

}
