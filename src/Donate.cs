/*
 * A donation entry whose Init loads a name and base cost from DonateTexts by id, finds its child
 * UI parts and fills their texts. Each donation can be bought once: BuyDonate spends cash, adds
 * the donation's points to the town's Cafe and Shop, and raises level, while CheckBuyButton colors
 * the button by state. Reset refunds totalCost and sets level back to zero.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Donate : MonoBehaviour {
    public string donateName;
    public double startCost;
    public ObscuredDouble currentCost;
    public ObscuredInt level;
    public Image image_btn;
    public Image image_icon;
    public Text txt_name;
    public Text txt_level;
    public Text txt_cost;

    public double totalCost;

    /// <summary>
    /// The checks run in a set order: already bought, then affordable, otherwise unaffordable.
    /// </summary>
    public void CheckBuyButton() {
        if ((int)level > 0)
        {
            image_btn.color = GameConstants.Parchment;
        }
        else if (DataMgr.Instance.cash >= currentCost)
        {
            image_btn.color = GameConstants.AmberColor;
        }
        else
        {
            image_btn.color = GameConstants.PaleYellow;
        }
    }


    public void Init(int id)
    {
        donateName = DonateTexts.texts[Localization.CurrentLanguageIndex, id];
        startCost = DonateTexts.cost[id];
        // The cost stays at startCost whatever the level.
        CalculateCurrentCost();
        CalculateTotalCost();
        InitImage();
        // SetText uses the Text references found here, so this must run first.
        InitText();
        SetText();
    }
    
    private void InitImage() {
        image_btn = GetComponent<Image>();
        image_icon = transform.Find("image_icon").GetComponent<Image>();
    }

    private void InitText() {
        txt_name = transform.Find("txt_name").GetComponent<Text>();
        txt_cost = transform.Find("txt_cost").GetComponent<Text>();
        txt_level = transform.Find("txt_level").GetComponent<Text>();
    }

    public void SetText() {
        txt_name.text = donateName;
        txt_cost.text = NumberTextFormatter.SetUnitForCash(currentCost);
        txt_level.text = "Lv." + level;
    }

    /// <summary>
    /// totalCost is startCost times level, so a startCost of 500 at level 1 gives 500, and level 0
    /// gives 0.
    /// </summary>
    private void CalculateTotalCost() {
        totalCost = 0;
        for (int i = 0; i < level; i++) {
            totalCost += startCost;
        }
    }

    public void CalculateCurrentCost() {
        currentCost = startCost;
    }

    public void BuyDonate(int id) {
        // An owned donation or too little cash returns before anything is spent or changed.
        if ((int)level > 0 || DataMgr.Instance.cash < currentCost) {
            //돈이 부족합니다
            return;
        }

        //구매 연출
        
        CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.townDonate, id, true, id);

        //구매 코드
        DataMgr.Instance.SubtractCash(currentCost);
        //도네이션 레벨 증가
        BeggarCompanyState company = DataMgr.Instance.town.Cafe;
        // Cafe and Shop both gain the same DonateTexts.level value.
        company.ExtraPoint += DonateTexts.level[id];
        DonateManager donateManager = DataMgr.Instance.town.Shop;
        donateManager.DonatePoint += DonateTexts.level[id];

        level += 1;
        
        CalculateTotalCost();
        CalculateCurrentCost();
        SetText();
    }


    public void Reset() {
        // The refund reads totalCost before level is cleared, so these lines must keep this order.
        DataMgr.Instance.AddCash(totalCost);
        level = 0;
        CalculateTotalCost();
    }


}
