/// <summary>
/// Holds the convenience-food shop text in four-entry static arrays in Korean, Japanese, Chinese
/// and English order: three purchase buttons with prices fixed in the text, a prompt, and three
/// eating-sound lines.
/// </summary>
public class FoodShopTexts {
	/// <summary>
	/// Puts the item name and the price on two lines, with the price in red; the amount is literal
	/// text and is not filled in from a value.
	/// </summary>
	public static readonly string[] KimbapPurchaseText = new string[]{"삼각김밥 구입\n비용 : <color=red>1000원</color>", "おにぎり購入\n費用 : <color=red>1000円</color>", "购买三角饭团\n费用 : <color=red>1000元</color>", "Buy kimbap\ncost : <color=red>1000$</color>"};
	/// <summary>
	/// Only the Japanese entry is reduced to size 27.
	/// </summary>
	public static readonly string[] RamenPurchaseText = new string[]{"컵라면 구입\n비용 : <color=red>1500원</color>", "<size=27>カップラーメン購入\n費用 : <color=red>1500円</color></size>", "购买碗面\n费用 : <color=red>1500元</color>", "Buy ramen\ncost : <color=red>1500$</color>"};
	public static readonly string[] HotBarPurchaseText = new string[]{"핫바 구입\n비용 : <color=red>2000원</color>", "ハッパ購入\n費用 : <color=red>2000円</color>", "购买热狗\n费用 : <color=red>2000元</color>", "Buy hot bar\ncost : <color=red>2000$</color>"};
	public static readonly string[] WhatToEatTodayText = new string[]{"오늘은 뭘 먹을까", "今日は何を食べようか", "今天吃什么", "What shall i eat today?"};
	public static readonly string[] CrunchingSoundText = new string[]{"쩝쩝...쩝쩝쩝....", "もぐもぐ...もぐもぐもぐ...", "滋滋...滋滋滋....", "crunch crunch... crunch crunch.."};
	public static readonly string[] SlurpingSoundText = new string[]{"후루룩...하아...뜨거...후루루룩...", "チュル...チュルチュル..", "呼噜噜..哈啊...烫...呼噜噜噜...", "Slurping...Haaaa..It's hot..."};
	public static readonly string[] MunchingSoundText = new string[]{"냠냠...쩝쩝...", "もぐもぐ...くちゃくちゃ...", "粘粘...滋滋...", "crunch crunch..."};

}
