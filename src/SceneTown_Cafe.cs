/*
 * Runs a cafe stamp-card scene in the town, in which paying for a drink steps through comic pages
 * and adds a stamp, and ten stamps can be traded for a random item. SetCartoon is the state
 * machine, keyed by currentType and currentIndex: type 0 shows the opening page, type 1 advances
 * pages and stamps the card on reaching index 3, and type 3 grants the item. Buttons wired in
 * SetButton feed it, either after AddCafeRepeatNum takes payment or when the next-page or get-item
 * button is pressed. The stamp count lives in DataMgr.Instance.town.CafeRepeatNum, which
 * SetActiveCoupon and SetText both read. Init must run before SetButton, since it fills every
 * button and image field.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using CodeStage.AntiCheat.ObscuredTypes;

public class SceneTown_Cafe : BaseUI
{
    private Button[]                        btnCouponAry;
    private Button                          btnGoNextPage;
    private Button                          btnGetItem;
    private Image[]                         couponImage;
    private Image                           image_BG;
    private Transform                       couponParent;
    private Text                            txt_currentRepeatNum;
    private Page CurrentPage;
    /// <summary>
    /// Selects the SetCartoon branch: 0 is the opening page, 1 is page stepping, and 3 is the item
    /// reward.
    /// </summary>
    private int currentType;
    /// <summary>
    /// Page index into the comic's page list, from 0 to 3.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Index of the item most recently granted by GetNewItem.
    /// </summary>
    private int rIndex;

    [SerializeField]
    private Text                            txt_btnamericano;
    [SerializeField]
    private Text                            txt_btnamericanoprice;
    [SerializeField]
    private Text                            txt_btnlatte;
    [SerializeField]
    private Text                            txt_btnlatteprice;
    [SerializeField]
    private Text                            txt_btnmoca;
    [SerializeField]
    private Text                            txt_btnmocaprice;
    [SerializeField]
    private Text                            txt_couponinfo;

    /// <summary>
    /// Colour for unearned stamps, drawn at 30% opacity.
    /// </summary>
    private Color couponOffColor = new Color(1f, 1f, 1f, 0.3f);
    private Color couponOnColor = new Color(1f, 1f, 1f, 1f);

    #region Unity MonoBehaviour Functions

    /// <summary>
    /// Sends the scene back to its opening state each time it is shown, so the next SetCartoon call
    /// starts on page 0.
    /// </summary>
    private void OnEnable()
    {
        currentType = 0;
        currentIndex = 0;
        SetActiveButton(false);
        SetActiveCoupon(false);
        btnGoNextPage.gameObject.SetActive(false);
    }

    private void Start()
    {
        LocalizationText();
    }
    #endregion

    #region Public Functions

    public override void Init()
    {
        couponParent = transform.Find("couponParent");
        // The three drink buttons must be the first three children of this transform, in that
        // order.
        btnCouponAry = new Button[3];
        for (int index = 0; index < btnCouponAry.Length; index++)
        {
            btnCouponAry[index] = transform.GetChild(index).GetComponent<Button>();
        }
        btnGoNextPage = transform.Find("btn_goNextPage").GetComponent<Button>();
        btnGetItem = transform.Find("btn_getItem").GetComponent<Button>();
        image_BG = couponParent.Find("image_bg").GetComponent<Image>();
        txt_currentRepeatNum = couponParent.Find("image_couponInfo").Find("txt_currentRepeatNum").GetComponent<Text>();
        // Stamp images must be named coupon0 to coupon9 under image_coupon, one for each stamp on
        // a full card.
        couponImage = new Image[10];
        for (int index = 0; index < couponImage.Length; index++)
        {
            couponImage[index] = couponParent.transform.Find("image_coupon").Find("coupon" + index).GetComponent<Image>();
        }
        currentIndex = 0;
        currentType = 0;
        btnGoNextPage.gameObject.SetActive(false);
        btnGetItem.gameObject.SetActive(false);
        SetActiveButton(false);
        SetActiveCoupon(false);
    }

    public override void SetButton()
    {
        // Each drink button takes the same payment path, so the choice of drink does not change
        // the result.
        for (int index = 0; index < btnCouponAry.Length; index++)
        {
            int copy = index;
            btnCouponAry[copy].onClick.AddListener(() =>
            {
                AddCafeRepeatNum();
            });
        }
        btnGoNextPage.onClick.AddListener(() =>
        {
            // Caps the index at 3, the step at which SetCartoon stamps the card instead of showing
            // a page.
            if (currentIndex <= 2)
                currentIndex++;
            SetCartoon();
        });
        btnGetItem.onClick.AddListener(() =>
        {
            currentType = 3;
            SetCartoon();
        });
    }

    public override void SetText()
    {
        // Shows the stamp count followed by the localized unit text, for example 4 plus the unit.
        txt_currentRepeatNum.text = string.Empty + DataMgr.Instance.town.CafeRepeatNum + CoffeeShopTexts.StampCountUnit[Localization.CurrentLanguageIndex];
    }

    public void ShowMenu()
    {
        btnGoNextPage.gameObject.SetActive(false);
        btnGetItem.gameObject.SetActive(false);
        SetCartoon();
    }

    public void ShowCoupon()
    {
        // Only stamps the card once the page index reaches 3, after pages 1 and 2 have been shown.
        if (currentIndex == 3)
        {
            // Caps the count at 10, the number of stamp images, so SetActiveCoupon never indexes
            // past the array.
            if ((int)DataMgr.Instance.town.CafeRepeatNum < 10)
            {
                DataMgr.Instance.town.CafeRepeatNum++;
            }
            SetActiveCoupon(true);
            btnGoNextPage.gameObject.SetActive(false);
            SetText();
            // The reward button appears only on a full card.
            if ((int)DataMgr.Instance.town.CafeRepeatNum == 10)
            {
                btnGetItem.gameObject.SetActive(true);
            }
        }
    }

    public void SetCartoon()
    {
        switch (currentType)
        {
            case 0:
                // In this branch currentIndex is 0, so the opening page is shown, then the state
                // moves to page 1 and the drink buttons wait for payment.
                CurrentPage = CartoonMgr.Instance.cartoonDataFileArr[16].cartoonList[10].pageList[currentIndex];
                SetActiveButton(true);
                currentIndex = 1;
                currentType = 1;
                CartoonMgr.Instance.townCartoon.SetCartoonToTown(CurrentPage);
                break;
            // Reached after payment at index 1, which shows page 1, or from the next-page button
            // at index 2 or 3; at index 3 CurrentPage keeps the page set earlier.
            case 1:
                if (currentIndex <= 2)
                {
                    CurrentPage = CartoonMgr.Instance.cartoonDataFileArr[16].cartoonList[10].pageList[currentIndex];

                    SetActiveButton(false);
                    btnGoNextPage.gameObject.SetActive(true);
                }
                else if (currentIndex == 3)
                {
                    ShowCoupon();
                }
                CartoonMgr.Instance.townCartoon.SetCartoonToTown(CurrentPage);
                break;
            // Grants the item, shows the page at the current index, clears the card to zero stamps
            // and redraws it, then resets the index to 0.
            case 3:
                GetNewItem();
                btnGetItem.gameObject.SetActive(false);
                CurrentPage = CartoonMgr.Instance.cartoonDataFileArr[16].cartoonList[10].pageList[currentIndex];
                DataMgr.Instance.town.CafeRepeatNum = (ObscuredInt)0;
                SetActiveCoupon(true);
                SetText();
                CartoonMgr.Instance.townCartoon.SetCartoonToTown(CurrentPage);
                currentIndex = 0;
                break;
        }
    }

    public void AddCafeRepeatNum()
    {
        // Needs strictly more than 10000 cash, so a balance of exactly 10000 gets the
        // not-enough-money popup.
        if (DataMgr.Instance.cash > 10000)
        {
            DataMgr.Instance.cash -= 10000;
            // Payment moves the state machine on, which hides the drink buttons and shows the next
            // page.
            SetCartoon();
        }
        else
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[10], MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
        }
    }
    #endregion

    #region Private Functions

    private void GetNewItem()
    {
        // Random.Range with ints excludes its max, so this gives FirstIndex to
        // FirstIndex + Count - 1.
        rIndex = ItemRange.FirstIndex + UnityEngine.Random.Range(0, ItemRange.Count);
        BeggarItem item = DataMgr.Instance.town.Cafe.Items[rIndex];
        item.AddCount(1);
        // The popup text opens a rich-text colour and size tag before the item name and notice.
        UIManager.Instance.popup.ShowDefaultPopup(item.image_icon.sprite, "<color=orange><size=50>" + item.beggarItemName + PointItemNoticeTexts.PointItemObtainedNotice[Localization.CurrentLanguageIndex]);
        btnGetItem.gameObject.SetActive(false);
    }

    private void SetActiveButton(bool isActive)
    {
        // The null check lets OnEnable call this before Init has built the array.
        if (btnCouponAry != null)
        {
            for (int index = 0; index < btnCouponAry.Length; index++)
            {
                btnCouponAry[index].gameObject.SetActive(isActive);
            }
        }
    }

    private void SetActiveCoupon(bool isActive)
    {
        if (couponImage != null)
        {
            for (int index = 0; index < couponImage.Length; index++)
            {
                couponImage[index].gameObject.SetActive(isActive);
                // Every stamp is first dimmed, then the loop below lights the first CafeRepeatNum
                // of them, so with 4 stamps coupon0 to coupon3 are opaque and coupon4 to coupon9
                // are dimmed.
                couponImage[index].GetComponent<Image>().color = couponOffColor;
            }
            for (int index = 0; index < (int)DataMgr.Instance.town.CafeRepeatNum; index++)
            {
                couponImage[index].GetComponent<Image>().color = couponOnColor;
            }
            image_BG.gameObject.SetActive(isActive);
            couponParent.gameObject.SetActive(isActive);
            txt_currentRepeatNum.gameObject.SetActive(isActive);
        }
    }

    private void LocalizationText()
    {
        // Each label is read from a localized text table at the current language index; this runs
        // once, from Start.
        txt_btnamericano.text = CoffeeShopTexts.AmericanoPurchaseButton[Localization.CurrentLanguageIndex];
        txt_btnamericanoprice.text = CoffeeShopTexts.AmericanoCostLabel[Localization.CurrentLanguageIndex];
        txt_btnlatte.text = CoffeeShopTexts.CafeLattePurchaseButton[Localization.CurrentLanguageIndex];
        txt_btnlatteprice.text = CoffeeShopTexts.CafeLatteCostLabel[Localization.CurrentLanguageIndex];
        txt_btnmoca.text = CoffeeShopTexts.CafeMochaPurchaseButton[Localization.CurrentLanguageIndex];
        txt_btnmocaprice.text = CoffeeShopTexts.CafeMochaCostLabel[Localization.CurrentLanguageIndex];
        txt_couponinfo.text = CoffeeShopTexts.CouponStampRewardText[Localization.CurrentLanguageIndex];
    }

    #endregion
}
