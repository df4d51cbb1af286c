/*
 * Finds and fills the wealth screen's UI elements from its child hierarchy and the shop data. Init
 * caches one panel per business category and builds a category-by-column grid of Wealth objects.
 * Each item gets a sprite, and the same sprite goes on its thumbnail in the category button's
 * list; some first-category sprites are then swapped for per-language ones. CheckWealthList tints
 * the thumbnails by each item's state, and SetText writes localized purchase and asset totals.
 * Both read the arrays Init fills, so Init must run first.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

public partial class SceneMain_Wealth : BaseUI
{
    /// <summary>
    /// Thumbnail j under a category button's image_wealthList matches wealthArr[i, j]. Items in the
    /// Enable state are shown in PureWhite, and items in any other state in TransparentGray.
    /// </summary>
    private void CheckWealthList()
    {
        for (int i = 0; i < categoryCount; i++)
        {
            for (int j = 0; j < DataMgr.Instance.main.Shop.columnCount; j++)
            {
                if (wealthArr[i, j].GetComponent<Wealth>().state == (int)Wealth.State.Enable)
                {
                    btn_wealthMenuArr[i].transform.Find("image_wealthList").GetChild(j).GetComponent<Image>().color = GameConstants.PureWhite;
                }
                else
                {
                    btn_wealthMenuArr[i].transform.Find("image_wealthList").GetChild(j).GetComponent<Image>().color = GameConstants.TransparentGray;
                }
            }
        }
    }

    public override void Init()
    {
        contentScrollRect = GetComponent<ScrollRect>();
        // There is one panel for each BusinessCategory name, taken from this transform's children
        // in order, so the first children must be the category panels.
        wealthMenuArr = new GameObject[System.Enum.GetNames(typeof(BusinessCategory)).Length];
        for (int i = 0; i < wealthMenuArr.Length; i++)
        {
            wealthMenuArr[i] = transform.GetChild(i).gameObject;
        }

        // The row count comes from shop data, not the enum. The loop below indexes
        // wealthMenuArr[i], so rowCount must not exceed the number of category panels.
        categoryCount = DataMgr.Instance.main.Shop.rowCount;

        btn_wealthMenuArr = new Button[categoryCount];
        wealthArr = new GameObject[categoryCount, DataMgr.Instance.main.Shop.columnCount];
        txt_totalStartCostArr = new Text[categoryCount];
        txt_totalCurrentCostArr = new Text[categoryCount];

        for (int i = 0; i < categoryCount; i++)
        {
            // Every category button sits under panel 3's scrollMenu rather than in its own panel,
            // and button i is that menu's i-th child.
            btn_wealthMenuArr[i] = wealthMenuArr[3].transform.Find("scrollMenu").GetChild(i).GetComponent<Button>();

            // Child 0 holds the start cost text and child 1 the current cost text. Items therefore
            // begin at child 2, which is why the grid below uses j + 2.
            txt_totalStartCostArr[i] = wealthMenuArr[i].transform.GetChild(0).GetComponent<Text>();
            txt_totalCurrentCostArr[i] = wealthMenuArr[i].transform.GetChild(1).GetComponent<Text>();

            for (int j = 0; j < DataMgr.Instance.main.Shop.columnCount; j++)
            {
                wealthArr[i, j] = transform.GetChild(i).GetChild(j + 2).gameObject;
                wealthArr[i, j].GetComponent<Wealth>().Init(i, j);

                // The sprite array is flat and row-major. With 12 columns, for example, row 1
                // column 3 reads index 1 * 12 + 3 = 15.
                wealthArr[i, j].transform.Find("image_profile").GetComponent<Image>().sprite = wealthSpriteArr[i * DataMgr.Instance.main.Shop.columnCount + j];
                btn_wealthMenuArr[i].transform.Find("image_wealthList").GetChild(j).GetComponent<Image>().sprite = wealthSpriteArr[i * DataMgr.Instance.main.Shop.columnCount + j];
            }
        }
        // These per-language sprites overwrite the ones set in the loop for a few columns of
        // category 0. Column index 10 is used, so columnCount must be at least 11.
        int languageNum = Localization.CurrentLanguageIndex;
        wealthArr[0, 0].transform.Find("image_profile").GetComponent<Image>().sprite = wealthIcon_0_0[languageNum];
        wealthArr[0, 1].transform.Find("image_profile").GetComponent<Image>().sprite = wealthIcon_0_1[languageNum];
        wealthArr[0, 2].transform.Find("image_profile").GetComponent<Image>().sprite = wealthIcon_0_2[languageNum];
        wealthArr[0, 7].transform.Find("image_profile").GetComponent<Image>().sprite = wealthIcon_0_7[languageNum];
        wealthArr[0, 8].transform.Find("image_profile").GetComponent<Image>().sprite = wealthIcon_0_8[languageNum];
        wealthArr[0, 10].transform.Find("image_profile").GetComponent<Image>().sprite = wealthIcon_0_10[languageNum];
        btn_wealthMenuArr[0].transform.Find("image_wealthList").GetChild(0).GetComponent<Image>().sprite = wealthIcon_0_0[languageNum];
        btn_wealthMenuArr[0].transform.Find("image_wealthList").GetChild(1).GetComponent<Image>().sprite = wealthIcon_0_1[languageNum];
        btn_wealthMenuArr[0].transform.Find("image_wealthList").GetChild(2).GetComponent<Image>().sprite = wealthIcon_0_2[languageNum];
        btn_wealthMenuArr[0].transform.Find("image_wealthList").GetChild(7).GetComponent<Image>().sprite = wealthIcon_0_7[languageNum];
        btn_wealthMenuArr[0].transform.Find("image_wealthList").GetChild(8).GetComponent<Image>().sprite = wealthIcon_0_8[languageNum];
        btn_wealthMenuArr[0].transform.Find("image_wealthList").GetChild(10).GetComponent<Image>().sprite = wealthIcon_0_10[languageNum];

        // The sell-all button is also looked up in panel 3.
        btn_sellAllWealth = wealthMenuArr[3].transform.Find("btn_sellAllWealth").GetComponent<Button>();

        txt_totalStartWealth = transform.Find("main").Find("txt_totalStartWealth").GetComponent<Text>();
        txt_totalWealth = transform.Find("main").Find("txt_totalWealth").GetComponent<Text>();
        txt_wealthTitle = transform.Find("topBar").Find("txt_wealthTitle").GetComponent<Text>();
    }

    public override void SetText()
    {
        // Each label is picked by the current language index and followed by the cash amount
        // formatted by SetUnitForCash.
        txt_totalStartWealth.text = AssetTexts.TotalPurchaseLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.Shop.GetTotalStartCost());
        txt_totalWealth.text = AssetTexts.TotalAssetsLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.Shop.accumulatedCost);

        // Texts are written only for categories 0 to 2. Start costs come from lastTotals, and the
        // current costs below come from pendingTotals.
        txt_totalStartCostArr[0].text = AssetTexts.CollectionPurchaseLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.Shop.lastTotals[0]);
        txt_totalStartCostArr[1].text = AssetTexts.RealEstatePurchaseLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.Shop.lastTotals[1]);
        txt_totalStartCostArr[2].text = AssetTexts.StructurePurchaseLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.Shop.lastTotals[2]);

        txt_totalCurrentCostArr[0].text = AssetTexts.CollectionAssetsLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.Shop.pendingTotals[0]);
        txt_totalCurrentCostArr[1].text = AssetTexts.RealEstateAssetsLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.Shop.pendingTotals[1]);
        txt_totalCurrentCostArr[2].text = AssetTexts.StructureAssetsLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.Shop.pendingTotals[2]);
    }
}
