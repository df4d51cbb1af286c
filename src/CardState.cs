namespace Common
{
	/// <summary>
	/// Where a card of the card-match game stands: still to be matched (DataInit's 0), or matched.
	/// </summary>
	public enum CardState
	{
		Closed,
		Matched
	}
}
