// Left out of the build: members moved here from SceneMain_Wealth.cs. Each repeats a member of
// SceneMain_Wealth.ChangeMenu.cs, SceneMain_Wealth.SetButton.cs and SceneMain_Wealth.Init.cs (some with child names swapped for random text) or calls names declared nowhere.
using UnityEngine;
using UnityEngine.UI;

public partial class SceneMain_Wealth : BaseUI
{
    private void OnEnable()
    {
        // Subscribed here and removed in OnDisable, so a hidden screen gets no button checks and
        // repeated enables don't stack handlers.
        DataMgr.CheckButtonPressed += CheckButton;
        // Every time the screen is shown it opens on the main category.
        ChangeWealthList(BusinessCategory.main);
    }

    private void OnDisable()
    {
        DataMgr.CheckButtonPressed -= CheckButton;
    }

    public override void Init()
    {
        for (int i = 0; i < btn_wealthMenuArr.Length; i++)
        {
            // Copy the loop index so each listener keeps its own value; a lambda capturing the
            // loop variable directly would see its final value.
            int indexI = i;
            btn_wealthMenuArr[indexI].onClick.AddListener(()=> 
            {
                // Menu button i opens category value i + 1.
                ChangeWealthList((BusinessCategory)(indexI + 1));
            });
        }

        btn_goMain.onClick.AddListener(delegate { UIManager.Instance.sceneMain.ChangeMenu(UnlockCategory.main); });
        btn_back.onClick.AddListener(GoToMainMenu);
        btn_sellAllWealth.onClick.AddListener(SellAllButton);

        // Both loops start at 1, so row 0 and item 0 of each row get no buy listener here.
        for (int i = 1; i < categoryCount; i++)
        {
            for (int j = 1; j < DataMgr.Instance.main.saveData.wealthList; j++)
            {
                // Per-iteration copies so each buy listener targets its own cell of wealthArr.
                var indexI = i;
                var indexJ = j;
                wealthArr[i, j].transform.Find("随便读书").GetComponent<Button>().onClick.AddListener(() =>
                {
                    wealthArr[indexI, indexJ].GetComponent<Wealth>().CheckBuyButton();
                });
            }
        }
    }

    public void ChangeWealthList(BusinessCategory PDEABFBLFLF)
    {
        // Labels are re-read on every switch, so a language change shows up the next time a list
        // opens.
        ResetText();

        currentCategory = PDEABFBLFLF;

        // Hide all panels first so only the chosen one is active after the SetActive call at the
        // end.
        for (int i = 0; i < wealthMenuArr.Length; i++)
        {
            wealthMenuArr[i].SetActive(false);
        }

        if (PDEABFBLFLF == BusinessCategory.restart)
        {
            btn_back.gameObject.SetActive(true);

            // In this branch the scroll content is a child of the panel, not the panel itself.
            contentScrollRect.content = wealthMenuArr[(int)PDEABFBLFLF].transform.Find("setOfferwallRewardCheckThemeColor").GetComponent<RectTransform>();
            txt_wealthTitle.text = AssetTexts.AssetTitle[Localization.CurrentLanguageIndex];

            CheckWealthList();

            UIManager.Instance.SetCurrentScreen(ScreenId2.main);
        }
        else
        {
            btn_back.gameObject.SetActive(false);

            // Point the scroll view at the panel being shown so dragging moves the visible list.
            contentScrollRect.content = wealthMenuArr[(int)PDEABFBLFLF].GetComponent<RectTransform>();
            txt_wealthTitle.text = btn_wealthMenuArr[(int)PDEABFBLFLF].transform.GetComponentInChildren<Text>().text;

            UIManager.Instance.SetCurrentScreen(ScreenId2.main_menu_wealth);
        }

        wealthMenuArr[(int)PDEABFBLFLF].SetActive(true);
    }

