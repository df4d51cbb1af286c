/*
 * Drives one country entry on the country screen and its matching marker on the world map. Init
 * must run first: it fills the labels and component references from the child index and draws the
 * locked or opened look from the current state. SetButton wires the buy button to Buy while locked
 * and to ShowCard once opened, then asks the screen to refresh its buttons. Buying takes cash,
 * adds this country's tax to the shared donation totals and saves.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Country : MonoBehaviour
{
    public string countryName;
    public double startCost;
    public int countryIndex;
    /// <summary>
    /// Per-second tax this country adds once opened, set from startCost in Init.
    /// </summary>
    public ObscuredDouble currentTax;
    public ObscuredInt state;
    public Image image_btn;
    public Image image_buy;
    public Text txt_name;
    public Text txt_startCost;
    public Text txt_startTax;
    public Transform worldmapPoint;
    public double increaseValue;
    readonly double defaultIncreaseValue = 5;

    /// <summary>
    /// The index i selects the name, the cost and the world map child, so list order and child
    /// order must match. Init reads state but never sets it, so state has to be restored before
    /// this call.
    /// </summary>
    public void Init(int i)
    {
        countryName = CountryTexts.countryNameList[Localization.CurrentLanguageIndex, i];
        startCost = CountryTexts.countryCostList[i];
        countryIndex = i;
        image_btn = GetComponent<Image>();
        image_buy = transform.Find("image_buy").GetComponent<Image>();
        txt_name = transform.Find("txt_name").GetComponent<Text>();
        txt_startCost = transform.Find("txt_startCost").GetComponent<Text>();
        txt_startTax = transform.Find("txt_startTax").GetComponent<Text>();
        // The world map lives under the grandparent, so this object must sit two levels below it.
        worldmapPoint = transform.parent.parent.Find("worldmap").GetChild(i);
        SetWorldmap();
        // For example, a startCost of 1,000,000 gives 1,000,000 × 0.000002 = 2 per second.
        currentTax = startCost * 2e-06;

        txt_name.text = countryName;
        txt_startCost.text = CountryTexts.startLocalizationList[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(startCost);
        txt_startTax.text = "+" + NumberTextFormatter.SetUnitForCash(currentTax) + UnitLabels.PerSecondUnits[Localization.CurrentLanguageIndex];
        if (state == (int)CountryState.locked)
        {
            Sprite thisSprite = UIManager.Instance.sceneMain.buttonSpriteArr[0];
            image_buy.sprite = thisSprite;
            image_buy.GetComponentInChildren<Text>().text = AssetTexts.PurchaseButtonLabel[Localization.CurrentLanguageIndex];
            txt_startCost.gameObject.SetActive(true);
        }
        else
        {
            Sprite thisSprite = UIManager.Instance.sceneMain.buttonSpriteArr[1];
            image_buy.sprite = thisSprite;
            image_buy.GetComponentInChildren<Text>().text = CountryTexts.investmentLocalizationList[Localization.CurrentLanguageIndex];
            image_btn.color = GameConstants.PaleYellow;
            txt_startCost.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Picks one of three tints: opened, locked and affordable, or locked and too costly.
    /// </summary>
    public void CheckBuyButton()
    {
        if (state == (int)CountryState.opened)
        {
            image_btn.color = GameConstants.PaleYellow;
        }
        else if (DataMgr.Instance.cash >= startCost)
        {
            image_btn.color = GameConstants.Parchment;
        }
        else
        {
            image_btn.color = GameConstants.PureWhite;
        }
    }

    public void SetButton()
    {
        transform.Find("image_buy").GetComponent<Button>().onClick.AddListener(() => {
            if (state == (int)CountryState.locked)
            {
                Buy();
            }
            else
            {
                ShowCard();
            }
            // Runs after either branch so every entry on the screen updates its tint, including
            // when a purchase changed the cash.
            transform.parent.parent.GetComponent<SceneMain_Country>().CheckButton();
        });
    }

    public void Buy()
    {
        // If the country is already opened or cash is short, nothing changes and nothing is saved.
        if (state == (int)CountryState.locked && DataMgr.Instance.cash >= startCost)
        {
            CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.country, countryIndex);
            UIManager.Instance.bottomBar.SetActiveQuestText();
            // State changes before SetWorldmap below, so the marker is shown for the new purchase.
            state = (int)CountryState.opened;

            DataMgr.Instance.SubtractCash(startCost);
            image_btn.color = GameConstants.PaleYellow;
            txt_startCost.gameObject.SetActive(false);
            Sprite thisSprite = UIManager.Instance.sceneMain.buttonSpriteArr[1];
            image_buy.sprite = thisSprite;
            image_buy.GetComponentInChildren<Text>().text = CountryTexts.investmentLocalizationList[Localization.CurrentLanguageIndex];

            CountryTaxTracker countryTax = DataMgr.Instance.main.Donations;
            // The tax values are cast to double, added, and the sum is stored back as TotalTax.
            countryTax.TotalTax = (double)countryTax.TotalTax + (double)currentTax;
            DataMgr.Instance.main.Donations.ownedCountryCount++;
            UIManager.Instance.sceneMain.SetText();
            SetWorldmap();

            DataMgr.Instance.Save();

            transform.parent.parent.GetComponent<SceneMain_Country>().ShowSelectPoint(countryIndex);
        }
    }

    void ShowCard()
    {
        transform.parent.parent.GetComponent<SceneMain_Country>().ShowSelectPoint(countryIndex);
        // The cartoon replays only when this country's flag in that unlock table is set.
        if (CartoonMgr.Instance.isUnlockCartoonArr[21][countryIndex])
        {
            CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.country, countryIndex);
        }
    }

    public void SetWorldmap()
    {
        if (state == (int)CountryState.locked)
        {
            worldmapPoint.gameObject.SetActive(false);
        }
        else
        {
            worldmapPoint.gameObject.SetActive(true);
        }
    }
}
