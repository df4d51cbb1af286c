/// <summary>
/// Holds localized text for the cooking screen, with one static array per label or message. Every
/// array has four entries in the same order: Korean, Japanese, Chinese and English. The same
/// position therefore selects the same language in every array. Several entries carry rich-text
/// color and size tags and line breaks.
/// </summary>
public class CookingTexts
{
	public static readonly string[] CookButtonLabels = new string[]
	{
		"요 리 하 기",
		"料 理 す る",
		"做 料 理",
		"Cooking"
	};

	/// <summary>
	/// The colored span names the reward, one golden mana, which the sell message below also
	/// reports as gained.
	/// </summary>
	public static readonly string[] CookRewardHints = new string[]
	{
		"요리를 만들면, <color=red>황금마나(1개)</color>를 \n얻을 수 있습니다.",
		"料理を作ると、<color=red>ゴールドポーション（1個）</color>を\n取得できます。",
		"做料理的话，可得到<color=red>黄金药水（1个）</color>",
		"If you cook, you can get 1 golden mana"
	};

	/// <summary>
	/// The smaller suffix labels the recipe figures as held count over required count.
	/// </summary>
	public static readonly string[] RecipeHeaderLabels = new string[]
	{
		"<color=purple>요리 레시피</color> <size=25>(보유개수/필요개수)</size>",
		"<color=purple>料理レシピ</color> <size=25>(保有個数/必要個数)</size>",
		"<color=purple>料理食谱</color> <size=25>（持有数量/需要数量）</size>",
		"<color=purple>     Cooking recipe</color> <size=25>(Hold/Required)</size>"
	};

	public static readonly string[] MakeDishLabels = new string[]
	{
		"요리 만들기",
		"料理を作る",
		"做料理",
		"Cooking"
	};

	public static readonly string[] CookCompleteTitles = new string[]
	{
		"요리 완성!",
		"料理完成！",
		"料理完成！",
		"Complete the cooking!"
	};

	public static readonly string[] SellDishMessages = new string[]
	{
		"완성한 요리를 판매했습니다.\n<size=30><color=red>황금마나 1개</color></size>를 얻었습니다.",
		"完成した料理を販売しました。\n<size=30><color=red>ゴールドポーション 1個</color></size>を獲得しました。",
		"完成的料理叛卖\n<size=30><color=red>得到了黄金药水1个</color></size>",
		"You sold the dishes\n<size=30><color=red>Get 1 golden mana</color></size>"
	};

	public static readonly string[] ConfirmLabels = new string[]
	{
		"확인",
		"確認",
		"确认",
		"Check"
	};

	public static readonly string[] IngredientShortageMessages = new string[]
	{
		"레시피 재료가 부족합니다.",
		"レシピの材料が足りません。",
		"食谱材料不够",
		"There is a shortage of recipe ingredient"
	};
}
