/*
 * Runs the town donation screen. Init binds each fixed donation slot to a child transform, sets
 * its icon and labels, and finds the free-donation panel and ranking button. SetButton then wires
 * the click handlers, and OnEnable reads donateSlots, so Init must run before both. While enabled,
 * the screen listens to DataMgr.CheckButtonPressed to refresh the buy buttons and the total text.
 * A free donation spends cash, raises its level and recalculates the next cost, and confirming the
 * popup may grant bonus points.
 */
#pragma warning disable 0168
#pragma warning disable 0219
using System;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using CodeStage.AntiCheat.ObscuredTypes;
public class SceneTown_Donate : BaseUI
{
    /// <summary>
    /// Indexed by slot number, so it needs at least DonateCount sprites.
    /// </summary>
    public Sprite[] spriteArr;

    private Text totalDonateText;
    private Transform[] donateSlots;
    private Transform freeDonate;
    private Button rankingButton;

    [SerializeField]
    private Text txt_btnrank;
    [SerializeField]
    private Text txt_info;
    [SerializeField]
    private Text txt_freedonateName;

    private void Start()
    {
        LocalizationText();
    }

    private void LocalizationText()
    {
        txt_btnrank.text = DonateTexts.RankButton[Localization.CurrentLanguageIndex];
        txt_info.text = DonateTexts.Info[Localization.CurrentLanguageIndex];
        txt_freedonateName.text = DonateTexts.FreeDonateName[Localization.CurrentLanguageIndex];
    }

    public override void Init()
    {
        donateSlots = new Transform[DataMgr.Instance.town.Shop.DonateCount];
        for (int i = 0; i < DataMgr.Instance.town.Shop.DonateCount; i++)
        {
            // Slot i is child i + 3, so slot 0 is the fourth child of this transform.
            donateSlots[i] = transform.GetChild(i + 3);
            donateSlots[i].transform.Find("image_icon").GetComponent<Image>().sprite = spriteArr[i];
            CheckDonateBuy(i);
            donateSlots[i].transform.Find("txt_done").GetComponent<Text>().text = DonateTexts.DonateNames[Localization.CurrentLanguageIndex, i] + DonateTexts.DonateDoneLabel[Localization.CurrentLanguageIndex] + DonateTexts.DonatePoints[i] + "</color>";
        }

        // 일반기부
        freeDonate = transform.Find("freeDonate");
        freeDonate.Find("txt_level").GetComponent<Text>().text = "Lv." + DataMgr.Instance.town.Shop.FreeLevel;
        freeDonate.Find("txt_cost").GetComponent<Text>().text = NumberTextFormatter.SetUnitForCash(DataMgr.Instance.town.Shop.NextCost);

        // 총 기부금
        totalDonateText = transform.Find("txt_totalDonate").GetComponent<Text>();
        rankingButton = totalDonateText.transform.Find("btn_ranking").GetComponent<Button>();

    }

    public override void SetText()
    {
        // Combines the formatted total donation with the current DonatePoint, using the current
        // language's labels.
        totalDonateText.text = DonateTexts.TotalDonateLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.town.Shop.GetTotalDonate()) + DonateTexts.DonatePointLabel[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.Shop.DonatePoint + "</color>                   ";
    }

    private void OnEnable()
    {
        DataMgr.CheckButtonPressed += CheckButton;
        // Refreshes right away because the shop state may have changed while the screen was
        // hidden.
        CheckButton();
        SetText();
    }

    private void OnDisable()
    {
        DataMgr.CheckButtonPressed -= CheckButton;
    }

    /// <summary>
    /// Lets each slot's Donate component update its own buy button, then rebuilds the total line.
    /// </summary>
    private void CheckButton()
    {
        for (int i = 0; i < donateSlots.Length; i++)
            donateSlots[i].GetComponent<Donate>().CheckBuyButton();
        SetText();
    }

    public void CheckDonateBuy(int index)
    {
        // A slot counts as bought once its level is above zero, which hides its name and buy
        // button and shows the done text.
        bool isBought = (int)DataMgr.Instance.town.Shop.Donates[index].level > 0;
        donateSlots[index].transform.Find("txt_name").gameObject.SetActive(!isBought);
        donateSlots[index].transform.Find("txt_done").gameObject.SetActive(isBought);
        donateSlots[index].transform.Find("btn_buy").gameObject.SetActive(!isBought);
    }

