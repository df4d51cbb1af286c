/*
 * Gardening screen text: the planting prompt, gourd growth notes, purchase confirmations and
 * unlock conditions. Entries follow the shared index order Korean, Japanese, Simplified Chinese,
 * English. Several entries are suffixes written to follow a number.
 */
using UnityEngine;
using UnityEngine.UI;
public class Gardening {
	public static readonly string[] PlantPrompts = new string[] { "오늘은 무엇을 심을까?", "今日は何を植えてみようか？", "今天要种什么呢？", "What shall I plant?" };
	public static readonly string[] BossBeggarNames = new string[] { "사장 거지", "社長ベガー", "老板乞丐", "Boss beggar" };
	public static readonly string[] GardeningLabels = new string[] { "텃밭 가꾸기", "菜園を培う", "种地", "Gardening" };
	/// <summary>
	/// States a 7-day growth period, which matches the "/ 7" total in DayProgressLabels. Changing
	/// the period means editing both arrays.
	/// </summary>
	public static readonly string[] GourdGrowthNotes = new string[] { "박이 열리기까지 <color=red>한푼마을 시간 7일</color> 이 걸립니다.\n열린 박을 터치하여 여러가지 보상들을 얻어보세요!", "<size=23>フクベが実るまで<color=red>「いちもんタウン」</color>の時間7日がかかります。\n実ったフクベをタッチしていろんな報酬を獲得しましょう！</size>", "剥开瓜子需要<color=red>7天</color>。\n点击剥开瓜子拿到各种的奖赏吧！", "It takes 7 days of village for the gourd to open\nTouch the open gourd to get various rewards!" };
	/// <summary>
	/// Suffix after a price, so the amount goes before it: 50 gives "50개로 텃밭을 구매하시겠습니까?" in Korean.
	/// </summary>
	public static readonly string[] BuyGardenConfirm = new string[] { "개로 텃밭을 구매하시겠습니까?", "個を使って菜園を購入しますか？", "个购买种地吗？", " used and purchase a vegetable garden?" };
	/// <summary>
	/// A single string rather than a per-language array, so a language index cannot be applied to
	/// it.
	/// </summary>
	public static readonly string UseWord = "用";
	/// <summary>
	/// Suffix for the elapsed day count: 3 followed by the Korean entry reads "3일 / 7일".
	/// </summary>
	public static readonly string[] DayProgressLabels = new string[] { "일 / 7일", "日 / 7日", "日 / 7日", "day / 7days" };
	public static readonly string[] WatchVideoHarvestLabels = new string[] { "동영상보고 바로 수확하기", "動画を見てすぐ収穫する", "看视频立刻收获", "Watch the video and ㅇㅇharvest right away" };
	/// <summary>
	/// The three activation conditions differ only in the day count: 200, 400 and 600.
	/// </summary>
	public static readonly string[] ActivationCondition200 = new string[] { "< 활성화 조건 > \n한푼마을 시간 200일", "< 活性化条件 > \n<size=22>タウンの時間 200日</size>", "< 活性化条件 > \n一分村时间200日", "<Activation condition>\nVillage time 200days" };
	public static readonly string[] ActivationCondition400 = new string[] { "< 활성화 조건 > \n한푼마을 시간 400일", "< 活性化条件 > \n<size=22>タウンの時間 400日</size>", "< 活性化条件 > \n一分村时间400日", "<Activation condition>\nVillage time 400days" };
	public static readonly string[] ActivationCondition600 = new string[] { "< 활성화 조건 > \n한푼마을 시간 600일", "< 活性化条件 > \n<size=22>タウンの時間 600日</size>", "< 活性化条件 > \n一分村时间600日", "<Activation condition>\nVillage time 600days" };
	/// <summary>
	/// The Japanese entries of these three purchase labels use "potion" for mana and shrink to size
	/// 17.
	/// </summary>
	public static readonly string[] BuyManas100Labels = new string[] { "마나100개로 바로 구입", "<size=17>ポーション100個ですぐ購入</size>", "药水100个立刻购买", "Buy directly with 100 Manas" };
	public static readonly string[] BuyManas200Labels = new string[] { "마나200개로 바로 구입", "<size=17>ポーション200個ですぐ購入</size>", "药水200个立刻购买", "Buy directly with 200 Manas" };
	public static readonly string[] BuyManas300Labels = new string[] { "마나300개로 바로 구입", "<size=17>ポーション300個ですぐ購入</size>", "药水300个立刻购买", "Buy directly with 300 Manas" };

}
