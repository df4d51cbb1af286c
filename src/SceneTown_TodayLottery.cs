/*
 * Runs a town lottery screen in which Farm.IsEnabled serves as the bought-ticket flag. ShowMenu
 * chooses the buy, sold-out, check or day-6 buttons from the town day and that flag. A cash
 * purchase spends price and sets the flag, and on day 6 the check button draws a weighted rank,
 * shows the prize popup and pays it once the player touches yes. The ad button runs a separate
 * draw through AdManager callbacks, which are subscribed while the object is enabled. SetCartoon
 * hides every control and steps lotteryState from enter to getItem to done, rewriting one shared
 * cartoon page's dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class SceneTown_TodayLottery : BaseUI
{
    Button btn_buyLotteryWithCash, btn_buyLotteryWithMana, btn_soldOut, btn_checkLottery, btn_cashLotterySunday, btn_manaLotterySunday, btn_goNextPage;
    Image image_rank;

    /// <summary>
    /// price is the cash cost of one ticket, and lotteryReward carries the drawn prize from
    /// CheckLottery until GiveReward pays it.
    /// </summary>
    double price = 10000, lotteryReward;
    /// <summary>
    /// Selects which dialog SetCartoon writes and advances with each call until it stays at done.
    /// </summary>
    TaskStatus lotteryState;

    [SerializeField]
    Text txt_btnLotteryWithCash;

    [SerializeField]
    Text txt_btnLotteryWithMana;

    [SerializeField]
    Text txt_btnSoldOut;

    [SerializeField]
    Text txt_btnCheckLottery;

    [SerializeField]
    Text txt_btncashLotterySunday;

    [SerializeField]
    Text txt_btnmanaLotterySunday;

    [SerializeField]
    Text txt_rank1;
    [SerializeField]
    Text txt_rank2;
    [SerializeField]
    Text txt_rank3;

    public void ShowMenu()
    {
        lotteryState = TaskStatus.enter;
        // This runs before any button is enabled because SetCartoon hides all contents first, so
        // calling it afterwards would hide the buttons chosen below.
        SetCartoon();
        image_rank.gameObject.SetActive(true);

        // Clearing the flag on day 0 means that day always offers the cash purchase again.
        if ((int)DataMgr.Instance.town.TownCurrentDay == 0)
            DataMgr.Instance.town.Farm.IsEnabled = false;
        // Days other than 6 offer buying or show sold-out, and day 6 offers checking a bought
        // ticket or the day-6 cash button; the ad button or its day-6 counterpart shows in every
        // case.
        if ((int)DataMgr.Instance.town.TownCurrentDay != 6)
        {
            if (DataMgr.Instance.town.Farm.IsEnabled == true)
            {
                btn_soldOut.gameObject.SetActive(true);
                btn_buyLotteryWithMana.gameObject.SetActive(true);
            }
            else
            {
                btn_buyLotteryWithCash.gameObject.SetActive(true);
                btn_buyLotteryWithMana.gameObject.SetActive(true);
            }
        }
        else
        {
            if (DataMgr.Instance.town.Farm.IsEnabled == true)
            {
                btn_checkLottery.gameObject.SetActive(true);
                btn_manaLotterySunday.gameObject.SetActive(true);
            }
            else
            {
                btn_cashLotterySunday.gameObject.SetActive(true);
                btn_manaLotterySunday.gameObject.SetActive(true);
            }
        }
    }
    private void OnEnable()
    {
        // Starts from a hidden state so no buttons from an earlier showing stay visible before
        // ShowMenu picks them.
        SetActiveFalseContents();
        // Removing before adding keeps each handler subscribed at most once even if OnEnable runs
        // again without OnDisable.
        AdManager.Finished -= new AdManager.FinishedHandler(finishedAdsLottery);
        AdManager.Failed -= new AdManager.FailedHandler(failedAdsLottery);

        AdManager.Finished += new AdManager.FinishedHandler(finishedAdsLottery);
        AdManager.Failed += new AdManager.FailedHandler(failedAdsLottery);
    }
    public override void Init()
    {
        btn_buyLotteryWithCash = transform.Find("btn_buyLotteryWithCash").GetComponent<Button>();
        btn_buyLotteryWithMana = transform.Find("btn_buyLotteryWithMana").GetComponent<Button>();
        btn_soldOut = transform.Find("btn_soldOut").GetComponent<Button>();
        btn_checkLottery = transform.Find("btn_checkLottery").GetComponent<Button>();
        btn_cashLotterySunday = transform.Find("btn_cashLotterySunday").GetComponent<Button>();
        btn_manaLotterySunday = transform.Find("btn_manaLotterySunday").GetComponent<Button>();
        btn_goNextPage = transform.Find("btn_goNextPage").GetComponent<Button>();
        image_rank = transform.Find("image_rank").GetComponent<Image>();
    }
    void OnDisable()
    {
        AdManager.Finished -= new AdManager.FinishedHandler(finishedAdsLottery);
        AdManager.Failed -= new AdManager.FailedHandler(failedAdsLottery);
    }
    void Start()
    {
        LocalizationText();
    }
    void LocalizationText()
    {
        txt_btnLotteryWithCash.text = LuckyCanTexts.LuckyCanPurchaseButton[Localization.CurrentLanguageIndex];
        txt_btnLotteryWithMana.text = LuckyCanTexts.InstantLuckyCanButton[Localization.CurrentLanguageIndex];
        txt_btnSoldOut.text = LuckyCanTexts.LuckyCanPurchaseCompleteText[Localization.CurrentLanguageIndex];
        txt_btnCheckLottery.text = LuckyCanTexts.CheckLuckyCanWinButton[Localization.CurrentLanguageIndex];
        txt_btncashLotterySunday.text = LuckyCanTexts.LuckyCanSundayClosedText[Localization.CurrentLanguageIndex];
        txt_btnmanaLotterySunday.text = LuckyCanTexts.InstantLuckyCanSundayClosedText[Localization.CurrentLanguageIndex];
        txt_rank1.text = LuckyCanTexts.LuckyCanPrizeTable[Localization.CurrentLanguageIndex];
        txt_rank2.text = LuckyCanTexts.InstantLuckyCanPrizeTable[Localization.CurrentLanguageIndex];
        txt_rank3.text = LuckyCanTexts.MaxLotteryPayoutText[Localization.CurrentLanguageIndex];
    }

    public void CheckLottery(bool boo)
    {
        // i runs from 0 to 199, so each band below has a chance of its width out of 200.
        int i = Random.Range(0, 200);
        int lotteryRank = 0;
        if (boo)
        {
            // Ticket table: rank 5 covers 0 to 78 (79/200), rank 4 covers 79 to 138 (60), rank 3
            // covers 139 to 178 (40), rank 2 covers 179 to 198 (20) and rank 1 covers only 199
            // (1).
            if (i < 79)
                lotteryRank = 5;
            else if (i < 139)
                lotteryRank = 4;
            else if (i < 179)
                lotteryRank = 3;
            else if (i < 199)
                lotteryRank = 2;
            else
                lotteryRank = 1;
        }
        else
        {
            // Ad table: rank 5 has 100/200, rank 4 has 68, rank 3 has 20, rank 2 has 10 and rank 1
            // has 2.
            if (i < 100)
                lotteryRank = 5;
            else if (i < 168)
                lotteryRank = 4;
            else if (i < 188)
                lotteryRank = 3;
            else if (i < 198)
                lotteryRank = 2;
            else
                lotteryRank = 1;
        }

        lotteryReward = GetLotteryReward(boo, lotteryRank);
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[3], "<size=40><color=orange>" + lotteryRank + LuckyCanTexts.WinCongratulationsTitle[Localization.CurrentLanguageIndex] + lotteryRank + LuckyCanTexts.WinPrizeMoneyText[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(lotteryReward) + "</color>");
        // The prize is paid only when the popup's yes is touched, and GiveReward removes itself so
        // each draw pays once.
        Popup.TouchYes += new Popup.TouchYesHandler(GiveReward);
    }

    public override void SetButton()
    {
        btn_buyLotteryWithCash.onClick.AddListener(() => { BuyLotterWithCash(); });
        // The outcome arrives later through finishedAdsLottery or failedAdsLottery rather than
        // here.
        btn_buyLotteryWithMana.onClick.AddListener(() => { DataMgr.Instance.ads.ShowAd(); });
        // Clearing the flag after the draw returns the ticket to unbought, so the next ShowMenu
        // offers the day-6 cash button instead of check.
        btn_checkLottery.onClick.AddListener(() => { CheckLottery(true); DataMgr.Instance.town.Farm.IsEnabled = false; SetCartoon(); });
        btn_goNextPage.onClick.AddListener(SetCartoon);
    }
    public override void SetText()
    {
    }
    public void GiveReward()
    {
        // Unsubscribing first stops a later unrelated popup's yes from paying this prize again.
        Popup.TouchYes -= new Popup.TouchYesHandler(GiveReward);
        // Adds the amount fixed at draw time, even if cash has changed since the popup opened.
        DataMgr.Instance.AddCash(lotteryReward);
    }

    public void finishedAdsLottery()
    {
        // A completed ad gives the draw with the ad table and no ticket cost.
        CheckLottery(false);
        SetCartoon();
    }
    public void failedAdsLottery()
    {
        // Forcing done makes the following SetCartoon show the nothing-to-do dialog.
        lotteryState = TaskStatus.done;
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.AdViewFailedMessages[Localization.CurrentLanguageIndex]);
        SetCartoon();
    }

    public double GetLotteryReward(bool boo, int num)
    {
        // Ranks 1 to 4 pay a fraction of current cash, while rank 5 and any other number pay a
        // flat 10000. For example, with cash at 2,000,000, a ticket rank 3 pays 100,000 and an ad
        // rank 1 pays 600,000.
        double reward = 10000;
        if (boo)
        {
            switch (num)
            {
                case 1:
                    // A ticket rank 1 pays an amount equal to all current cash, which doubles it
                    // once added.
                    reward = DataMgr.Instance.cash * 1;
                    break;
                case 2:
                    reward = DataMgr.Instance.cash * 0.1;
                    break;
                case 3:
                    reward = DataMgr.Instance.cash * 0.05;
                    break;
                case 4:
                    reward = DataMgr.Instance.cash * 0.01;
                    break;
                case 5:
                    reward = 10000;
                    break;
                default:
                    reward = 10000;
                    break;
            }
        }
        else
        {
            switch (num)
            {
                case 1:
                    // The ad table's top rank pays 30 percent of cash instead of the ticket's 100
                    // percent.
                    reward = DataMgr.Instance.cash * 0.3;
                    break;
                case 2:
                    reward = DataMgr.Instance.cash * 0.1;
                    break;
                case 3:
                    reward = DataMgr.Instance.cash * 0.05;
                    break;
                case 4:
                    reward = DataMgr.Instance.cash * 0.01;
                    break;
                case 5:
                    reward = 10000;
                    break;
                default:
                    reward = 10000;
                    break;
            }
        }
        // Caps every prize at 10,000,000,000,000, whatever the cash size.
        if (reward > 10000000000000)
            return 10000000000000;
        return reward;
    }

    public void SetActiveFalseContents()
    {
        btn_buyLotteryWithCash.gameObject.SetActive(false);
        btn_buyLotteryWithMana.gameObject.SetActive(false);
        btn_soldOut.gameObject.SetActive(false);
        btn_checkLottery.gameObject.SetActive(false);
        btn_cashLotterySunday.gameObject.SetActive(false);
        btn_manaLotterySunday.gameObject.SetActive(false);
        btn_goNextPage.gameObject.SetActive(false);
        image_rank.gameObject.SetActive(false);
    }
    public void BuyLotterWithCash()
    {
        // With too little cash nothing is spent and the flag stays unchanged.
        if (DataMgr.Instance.cash >= price)
        {
            DataMgr.Instance.SubtractCash(price);
            // Setting the flag makes the next ShowMenu on a non-6 day show sold-out instead of the
            // purchase button.
            DataMgr.Instance.town.Farm.IsEnabled = true;
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[3], LuckyCanTexts.LuckyCanPurchasedNotice[Localization.CurrentLanguageIndex]);
            // This hides the purchase buttons straight away and advances the cartoon dialog.
            SetCartoon();
        }
        else
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[3], MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
        }
    }
    public void SetCartoon()
    {
        SetActiveFalseContents();
        // The fixed page object is shared, so its dialog is overwritten in place on every call.
        Page page = CartoonMgr.Instance.cartoonDataFileArr[16].cartoonList[3].pageList[0];
        switch (lotteryState)
        {
            case TaskStatus.enter:
                page.dialog = LuckyCanTexts.OccasionalLuckHopeText[Localization.CurrentLanguageIndex];
                lotteryState = TaskStatus.getItem;
                break;
            case TaskStatus.getItem:
                page.dialog = PointItemNoticeTexts.CheerExclamation[Localization.CurrentLanguageIndex];
                // The next-page button appears only in this step, and pressing it calls SetCartoon
                // again, which then shows the done dialog.
                btn_goNextPage.gameObject.SetActive(true);
                lotteryState = TaskStatus.done;
                break;
            case TaskStatus.done:
                page.dialog = MainMessages.NothingToDoMessages[Localization.CurrentLanguageIndex];
                break;
        }
        CartoonMgr.Instance.townCartoon.SetCartoonToTown(page);
    }
}
