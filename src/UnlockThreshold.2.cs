/// <summary>
/// Fifteen thresholds in groups of five: beggar levels 0–4, mana 5–9, town 10–14.
/// </summary>
public enum UnlockThreshold
{
	beggarLevel_100 = 0,
	beggarLevel_200,
	beggarLevel_300,
	beggarLevel_400,
	beggarLevel_500,
	mana_50,
	mana_100,
	mana_200,
	mana_300,
	mana_500,
	town_10,
	town_50,
	town_100,
	town_300,
	town_500,
}