    public override void SetButton()
    {
        for (int i = 0; i < donateSlots.Length; i++)
        {
            // Copies the index because a for-loop variable is shared by all closures, so every
            // handler would otherwise see the final value.
            int captureI = i;
            donateSlots[captureI].Find("btn_buy").GetComponent<Button>().onClick.AddListener(() =>
            {
                donateSlots[captureI].GetComponent<Donate>().BuyDonate(captureI);
                // Re-checks right after buying so a successful purchase switches the slot to its
                // done state.
                CheckDonateBuy(captureI);
            });
        }

        // 프리 기부
        freeDonate.Find("btn_buy").GetComponent<Button>().onClick.AddListener(() => BuyFreeDonate());

        // 기부왕 선수들 랭킹보기
        rankingButton.onClick.AddListener(() => RANKING());
    }

    public void BuyFreeDonate()
    {
        // Does nothing when cash is below NextCost.
        if (DataMgr.Instance.cash >= DataMgr.Instance.town.Shop.NextCost)
        {
            // GetDonatePoint removes itself when it runs, so each popup confirmation grants at
            // most one roll.
            Popup.TouchYes += GetDonatePoint;
            UIManager.Instance.popup.ShowDefaultPopup(freeDonate.Find("image_icon").GetComponent<Image>().sprite,
                DonateTexts.FreeDonateMessages[Localization.CurrentLanguageIndex, UnityEngine.Random.Range(0, DonateTexts.FreeDonateMessageCount)] +
                "\n\n<color=yellow>" + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.town.Shop.NextCost) +
                DonateTexts.DonateCostSuffix[Localization.CurrentLanguageIndex]);

            // Cash and level change here, whatever the popup answer. The popup above shows the
            // cost before CalculateFree updates it.
            DataMgr.Instance.SubtractCash(DataMgr.Instance.town.Shop.NextCost);
            DataMgr.Instance.town.Shop.FreeLevel++;
            DataMgr.Instance.town.Shop.CalculateFree();

            freeDonate.Find("txt_level").GetComponent<Text>().text = "Lv." + DataMgr.Instance.town.Shop.FreeLevel;
            freeDonate.Find("txt_cost").GetComponent<Text>().text = NumberTextFormatter.SetUnitForCash(DataMgr.Instance.town.Shop.NextCost);

            CheckButton();
        }
    }

    public void GetDonatePoint()
    {
        Popup.TouchYes -= GetDonatePoint;

        // Range with int arguments excludes the upper bound and returns 0 to 4, so the bonus has a
        // 1-in-5 chance.
        if (UnityEngine.Random.Range(0, 5) == 0)
        {
            // Integer division: at FreeLevel 7, 30 + 3 = 33 points go to both Cafe.ExtraPoint and
            // Shop.DonatePoint.
            DataMgr.Instance.town.Cafe.ExtraPoint += (int)(30 + (int)DataMgr.Instance.town.Shop.FreeLevel / 2);
            DataMgr.Instance.town.Shop.DonatePoint += (int)(30 + (int)DataMgr.Instance.town.Shop.FreeLevel / 2);
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.angelSprite,
                DonateTexts.DonatePointGainPrefix[Localization.CurrentLanguageIndex] + (30 + (int)DataMgr.Instance.town.Shop.FreeLevel / 2) + DonateTexts.DonatePointGainSuffix[Localization.CurrentLanguageIndex]);
            // Saves only when a bonus was granted.
            DataMgr.Instance.Save();
        }
    }

    private void RANKING()
    {
        switch (Application.internetReachability)
        {
            case NetworkReachability.ReachableViaCarrierDataNetwork:
            // Mobile data and LAN both lead to a login that then opens the donation leaderboard.
            case NetworkReachability.ReachableViaLocalAreaNetwork: AccountMgr.Instance.LoginWithAction(AccountMgr.Instance.Session.CallDonateLeaderboardWithLogin); break;
            case NetworkReachability.NotReachable: UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], MainMessages.NetworkDisconnectedMessages[Localization.CurrentLanguageIndex]); break;
        }
    }

    public void ShowMenu()
    {
       
    }
}
