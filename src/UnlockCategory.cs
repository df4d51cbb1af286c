/// <summary>
/// Twelve unlock categories with explicit values 0 to 11.
/// </summary>
public enum UnlockCategory
{
	beggar = 0,
	alba = 1,
	wealth = 2,
	item = 3, 
	company = 4,
	country = 5,
	town = 6,
	canPower = 7,
	doll = 8,
	multi = 9,
	danceskin = 10,
	main = 11,
}
