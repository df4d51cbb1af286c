/// <summary>
/// Country.state as saved under countryState: 0 until the country is bought, 1 once it is owned.
/// </summary>
public enum CountryState
{
	locked,
	opened,
}
