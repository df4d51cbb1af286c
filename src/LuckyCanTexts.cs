/// <summary>
/// Holds the lucky-can lottery text in four-entry static arrays in Korean, Japanese, Chinese and
/// English order: purchase buttons and notices, Sunday closing and result messages, and two prize
/// tables. By its own text, the regular can is bought with money and checked on Sunday, while the
/// instant can costs one video view. Both tables list a reward for each rank as a share of the
/// money held, except rank 5, which is a flat amount.
/// </summary>
public class LuckyCanTexts {
	/// <summary>
	/// The Chinese entry has no yellow tag around Sunday.
	/// </summary>
	public static readonly string[] LuckyCanPurchasedNotice = new string[]{"행운 깡통을 구입했습니다.\n당첨여부는 <color=yellow>일요일</color>에\n확인 할 수 있습니다.", "ラッキーなカンを購入しました。\n当籤可否は<color=yellow>日曜日</color>に\n確認できます。", "买了幸运罐头\n有没有中奖周日\n能确认", "You bought a lucky can\nWhether you will win or not can be confirned\n on <color=yellow>Sunday</color>"};
	public static readonly string[] OccasionalLuckHopeText = new string[]{"요행을 바랄 수는 없지만 가끔은....!", "まぐれ当たりを望んではいけないけど、たまには...!", "虽然不能指望侥幸,但偶尔......!", "I can't hope for fluke, but sometimes...!"};
	/// <summary>
	/// Starts mid-sentence and closes &lt;/color&gt;&lt;/size&gt; tags it never opened, so it only
	/// forms valid markup after text that opens a size and a color tag.
	/// </summary>
	public static readonly string[] WinCongratulationsTitle = new string[]{"등 당첨!</color></size>\n축하합니다.\n", "等当籤!</color></size>\nおめでとうございます。\n", "等中奖!</color></size>\n祝贺\n", " place of win!</color></size>\nCongratulations"};
	/// <summary>
	/// Starts with the rank suffix, so a rank number comes before it, and leaves
	/// &lt;color=yellow&gt; open at the end.
	/// </summary>
	public static readonly string[] WinPrizeMoneyText = new string[]{"등에 당첨되었습니다.\n상금: <color=yellow>", "等当籤です。\n賞金: <color=yellow>", "等中奖了\n奖金: <color=yellow>", " place of win\nPrize money: <color=yellow>"};
	public static readonly string[] LuckyCanPurchaseButton = new string[]{"행운깡통 구입\n비용: <color=red>10,000원</color>", "ラッキーなカン購入\n費用: <color=red>10,000円</color>", "购买幸运罐头\n费用: <color=red>10,000元</color>", "Buy lucky can\ncost: <color=red>10,000$</color>"};
	public static readonly string[] InstantLuckyCanButton = new string[]{"<color=red>즉석 행운 깡통 </color>구입\n비용: 동영상 1회 시청", "<color=red><size=28>即席ラッキーなカン</size></color>購入\n費用: 動画1回視聴", "<color=red>即兴买了幸运罐头</color>\n费用: 视频一次收看", "<color=red><size=28>Buy instant luck can</size></color>\ncost: watch a video once"};
	public static readonly string[] LuckyCanPurchaseCompleteText = new string[]{"행운깡통 구입 완료\n<color=red>(일요일 당첨 확인)</color>", "ラッキーなカン購入完了\n<color=red>(結果は日曜日に確認)</color>", "买了幸运罐头完毕\n<color=red>（周日可以确认）</color>", "Lucky can purchase completed\n<color=red>(Check on Sunday)</color>"};
	public static readonly string[] CheckLuckyCanWinButton = new string[]{"행운깡통 당첨 확인", "ラッキーなカンの結果確認", "幸运罐头中奖确认", "Check the win of lucky can"};
	public static readonly string[] LuckyCanSundayClosedText = new string[]{"행운깡통\n일요일은 쉽니다.", "ラッキーなカン\n日曜日は休みます。", "幸运罐头\n星期日休息", "Lucky can\nSunday is off"};
	public static readonly string[] InstantLuckyCanSundayClosedText = new string[]{"즉석 행운 깡통\n일요일은 쉽니다.", "即席ラッキーなカン\n日曜日は休みます。", "即兴幸运罐头\n星期日休息", "Instant lucky can\nSunday is off"};
	/// <summary>
	/// Worked from the table: with 1,000,000 held, rank 2 is 10%, or 100,000, while rank 5 is a
	/// flat 10,000 whatever the amount held.
	/// </summary>
	public static readonly string[] LuckyCanPrizeTable = new string[]{"        행운 깡통\n1등 - 가진돈의 100%\n2등 - 가진돈의 10%\n3등 - 가진돈의 5%\n4등 - 가진돈의 1%\n5등 - 1만원", "        ラッキーなカン\n1等 - 持ち金の 100%\n2等 - 持ち金の 10%\n3等 - 持ち金の 5%\n4等 - 持ち金の 1%\n5等 - 1万円", "        幸运罐头\n1等 - 拥有的钱 100%\n2等 - 拥有的钱 10%\n3等 - 拥有的钱 5%\n4等 - 拥有的钱 1%\n5等 - 1万元", "        Lucky can\n1st - 100% of your $\n2nd - 10% of your $\n3rd - 5% of your $\n4th - 1% of your $\n5th - 10,000$"};
	/// <summary>
	/// Matches LuckyCanPrizeTable except at rank 1, which is 30% instead of 100%.
	/// </summary>
	public static readonly string[] InstantLuckyCanPrizeTable = new string[]{"     즉석 행운 깡통\n1등 - 가진돈의 30%\n2등 - 가진돈의 10%\n3등 - 가진돈의 5%\n4등 - 가진돈의 1%\n5등 - 1만원", "     即席ラッキーなカン\n1等 - 持ち金の 30%\n2等 - 持ち金の 10%\n3等 - 持ち金の 5%\n4等 - 持ち金の 1%\n5等 - 1万円", "     即兴幸运罐头\n1等 - 拥有的钱30%\n2等 - 拥有的钱10%\n3等 - 拥有的钱5%\n4等 - 拥有的钱1%\n5等 - 1万元", "     Instant lucky can\n1st - 30% of your $\n2nd - 10% of your $\n3rd - 5% of your $\n4th - 1% of your $\n5th - 10,000$"};

	/// <summary>
	/// The cap is literal text in each language.
	/// </summary>
	public static readonly string[] MaxLotteryPayoutText = new string[]{"최고 당첨금 10조원", "最高当籤金１０兆円", "最高中奖金10万亿元", "Max lottery payout 10 tril"};

}
