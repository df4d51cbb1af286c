/// <summary>
/// Mana and golden mana labels in two forms: with a colon for "label : value" lines, and with a
/// trailing space for inline text.
/// </summary>
public class ManaLabels {
	public static readonly string[] ManaPrefixLabels =  {"마나 : ","ポーション : ","药水 : " ,"Mana : "};
	public static readonly string[] GoldenManaPrefixLabels =  {"황금 마나 : ","ゴールドポーション : ","黄金药水 : " ,"Golden mana : "};
	public static readonly string[] ManaInlineLabels =  {"마나 ","ポーション ","药水 " ,"Mana "};
	public static readonly string[] GoldenManaInlineLabels =  {"황금 마나 ","ゴールドポーション ","黄金药水 " ,"Golden mana "};
}
