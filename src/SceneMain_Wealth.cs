using UnityEngine;
using UnityEngine.UI;

public partial class SceneMain_Wealth : BaseUI
{
    private int categoryCount;
    public GameObject[,] wealthArr;
    public GameObject[]  wealthMenuArr;
    public Sprite[] wealthSpriteArr;

    [SerializeField]
    private Sprite[] wealthIcon_0_0;    //좀도둑의 물건 스프라이트
    [SerializeField]
    private Sprite[] wealthIcon_0_1;    //수집품 스프라이트
    [SerializeField]
    private Sprite[] wealthIcon_0_2;    //주택 스프라이트
    [SerializeField]
    private Sprite[] wealthIcon_0_7;    //고급주택 스프라이트
    [SerializeField]
    private Sprite[] wealthIcon_0_8;    //빌딩 스프라이트
    [SerializeField]
    private Sprite[] wealthIcon_0_10;   //초호화 주거지 스프라이트

    public Text txt_totalWealth;
    public Text txt_wealthTitle;
    public Text txt_totalStartWealth;
    public Text[] txt_totalStartCostArr;
    public Text[] txt_totalCurrentCostArr;
    public Button[] btn_wealthMenuArr;
    public Button btn_sellAllWealth;
    public Button btn_goMain;
    public Button btn_back;

    [SerializeField]
    private Text txt_info;
    [SerializeField]
    private Text txt_SellAllWealthbtn;
    [SerializeField]
    private Text txt_collection;
    [SerializeField]
    private Text txt_realEstate;
    [SerializeField]
    private Text txt_building;
    [SerializeField]
    private Text txt_Show1;
    [SerializeField]
    private Text txt_Show2;
    [SerializeField]
    private Text txt_Show3;
    [SerializeField]
    private Text txt_rewardWall1;
    [SerializeField]
    private Text txt_rewardWall2;
    [SerializeField]
    private Text txt_rewardWall3;
    [SerializeField]
    private Text txt_rewardWall4;

    private BusinessCategory currentCategory;
    private ScrollRect            contentScrollRect;                         // 현재 활성화된 Scroll Rect            

    private void Start()
    {
        LocalizationText();
    }

    //버튼 감시, 판매 버튼을 누르면 사장님에게 팔지 다시 한번 묻는 프로세스 호출
    #region CheckButton
    //사장님에게 팔지 다시 한 번 묻는 팝업에서 '예'를 선택하면 SellAllWaelth를 호출해 모든 자산 판매
    private  void SellAllWaelth()
    {
        // Unsubscribe first so one confirmation runs the sale once; each sell-all press adds
        // one subscription.
        Popup.TouchYes -= SellAllWaelth;

        // Sells every item in every category, including row 0 and item 0.
        for (int i = 0; i < categoryCount; i++)
        {
            for (int j = 0; j < DataMgr.Instance.main.Shop.columnCount; j++)
            {
                wealthArr[i, j].GetComponent<Wealth>().SellWealth();
            }
        }

        // Reset only after every item is sold, so the totals shown next read zero.
        DataMgr.Instance.main.Shop.accumulatedCost = 0;

        // Refresh the labels and icon colours before saving, so the saved data matches what is on
        // screen.
        SetText();
        CheckWealthList();
        DataMgr.Instance.Save();
    }

    //선택된 메뉴의 버튼 감시
    private void CheckButton()
    {
        // The main category has no item list to check.
        if (currentCategory == BusinessCategory.main)//기본 메뉴이므로 return
            return;

        for (int i = 0; i < DataMgr.Instance.main.Shop.columnCount; i++)
        {
            // Only the open category's items are rechecked; hidden categories are refreshed when
            // opened.
            wealthArr[(int)currentCategory, i].GetComponent<Wealth>().CheckBuyButton();
        }
    }
    #endregion
}
