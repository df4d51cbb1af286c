/// <summary>
/// Four reward kinds; the first two share names and values with CashBoostKind.
/// </summary>
enum ShareRewardKind
{
	boostCashPerTab = 0,
	boostCashPerSeconds,
	inviteFriends,
	goFacebook,
}
