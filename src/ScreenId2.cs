/// <summary>
/// Twenty-three screen identifiers with implicit values, so main is 0 and system is 22.
/// </summary>
public enum ScreenId2
{
	main,
	main_menu,
	main_menu_wealth,
	town,
	town_menu,
	sleep,
	popup,
	usePopup,
	donatePopup,
	bankPopup,
	remainTimePopup,
	costumePopup,
	farmPopup,
	purchasePopup,
	saleEventPopup,
	saleEvent2Popup,
	popupCartoon,
	card,
	changePos,
	quest,
	option,
	attendanceRecord,
	system
}
