/// <summary>
/// Four languages numbered 0 to 3, with Korean first and default.
/// </summary>
public enum Language
{
	Korean = 0,
	Japanese,
	Chinese,
	English,
}
