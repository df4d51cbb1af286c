/*
 * Each instance drives one buyable asset row in a shop list. Init pulls the localized name and
 * base price from WealthLadder by rarity and index, binds the child UI elements, and shows the buy
 * or sell button according to the saved state. BuyWealth charges startCost, marks the asset owned,
 * adds it to Shop.accumulatedCost and saves, while SellWealth pays out currentCost, reverses the
 * total and saves. While owned, ChangeIncreaseValue rolls a random growth rate for the rarity and
 * AddCost applies it to currentCost. CheckBuyButton tints the row by ownership and affordability.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Advertisements;
using CodeStage.AntiCheat.ObscuredTypes;

public class Wealth : MonoBehaviour
{
    public string wealthName;
    public double startCost;
    /// <summary>
    /// Held as ObscuredDouble; reset to startCost on buy and sell, and grows through AddCost only
    /// while owned.
    /// </summary>
    public ObscuredDouble currentCost;
    /// <summary>
    /// Compared against 0 and 1 throughout, matching the State values, but stored as an int rather
    /// than the enum.
    /// </summary>
    public ObscuredInt state;

    /// <summary>
    /// The values of state, as saved under wealthState: 0 until bought, 1 while owned.
    /// </summary>
    public enum State
    {
        NotBuy,
        Enable,
    }
    public Image image_btn;
    public Image image_buy;
    public Text txt_name;
    public Text txt_startCost;
    public Text txt_currentCost;
    public Text txt_increasePercent;
    public int wealthType;
    public double increaseValue;
    #region VillageWealth
    /// <summary>
    /// _raritiy selects the table row and becomes wealthType, _sn the column. state and, for owned
    /// assets, currentCost must already be loaded, because the owned branch keeps currentCost and
    /// TextInit renders it.
    /// </summary>
    public void Init(int _raritiy,int _sn) {
        // Indexes 0 to 3 are Korean, Japanese, Chinese and English; any other index falls back to
        // English.
        switch (Localization.CurrentLanguageIndex)
        {
            case 0:
                wealthName = WealthLadder.WealthLabelsKorean[_raritiy,_sn];
                break;
            case 1:
                wealthName = WealthLadder.WealthLabelsJapanese[_raritiy,_sn];
                break;
            case 2:
                wealthName = WealthLadder.WealthLabelsChinese[_raritiy,_sn];
                break;
            case 3:
                wealthName = WealthLadder.WealthLabelsEnglish[_raritiy,_sn];
                break;
            default:
                wealthName = WealthLadder.WealthLabelsEnglish[_raritiy,_sn];
                break;
        }

        startCost = WealthLadder.WealthValues [_raritiy,_sn];
        wealthType = _raritiy;

        ImageInit();
        TextInit();

        // An unowned asset has its price reset to the base and its growth readouts hidden, so a
        // stale saved value is never shown.
        if (state == 0) {
            currentCost = startCost;
            txt_currentCost.gameObject.SetActive (false);
            txt_increasePercent.gameObject.SetActive (false);

            image_buy.sprite = UIManager.Instance.sceneMain.buttonSpriteArr [0];
            image_buy.GetComponentInChildren<Text>().text = AssetTexts.PurchaseButtonLabel[Localization.CurrentLanguageIndex];
        } else {
            image_buy.sprite = UIManager.Instance.sceneMain.buttonSpriteArr [1];
            image_buy.GetComponentInChildren<Text> ().text = AssetTexts.SaleButtonLabel[Localization.CurrentLanguageIndex];
        }
    }
    #endregion

    #region Style1
    /// <summary>
    /// Children are looked up by exact name, so renaming image_buy in the prefab makes GetComponent
    /// throw on a null transform.
    /// </summary>
    private void ImageInit()
    {
        image_btn = GetComponent<Image>();
        image_buy = transform.Find("image_buy").GetComponent<Image>();
    }

    private void TextInit()
    {
        txt_name = transform.Find("txt_name").GetComponent<Text>();
        txt_startCost = transform.Find("txt_startCost").GetComponent<Text>();
        txt_currentCost = transform.Find("txt_currentCost").GetComponent<Text>();
        txt_increasePercent = transform.Find("txt_increasePercent").GetComponent<Text>();

        txt_name.text = wealthName;
        txt_startCost.text = AssetTexts.PurchasePriceLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(startCost);
        txt_currentCost.text = AssetTexts.CurrentPriceLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(currentCost);
        // For example, startCost 1000 and currentCost 1150 give (1.15 - 1) * 100 = 15, shown as
        // ▲15.00%.
        txt_increasePercent.text = "▲" + ((currentCost / startCost - 1) * 100).ToString("f2") + "%";
    }
    #endregion

    #region Buy
    public void BuyWealth(int _frame)
    {
        // When unowned, currentCost equals startCost after Init, so the affordability check
        // matches the amount charged below.
        if (state == 0 && DataMgr.Instance.cash >= currentCost)
        {
            #region Cartoon
            CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.wealth, _frame);
            UIManager.Instance.bottomBar.SetActiveQuestText();

            // Frames 44, 49, 54 and 59 also unlock wall entries 18, 21, 26 and 29; other frames
            // add no reward.
            switch (_frame)
            {
                case 44:
                    GiveRewardWall(18);
                    break;
                case 49:
                    GiveRewardWall(21);
                    break;
                case 54:
                    GiveRewardWall(26);
                    break;
                case 59:
                    GiveRewardWall(29);
                    break;
            }
            #endregion

            state = 1;
            //돈 소모
            DataMgr.Instance.SubtractCash(startCost);

            currentCost = startCost;

            //걸리는 비용 갱신
            txt_currentCost.text = AssetTexts.CurrentPriceLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(currentCost);
            //상승치 갱신.
            txt_increasePercent.text = "▲" + ((currentCost / startCost - 1) * 100).ToString("f2") + "%";
            //색깔 변경.
            image_btn.color = GameConstants.PaleYellow;

            txt_currentCost.gameObject.SetActive(true);
            txt_increasePercent.gameObject.SetActive(true);

            image_buy.sprite = UIManager.Instance.sceneMain.buttonSpriteArr[1];
            image_buy.GetComponentInChildren<Text>().text = AssetTexts.SaleButtonLabel[Localization.CurrentLanguageIndex];
            // Adds the purchase value here, while SellWealth later subtracts whatever currentCost
            // has grown to by then.
            DataMgr.Instance.main.Shop.accumulatedCost += currentCost;
            UIManager.Instance.sceneMain.SetText();
            DataMgr.Instance.Save();
        }
    }
    #endregion

    #region IncreaseValue
    public void ChangeIncreaseValue()
    {
        switch (wealthType)
        {
            case 0:
                // Random.Range on ints excludes the maximum, so each factor is 0 to 19 and the
                // product 0 to 6859. Rarity 0 tops out near 1.37e-4 before tripling, rarity 1 at a
                // quarter of that and rarity 2 at an eighth.
                increaseValue = UnityEngine.Random.Range(0, 20) * UnityEngine.Random.Range(0, 20) * UnityEngine.Random.Range(0, 20) * 2e-08;
                break;
            case 1:
                increaseValue = UnityEngine.Random.Range(0, 20) * UnityEngine.Random.Range(0, 20) * UnityEngine.Random.Range(0, 20) * 1e-08 * 0.5;
                break;
            case 2:
                increaseValue = UnityEngine.Random.Range(0, 20) * UnityEngine.Random.Range(0, 20) * UnityEngine.Random.Range(0, 20) * 1e-08 * 0.25;
                break;
        }

        increaseValue *= 3d;
    }

    public void AddCost(double _constMulti)
    {
        if (state == 1)
        {
            // For example, startCost 1000, _constMulti 0.01 and increaseValue 0.0003 add 10 + 0.3,
            // giving 1010.3.
            currentCost = currentCost + (startCost * _constMulti + startCost * increaseValue);

            // A negative _constMulti can push the value down, but never below the purchase price.
            if (currentCost < startCost)
                currentCost = startCost;

            txt_currentCost.text = AssetTexts.CurrentPriceLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(currentCost);
            txt_increasePercent.text = "▲" + ((currentCost / startCost - 1) * 100).ToString("f2") + "%";
        }
    }
    #endregion
    #region status
    public void SellWealth()
    {
        if (state == 1)
        {
            state = 0;
            txt_currentCost.gameObject.SetActive(false);
            txt_increasePercent.gameObject.SetActive(false);

            DataMgr.Instance.main.Shop.accumulatedCost -= currentCost;


            UIManager.Instance.sceneMain.SetText();
            // Pays out the grown value, so the reset to startCost has to come after this call.
            DataMgr.Instance.AddCash(currentCost);

            currentCost = startCost;
            //걸리는 비용 갱신
            txt_currentCost.text = AssetTexts.CurrentPriceLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(currentCost);

            //색깔 변경.
            image_btn.color = GameConstants.AmberColor;

            image_buy.sprite = UIManager.Instance.sceneMain.buttonSpriteArr[0];
            image_buy.GetComponentInChildren<Text>().text = AssetTexts.PurchaseButtonLabel[Localization.CurrentLanguageIndex];

            DataMgr.Instance.Save();
        }
    }
    #endregion

    #region mana lock
    /// <summary>
    /// Owned rows turn PaleYellow, affordable unowned rows Parchment, and unaffordable ones
    /// PureWhite.
    /// </summary>
    public void CheckBuyButton()
    {
        //구매되어있는 상태라면
        if (state == 1)
        {
            image_btn.color = GameConstants.PaleYellow;
        }
        else
        {
            //건축할 돈이 충분히 있으면
            if (DataMgr.Instance.cash >= currentCost)
            {
                image_btn.color = GameConstants.Parchment;
            }
            //건축할 돈이 부족하면
            else
            {
                image_btn.color = GameConstants.PureWhite;
            }
        }
    }
    #endregion

    #region Item Content
    public void GiveRewardWall(int _sn)
    {
        // A flag of 0 means the wall entry is not yet obtained. Setting it to 1 shows the popup
        // only once, even across repeated purchases.
        if (DataMgr.Instance.town.Cafe.WallFlags[_sn] == 0)
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.wealthIcon, "<color=yellow>" + SceneLocationData.LocationNames[Localization.CurrentLanguageIndex, _sn] + AssetTexts.BackgroundObtainedMessage[Localization.CurrentLanguageIndex]);
            DataMgr.Instance.town.Cafe.WallFlags[_sn] = 1;
        }
    }
    #endregion
}
