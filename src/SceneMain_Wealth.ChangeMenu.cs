/*
 * Fills the wealth screen's labels for the current language and switches between its main list and
 * category sub-panels. ChangeMenu hides every panel in wealthMenuArr, points the scroll view at
 * the chosen one, sets the title, back button and UIManager screen state, then shows that panel.
 * The enum value doubles as the array index. OnEnable hooks CheckButton to
 * DataMgr.CheckButtonPressed and opens the main panel, and OnDisable unhooks it.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SceneMain_Wealth : BaseUI
{
    private void LocalizationText()
    {
        // Every label indexes a per-language array by the current language index, so each array
        // needs an entry for every supported language.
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

    // 자산 메뉴 전환
    public void ChangeMenu(BusinessCategory menuState)      
    {
        CheckButton();
        currentCategory = menuState;

        // Hide all panels first so only the one activated at the end stays visible.
        for(int i = 0; i < wealthMenuArr.Length; i++) 
        {
            wealthMenuArr[i].SetActive(false);
        }
       
        if (menuState == BusinessCategory.main)//메인 화면 이동
        {
            btn_back.gameObject.SetActive(false);
            // The main panel scrolls its "scrollMenu" child; if that child is missing, Find
            // returns null and GetComponent throws.
            contentScrollRect.content = wealthMenuArr[(int)menuState].transform.Find("scrollMenu").GetComponent<RectTransform>();

            txt_wealthTitle.text = AssetTexts.AssetTitle[Localization.CurrentLanguageIndex];                                                          // title Text 다국어 전환
            CheckWealthList();
            UIManager.Instance.ChangeMenuState(ScreenId2.main_menu);
        }
        else//서브 버튼 화면 이동 
        {                 
            btn_back.gameObject.SetActive(true);

            contentScrollRect.content = wealthMenuArr[(int)menuState].GetComponent<RectTransform>() ;
            // The sub-panel title is copied from the matching button's text, so btn_wealthMenuArr
            // must line up index for index with wealthMenuArr.
            txt_wealthTitle.text = btn_wealthMenuArr[(int)menuState].transform.GetComponentInChildren<Text>().text;
            UIManager.Instance.ChangeMenuState(ScreenId2.main_menu_wealth);
        }
        wealthMenuArr[(int)menuState].SetActive(true);
    }

    /// <summary>
    /// 슬롯터치 전체 체크
    /// 돈이 변할때마다 전체 체크 함수 실행
    /// </summary>
    private void OnEnable ()
    {
        DataMgr.CheckButtonPressed += CheckButton;
        ChangeMenu( BusinessCategory.main );
    }

    private void OnDisable ()
    {
        // Removing the handler here pairs with the OnEnable subscription, so each enable adds
        // exactly one handler.
        DataMgr.CheckButtonPressed -= CheckButton;
    }
}
