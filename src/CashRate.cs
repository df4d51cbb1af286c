/// <summary>
/// Two cash rates, cashPerTab as 0 and cashPerSecond as 1.
/// </summary>
public enum CashRate
{
	cashPerTab = 0,
	cashPerSecond,	
}
