/// <summary>
/// Holds localized labels for the fish book and fish cooking screens, in the same four-language
/// order as the other text classes. Each catch label ends with " X " and a space, the form of a
/// multiplier placed before a quantity. For example, "Crab X " followed by 3 reads "Crab X 3".
/// </summary>
public class FishCookingTexts
{
	public static readonly string[] FishBookTitles = new string[]
	{
		"물고기 도감",
		"魚図鑑",
		"鱼的图鉴",
		"Illustrated fish book"
	};

	/// <summary>
	/// The ten catch labels from here through WhaleLabels share one pattern and differ only in the
	/// creature named.
	/// </summary>
	public static readonly string[] RedFishLabels = new string[]
	{
		"빨간 물고기 X ",
		"赤の魚 X ",
		"红色鱼 X ",
		"Red Fish X "
	};

	public static readonly string[] YellowFishLabels = new string[]
	{
		"노란 물고기 X ",
		"黄色の魚 X ",
		"黄色鱼 X ",
		"Yellow Fish X "
	};

	public static readonly string[] MolaLabels = new string[]
	{
		"개복치 X ",
		"マンボウ X ",
		"河豚 X ",
		"Commonmola X "
	};

	public static readonly string[] CrabLabels = new string[]
	{
		"게 X ",
		"かに X ",
		"蟹 X ",
		"Crab X "
	};

	public static readonly string[] JellyfishLabels = new string[]
	{
		"해파리 X ",
		"クラゲ X ",
		"水母 X ",
		"JellyFish X "
	};

	public static readonly string[] SeahorseLabels = new string[]
	{
		"해마 X ",
		"海馬 X ",
		"海马 X ",
		"Hippocampus X "
	};

	public static readonly string[] OctopusLabels = new string[]
	{
		"문어 X ",
		"たこ X ",
		"章鱼 X ",
		"Octopus X "
	};

	public static readonly string[] MarlinLabels = new string[]
	{
		"청새치 X ",
		"マカジキ X ",
		"青鸟 X ",
		"Bluemarlin X "
	};

	public static readonly string[] SharkLabels = new string[]
	{
		"상어 X ",
		"サメ X ",
		"鲨鱼 X ",
		"Shark X "
	};

	public static readonly string[] WhaleLabels = new string[]
	{
		"고래 X ",
		"クジラ X ",
		"鲸 X ",
		"Whale X "
	};

	/// <summary>
	/// Ends in a colon and a space, so the count itself comes from whatever text follows.
	/// </summary>
	public static readonly string[] CookCountLabel = new string[]
	{
		"요리를 만든 횟수 : ",
		"料理を作った回数 : ",
		"做料理的次数 : ",
		"Number of cooks : "
	};

	/// <summary>
	/// The Japanese and English titles break onto two lines, while the Korean and Chinese titles
	/// stay on one.
	/// </summary>
	public static readonly string[] CookingRankingTitles = new string[]
	{
		"요리왕 랭킹",
		"料理キング\nランキング",
		"料理王 排行榜",
		"Cooking king\nRanking"
	};

	public static readonly string[] FishDishButtonLabels = new string[]
	{
		"물고기 요리 만들기",
		"魚料理を作る",
		"做鱼料理",
		"Making fish dishes"
	};
}
