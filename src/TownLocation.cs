/// <summary>
/// Implicit values 0 to 20, so house is 0, River 17 and main 20.
/// </summary>
public enum TownLocation
{
	house,
	donate,
	todayAcademy,
	todayLottery,
	fortune,
	bank,
	pcCafe,
	park,
	airport,
	superMarket,
	cafe,
	theater,
	hospital,
	martialGym,
	library,
	mall,
	farm, 
	River,     // 강
	School,    // 학교
	Aquarium,  // 수족관
	main,
}