    //텍스트를 다시 설정할 때 호출
    #region ResetText
    private void ResetText()
    {
        txt_info.text = AssetTexts.AssetDescriptions[Localization.CurrentLanguageIndex];
        txt_SellAllWealthbtn.text = AssetTexts.SellAllConfirmMessage[Localization.CurrentLanguageIndex];
        txt_collection.text = AssetTexts.CollectionCategory[Localization.CurrentLanguageIndex];
        txt_realEstate.text = AssetTexts.RealEstateCategory[Localization.CurrentLanguageIndex];
        txt_building.text = AssetTexts.StructureCategory[Localization.CurrentLanguageIndex];

        txt_Show1.text = AssetTexts.ViewButtonLabel[Localization.CurrentLanguageIndex];
        txt_Show2.text = AssetTexts.ViewButtonLabel[Localization.CurrentLanguageIndex];
        txt_Show3.text = AssetTexts.ViewButtonLabel[Localization.CurrentLanguageIndex];
        txt_rewardWall1.text = AssetTexts.BackgroundRewardTitle[Localization.CurrentLanguageIndex];
        txt_rewardWall2.text = AssetTexts.BackgroundRewardTitle[Localization.CurrentLanguageIndex];
        txt_rewardWall3.text = AssetTexts.BackgroundRewardTitle[Localization.CurrentLanguageIndex];
        txt_rewardWall4.text = AssetTexts.BackgroundRewardTitle[Localization.CurrentLanguageIndex];
    }
    #endregion

    //자산 현황 텍스트 갱신
    #region SetText
    public override void SetText()
    {
        txt_totalStartWealth.text = AssetTexts.TotalPurchaseLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.saveData.startWealth);

        txt_totalWealth.text = AssetTexts.TotalAssetsLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.saveData.wealth);

        txt_totalStartCostArr[1].text = AssetTexts.CollectionPurchaseLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.saveData.startCost[1]);
        

        txt_totalStartCostArr[0].text = AssetTexts.RealEstatePurchaseLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnit10000(DataMgr.Instance.main.saveData.startCost[0]);
        txt_totalStartCostArr[0].text = AssetTexts.StructurePurchaseLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.saveData.startCost[3]);


        txt_totalCurrentCostArr[0].text = AssetTexts.CollectionAssetsLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.saveData.totalCost[1]);

        txt_totalCurrentCostArr[1].text = AssetTexts.RealEstateAssetsLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(DataMgr.Instance.main.saveData.totalCost[1]);


        txt_totalCurrentCostArr[6].text = AssetTexts.StructureAssetsLabel[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnit10000(DataMgr.Instance.main.saveData.totalCost[3]);
    }
    #endregion

    private void SellAllButton()
    {
        // The confirmation popup is only shown when there is wealth to sell; otherwise the player
        // gets a message and nothing is subscribed.
        if (DataMgr.Instance.main.saveData.wealth != 0d)
        {
            UIManager.Instance.popup.ShowUsePopup(AssetTexts.SellAllConfirmMessage[Localization.CurrentLanguageIndex]);
            Popup.TouchYes += SellAllWaelth;
        }
        else
        {
            UIManager.Instance.popup.ShowPopup(AssetTexts.NoAssetsToSellMessage[Localization.CurrentLanguageIndex]);
        }
    }

    //카테고리별 보유 자산 아이콘 색상 갱신
    public void CheckWealthList()
    {
        for (int i = 0; i < categoryCount; i++)
        {
            // Item 0 of each category is skipped and keeps its current colour.
            for (int j = 1; j < DataMgr.Instance.main.saveData.wealthList; j++)
            {
                // Items in the deactivate state get a white icon; any other state gets a
                // transparent gray one.
                if (wealthArr[i, j].GetComponent<Wealth>().state == WealthState.deactivate)
                {
                    Image equipWealth = btn_wealthMenuArr[i].transform.Find("※ 모든 캐릭터에 (알바19명+사장거지) 적용됩니다.").GetChild(j).GetComponent<Image>();
                    equipWealth.color = GameConstants.PureWhite;
                }
                else
                {
                    Image equipWealth = btn_wealthMenuArr[i].transform.Find("100円").GetChild(j).GetComponent<Image>();
                    equipWealth.color = GameConstants.TransparentGray;
                }
            }
        }
    }
}
