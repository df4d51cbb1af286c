/*
 * Holds the button, sprite and text references for a card screen, plus one static helper that
 * plays the intro cartoon. The helper reads an unlock flag from CartoonMgr's shared instance and
 * shows the intro cartoon through that manager's popup only when the flag is set.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
public partial class Card : MonoBehaviour
{
	private Button introButton;
	private Button foodButton;
	private Button backButton;
	private Button[] albaButtons;
	/// <summary>
	/// Jagged array, so each inner array is a separate row of buttons, and rows may differ in
	/// length.
	/// </summary>
	private Button[][] wealthButtons;
	private Button[] countryButtons;
	private Button[] donateButtons;
	/// <summary>
	/// Also jagged, so each town entry has its own button row of independent length.
	/// </summary>
	private Button[][] townButtons;
	public Sprite lockCard;
	public Sprite introCard;
	public Sprite foodCard;

	public Sprite[] albaCardArr;
	public Sprite[] wealthCardArr;
	public Sprite[] countryCardArr;
	public Sprite[] donateCardArr;
	[SerializeField]
	private Sprite[] CardIcon_do_09;

	public TownCard[] townCardArr;
	private bool inputWasBlocked;
	[SerializeField]
	private Sprite[] wealthIcon_0_2;
	[SerializeField]
	private Sprite[] wealthIcon_0_7;
	[SerializeField]
	private Sprite[] wealthIcon_0_10;
	[SerializeField]
	private Text txt_title;
	[SerializeField]
	private Text txt_intro;
	[SerializeField]
	private Text txt_alba;
	[SerializeField]
	private Text txt_wealth;
	[SerializeField]
	private Text txt_wealth_collection;
	[SerializeField]
	private Text txt_wealth_property;
	[SerializeField]
	private Text txt_wealth_building;
	[SerializeField]
	private Text txt_wealth_company;
	[SerializeField]
	private Text txt_country;
	[SerializeField]
	private Text txt_donate;
	[SerializeField]
	private Text txt_town;
	[SerializeField]
	private Text txt_town_academy;
	[SerializeField]
	private Text txt_town_lotto;
	[SerializeField]
	private Text txt_town_tarot;
	[SerializeField]
	private Text txt_town_bank;
	[SerializeField]
	private Text txt_town_pc;
	[SerializeField]
	private Text txt_town_park;
	[SerializeField]
	private Text txt_town_airport;
	[SerializeField]
	private Text txt_town_market;
	[SerializeField]
	private Text txt_town_cafe;
	[SerializeField]
	private Text txt_town_cinema;
	[SerializeField]
	private Text txt_town_hospital;
	[SerializeField]
	private Text txt_town_taekwondo;
	[SerializeField]
	private Text txt_town_library;
	[SerializeField]
	private Text txt_food;
	/// <summary>
	/// Static, so any action stored here is shared by every Card instance.
	/// </summary>
	private static UnityAction cachedIntroAction;
	private static UnityAction cachedFoodAction;

	private static void ShowIntroCartoon()
	{
		// Throws IndexOutOfRangeException if the outer array has fewer than 21 rows or row 20 is
		// empty; a false flag does nothing silently.
		if(CartoonMgr.Instance.isUnlockCartoonArr[20][0])
		{
			CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.intro, 0);
		}
	}
}
