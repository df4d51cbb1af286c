/// <summary>
/// Two boost kinds numbered 0 and 1, matching the names and values of ShareRewardKind's first two
/// members.
/// </summary>
enum CashBoostKind
{
	boostCashPerTab = 0,
	boostCashPerSeconds,
}
