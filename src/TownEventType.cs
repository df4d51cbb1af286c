/// <summary>
/// Explicit values 0 to 21; the places from townEventTodayAcademy to townEventLibrary share numbers
/// with TownLocation, such as bank 5, but townDonate is 15 while TownLocation.donate is 1.
/// </summary>
public enum TownEventType
{
	alba = 0,
	wealth = 1,
	townEventTodayAcademy = 2,
	townEventTodayLottery = 3,
	townEventFortune = 4,
	townEventBank = 5,
	townEventPcCafe = 6,
	townEventPark = 7,
	townEventAirport = 8,
	townEventSuperMarket = 9,
	townEventCafe = 10,
	townEventTheater = 11,
	townEventHosptial = 12,
	townEventMartialGym = 13,
	townEventLibrary = 14,
	townDonate = 15,
	townEnter = 16,
	townTodayAcademyExecute = 17,
	townEventBankDeposit = 18,
	townEventBankThief = 19,
	intro = 20,
	country = 21,
}
