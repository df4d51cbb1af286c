/*
 * Wires up the card menu. SetButton attaches click listeners to every button array, and each
 * generated button gets a small handler object that carries its own index, or its row and column.
 * SetText fills the menu's labels from localized label arrays using the current language index.
 * PlayIntroCartoon is the food button's listener and shows a cartoon only after an unlock check.
 * Both methods need the button and text fields to be assigned before they run.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Card : MonoBehaviour
{
    /// <summary>
    /// AddListener appends rather than replaces, so SetButton should run once per card. A second
    /// call would make every click invoke its handler twice.
    /// </summary>
    public void SetButton()
    {
        introButton.onClick.AddListener(ShowIntroCartoon);
        // The food button goes to PlayIntroCartoon rather than ShowIntroCartoon, so its click is
        // gated by an unlock flag.
        foodButton.onClick.AddListener(PlayIntroCartoon);//음식
        for (int c = 0; c < albaButtons.Length; c++)
        {
            // Each button gets its own handler holding its own index, so clicks don't all share
            // the final loop index.
            AlbaButtonHandler albaHandler = new AlbaButtonHandler();
            albaHandler.index = c;
            albaButtons[c].onClick.AddListener(albaHandler.ShowAlbaCartoon);
        }

        for (int f = 0; f < wealthButtons.Length; f++)
        {
            // Rows of the jagged array may differ in length, so the inner bound is read per row.
            // The handler keeps both coordinates; for example, the button at row 1, column 2 gets
            // Row = 1 and Column = 2.
            for (int e = 0; e < wealthButtons[f].Length; e++)
            {
                WealthButtonHandler wealthHandler = new WealthButtonHandler();
                wealthHandler.Row = f;
                wealthHandler.Column = e;
                wealthButtons[f][e].onClick.AddListener(wealthHandler.CheckTrack1ShowWealth2);
            }
        }

        for (int g = 0; g < countryButtons.Length; g++)
        {
            CountryButtonHandler countryHandler = new CountryButtonHandler();
            countryHandler.Index = g;
            countryButtons[g].onClick.AddListener(countryHandler.ShowCountryFromArray21);
        }

        for (int h = 0; h < donateButtons.Length; h++)
        {
            DonateButtonHandler donateHandler = new DonateButtonHandler();
            donateHandler.Index = h;
            donateButtons[h].onClick.AddListener(donateHandler.ShowDonateFromArray15);
        }

        for (int j = 0; j < townButtons.Length; j++)
        {
            // Same row-and-column scheme as the wealth grid, applied to the town buttons.
            for (int i = 0; i < townButtons[j].Length; i++)
            {
                TownButtonHandler townHandler = new TownButtonHandler();
                townHandler.Row = j;
                townHandler.Column = i;
                townButtons[j][i].onClick.AddListener(townHandler.ShowOffsetTwoSecond);
            }
        }

        backButton.onClick.AddListener(CloseCardMenu);
    }

    /// <summary>
    /// Static because it reads only the CartoonMgr singleton. If the flag at [20][1] is false the
    /// click does nothing; otherwise the popup shows the intro cartoon with argument 1.
    /// </summary>
    static void PlayIntroCartoon()
    {
        if (CartoonMgr.Instance.isUnlockCartoonArr[20][1])
        {
            CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.intro, 1);
        }
    }

    private void SetText()
    {
        // Every label array is indexed by the same language index, so each must have an entry for
        // every supported language. A shorter array throws IndexOutOfRangeException at its line
        // and leaves the labels after it unset.
        txt_title.text = CardCategories.CardLabels[Localization.CurrentLanguageIndex];
        txt_intro.text = CardCategories.IntroCategoryLabels[Localization.CurrentLanguageIndex];
        txt_alba.text = CardCategories.PartTimerCardLabels[Localization.CurrentLanguageIndex];
        txt_wealth.text = CardCategories.AssetCardLabels[Localization.CurrentLanguageIndex];
        txt_wealth_collection.text = CardCategories.CollectionLabels[Localization.CurrentLanguageIndex];
        txt_wealth_property.text = CardCategories.RealEstateLabels[Localization.CurrentLanguageIndex];
        txt_wealth_building.text = CardCategories.BuildingLabels[Localization.CurrentLanguageIndex];
        txt_wealth_company.text = CardCategories.CompanyLabels[Localization.CurrentLanguageIndex];
        txt_country.text = CardCategories.CountryCardLabels[Localization.CurrentLanguageIndex];
        txt_donate.text = CardCategories.DonationCardLabels[Localization.CurrentLanguageIndex];
        txt_town.text = CardCategories.PennyVillageCardLabels[Localization.CurrentLanguageIndex];
        txt_town_academy.text = CardCategories.TodayAcademyLabels[Localization.CurrentLanguageIndex];
        txt_town_lotto.text = CardCategories.LuckyCanRoomLabels[Localization.CurrentLanguageIndex];
        txt_town_tarot.text = CardCategories.FortuneHouseLabels[Localization.CurrentLanguageIndex];
        txt_town_bank.text = CardCategories.PennyBankLabels[Localization.CurrentLanguageIndex];
        txt_town_pc.text = CardCategories.PennyInternetCafeLabels[Localization.CurrentLanguageIndex];
        txt_town_park.text = CardCategories.PennyParkLabels[Localization.CurrentLanguageIndex];
        txt_town_airport.text = CardCategories.PennyAirportLabels[Localization.CurrentLanguageIndex];
        txt_town_market.text = CardCategories.PennyConvenienceStoreLabels[Localization.CurrentLanguageIndex];
        txt_town_cafe.text = CardCategories.CoffeeShopLabels[Localization.CurrentLanguageIndex];
        txt_town_cinema.text = CardCategories.TheaterLabels[Localization.CurrentLanguageIndex];
        txt_town_hospital.text = CardCategories.HospitalLabels[Localization.CurrentLanguageIndex];
        txt_town_taekwondo.text = CardCategories.TaekwondoStudioLabels[Localization.CurrentLanguageIndex];
        txt_town_library.text = CardCategories.SleepyLibraryLabels[Localization.CurrentLanguageIndex];
        txt_food.text = CardCategories.BuyingFoodLabels[Localization.CurrentLanguageIndex];
    }
}
