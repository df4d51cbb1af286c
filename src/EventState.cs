/// <summary>
/// GameSaveData.EventPurchaseArray values: 0 (never saved) until the cash reaches the tier, 1 while
/// the sale runs, 2 once it has ended or was bought.
/// </summary>
public enum EventState
{
	WAIT,
	ACTIVE,
	END,
}
