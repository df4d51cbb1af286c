/*
 * Runs the town bank screen, which moves the player's cash into a deposit total kept in
 * DataMgr.Instance.town.Gym and pays it back out. There are three ways to deposit: five fixed-cost
 * gold buttons (each can be bought once until the next withdrawal), a keypad popup that adds up
 * power-of-ten amounts, and a button that deposits all cash. Withdrawal adds the deposit and the
 * interest value to cash, then zeroes both. Init caches child objects by hierarchy name and child
 * index, and SetButton's listeners use those references, so Init must run first. OnEnable hides
 * the main controls, and SetCartoon shows them again and sets the town cartoon once per enable.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class SceneTown_Bank : BaseUI
{
    /// <summary>
    /// Set by AddTotalDepositToButton to the BankButtons entry of the pressed gold button; that
    /// entry's trueCheck and startCost decide the purchase.
    /// </summary>
    public Bank bank;                      //은행

    /// <summary>
    /// Index i here matches Gym.BankButtons[i], so the child order of this transform must follow
    /// the saved entries.
    /// </summary>
    private Button[] goldBtnArr;         //금 버튼배열

    private Button allWithDrawBtn;       //인출버튼
    private Button addTotalTheDayBtn;    //예금버튼
    private Button addTotalToMaxBtn;     //버튼

    private Image totalGoldImg;          //이미지
    private Text totalDepositText;       //텍스트
    private Text totalInterestText;      //텍스트

    private Page bankCartoonPage;          //카툰 페이지
    /// <summary>
    /// 0 means the controls are hidden and SetCartoon has not yet run for this enable; SetCartoon
    /// sets it to 1, and SetActiveButton resets it to 0.
    /// </summary>
    private int bankCanPlay;               //카툰 재생중
    /// <summary>
    /// Index of the last gold button pressed, passed on as the cartoon argument; every other
    /// handler sets it to -1.
    /// </summary>
    private int bankSelectNum;             //선택 번호
    private Transform depositIntroduceTrans;    //예금 소개
    private Transform btnParentTrans;           //버튼부모
    private Button[] btnNumArr;          //버튼 숫자배열
    private Text tmpDepositText;         //일시예금금액
    private Button cancelBtn;            //버튼
    private Button initBtn;              //버튼
    private Button enterBtn;             //버튼
    public string numberString = string.Empty;
    /// <summary>
    /// Running keypad total, cleared when the popup opens or reset is pressed and read by the enter
    /// button.
    /// </summary>
    public double freeDepositNumber;    //임시예금금액

    [SerializeField]
    private Text txt_btnwithdraw;       //텍스트버튼
    [SerializeField]
    private Text txt_btnfreeAdd;        //입력금액 예금 텍스트버튼
    [SerializeField]
    private Text txt_btnmaxAdd;         //최대치로 예금 텍스트버튼

    [SerializeField]
    private Text txt_freetitle;     //입력금액 예금 타이틀
    [SerializeField]
    private Text txt_freeinfo;      //예금에 대하여
    [SerializeField]
    private Text[] txt_freebtn;     //buttonParent Numbers
    [SerializeField]
    private Text txt_freereset;
    [SerializeField]
    private Text txt_freeyes;
    [SerializeField]
    private Text txt_freeno;

    /// <summary>
    /// Keypad button i adds entry i, so the twelve entries must line up with the twelve children of
    /// buttonParent; pressing button 0 twice and button 2 once gives 1e8 + 1e8 + 1e10 = 1.02e10.
    /// </summary>
    private static ObscuredDouble[] table_depositBtnNum = new ObscuredDouble[12] { 1e+8, 1e+9, 1e+10, 1e+11, 1e+12, 1e+13, 1e+14, 1e+15, 1e+16, 1e+17, 1e+18, 1e+19 }; //입력금액 예금 버튼키

    void Start()
    {
        LocalizationText();
    }

    void OnEnable()
    {
        // Counted on every enable; ShowMenu compares this count with exactly 5, so the thief
        // cartoon fits only one entry count.
        DataMgr.Instance.town.Gym.EnterBankCount++;
        // Clears interest whenever the deposit is empty, so no interest is held without principal.
        if ((double)DataMgr.Instance.town.Gym.TotalDeposit == 0.0)
        {
            DataMgr.Instance.town.Gym.InterestRate = 0.0;
        }
        // Guards against the case where Init has not cached the popup yet.
        if (depositIntroduceTrans != null)
        {
            depositIntroduceTrans.gameObject.SetActive( false );
        }
        // Also resets bankCanPlay, so the next SetCartoon call shows the controls again.
        SetActiveButton( false );
    }

    void LocalizationText()
    {
        // Each label is picked by the current language index; Start runs once, so these labels are
        // set a single time.
        txt_btnwithdraw.text       = SavingsUi.WithdrawButtonLabels[Localization.CurrentLanguageIndex];
        txt_btnfreeAdd.text        = SavingsUi.FreeSavingButton[Localization.CurrentLanguageIndex];
        txt_btnmaxAdd.text         = SavingsUi.SaveAllButton[Localization.CurrentLanguageIndex];
        
        txt_freetitle.text          = SavingsUi.FreeSavingButton[Localization.CurrentLanguageIndex];
        txt_freeinfo.text           = SavingsUi.FreeSavingHint[Localization.CurrentLanguageIndex];

        // txt_freebtn needs at least SavingsUi.UnitCount elements or this indexing throws.
        for(int i  = 0; i < SavingsUi.UnitCount; i++)
            txt_freebtn[i].text     = SavingsUi.MoneyAmountOptions[Localization.CurrentLanguageIndex, i];
       
        txt_freereset.text          = SavingsUi.ResetButtonLabels[Localization.CurrentLanguageIndex];
        txt_freeyes.text            = SavingsUi.SaveButtonLabels[Localization.CurrentLanguageIndex];
        txt_freeno.text             = SavingsUi.CancelButtonLabels[Localization.CurrentLanguageIndex];
    }

    //초기화
    public override void Init()
    {
        goldBtnArr = new Button[5];
       
        // The first five children must be the gold buttons.
        for (int i = 0; i < goldBtnArr.Length; ++i)
            goldBtnArr[i] = transform.GetChild( i ).GetComponent<Button>();
        
        totalGoldImg = transform.Find( "image_titleUnder" ).GetComponent<Image>();
        allWithDrawBtn = totalGoldImg.transform.Find( "btn_withdraw" ).GetComponent<Button>();
        addTotalTheDayBtn = transform.Find( "btn_freeAdd" ).GetComponent<Button>();
        addTotalToMaxBtn = transform.Find( "btn_maxAdd" ).GetComponent<Button>();
        totalDepositText = totalGoldImg.transform.Find( "txt_totalDeposit" ).GetComponent<Text>();
        totalInterestText = totalGoldImg.transform.Find( "txt_interestRate" ).GetComponent<Text>();

        // Uses the same amber as a bought gold button.
        allWithDrawBtn.GetComponent<Image>().color = GameConstants.AmberColor;

        //예금 화면
        depositIntroduceTrans = transform.Find( "inputParent" ).GetComponent<Transform>();
        btnParentTrans = depositIntroduceTrans.Find( "buttonParent" ).GetComponent<Transform>();
        // 숫자버튼
        btnNumArr = new Button[12];
        // The first twelve children of buttonParent map in order to table_depositBtnNum.
        for (int i = 0; i < btnNumArr.Length; ++i)
            btnNumArr[i] = btnParentTrans.transform.GetChild( i ).GetComponent<Button>();
        
        initBtn = depositIntroduceTrans.Find( "btn_reset" ).GetComponent<Button>();
        enterBtn = depositIntroduceTrans.Find( "btn_yes" ).GetComponent<Button>();
        cancelBtn = depositIntroduceTrans.Find( "btn_no" ).GetComponent<Button>();
        tmpDepositText = depositIntroduceTrans.Find( "txt_total" ).GetComponent<Text>();
       
        // The screen starts with its controls and popup hidden, and SetText fills the totals from
        // saved data.
        SetActiveButton( false );
        depositIntroduceTrans.gameObject.SetActive( false );
        SetText();
    }

    public override void SetButton()
    {
        for (int i = 0; i < goldBtnArr.Length; ++i)
        {
            // A per-iteration copy, because a for-loop variable is shared by all the lambdas and
            // would read as 5 in every one.
            int tempI = i;
            goldBtnArr[tempI].onClick.AddListener( () =>
            {
                bankSelectNum = tempI;
                AddTotalDepositToButton( bankSelectNum );
                SetCartoon();
            } );
        }
        allWithDrawBtn.onClick.AddListener( () =>
        {
            bankSelectNum = -1;
            // Pays out the deposit plus the interest value; a deposit of 5e8 with interest of 2e7
            // adds 5.2e8 to cash. WithDrawCash then zeroes both.
            DataMgr.Instance.AddCash( (double)DataMgr.Instance.town.Gym.TotalDeposit );
            DataMgr.Instance.AddCash( (double)DataMgr.Instance.town.Gym.InterestRate );
            WithDrawCash();
        } );
        addTotalTheDayBtn.onClick.AddListener( () =>
        {
            bankSelectNum = -1;
            // Each opening of the popup starts the keypad total at zero and switches the menu
            // state to bankPopup.
            freeDepositNumber = 0.0;
            tmpDepositText.text = NumberTextFormatter.SetUnitForCash( freeDepositNumber );
            depositIntroduceTrans.gameObject.SetActive( true );
            UIManager.Instance.ChangeMenuState( ScreenId2.bankPopup );
        } );
        addTotalToMaxBtn.onClick.AddListener( () =>
        {
            AddMaxDeposit();
        } );

        // 버튼 단위수
        for (int i = 0; i < btnNumArr.Length; ++i)
        {
            int tempI = i;
            btnNumArr[tempI].onClick.AddListener( () =>
            {
                bankSelectNum = -1;
                freeDepositNumber += (double)table_depositBtnNum[tempI];
                tmpDepositText.text = NumberTextFormatter.SetUnitForCash( freeDepositNumber );
            } );
        }
        // 버튼 초기화
        initBtn.onClick.AddListener( () =>
        {
            bankSelectNum = -1;
            freeDepositNumber = 0.0;
            tmpDepositText.text = NumberTextFormatter.SetUnitForCash( freeDepositNumber );
        } );
        // 예금금 그냥 입금
        enterBtn.onClick.AddListener( () =>
        {
            // The popup closes and the menu returns to town_menu before AddDeposit checks funds,
            // so a short balance shows its popup after the keypad is already gone.
            bankSelectNum = -1;
            CloseBankPopup();
            UIManager.Instance.ChangeMenuState( ScreenId2.town_menu );
            AddDeposit( freeDepositNumber );
        } );
        // 취소
        cancelBtn.onClick.AddListener( () =>
        {
            CloseBankPopup();
            UIManager.Instance.ChangeMenuState( ScreenId2.town_menu );
        } );
    }

    public void ShowMenu()
    {
        SetText();
        // Equality, not a threshold, so later entries do not repeat this cartoon.
        if (DataMgr.Instance.town.Gym.EnterBankCount == 5)
        {
            CartoonMgr.Instance.popupCartoon.ShowCartoon( TownEventType.townEventBankThief, 0 );
        }
        SetCartoon();
    }
    //텍스트 표시
    public override void SetText()
    {
        // The localized label prefix is joined with the amount formatted by SetUnitForCash.
        totalDepositText.text = SavingsUi.TotalSavingsLabels[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash( (double)DataMgr.Instance.town.Gym.TotalDeposit );
        totalInterestText.text = SavingsUi.InterestLabels[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash( (double)DataMgr.Instance.town.Gym.InterestRate );
    }

    // 인출
    void WithDrawCash()
    {
        // Clears trueCheck on all five entries so each gold button can be bought again, and turns
        // them back to white.
        for (int i = 0; i < goldBtnArr.Length; ++i)
        {
            DataMgr.Instance.town.Gym.BankButtons[i].trueCheck = false;
            goldBtnArr[i].GetComponent<Image>().color = GameConstants.PureWhite;
        }
        DataMgr.Instance.town.Gym.TotalDeposit = 0.0;
        DataMgr.Instance.town.Gym.InterestRate = 0.0;
        SetText();
    }

    // 예금 추가 
    public void AddTotalDepositToButton(int index)
    {
        // If the entry is already bought, nothing changes except the SetText refresh. With a
        // startCost of 1e9 and cash of 3e9, the deposit rises by 1e9, cash drops to 2e9, the
        // button turns amber and Gym is saved. With cash of 5e8, only the popup shows.
        bank = DataMgr.Instance.town.Gym.BankButtons[index];
        // 구입이 되지 않았을 경우
        if (bank.trueCheck == false)
        {
            // 금이 충분할 경우
            if ((double)DataMgr.Instance.cash >= bank.startCost)
            {
                bank.trueCheck = true;                                      // 구입완료
                DataMgr.Instance.town.Gym.TotalDeposit += bank.startCost;     //임시저장에 저금

                DataMgr.Instance.SubtractCash( bank.startCost );                // 금 차감
                goldBtnArr[index].GetComponent<Image>().color = GameConstants.AmberColor;     // 구입 완료된 이미지로 변경

                // bankSelectNum equals index here, because the gold-button listener sets it just
                // before this call.
                CartoonMgr.Instance.popupCartoon.ShowCartoon( TownEventType.townEventBankDeposit, bankSelectNum );     // 카툰 재생
                DataMgr.Instance.town.Gym.Save();
            }
            else
            {
                UIManager.Instance.popup.ShowDefaultPopup( UIManager.Instance.sceneTown.spriteArr[5], MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex] );     // 금이 부족할 경우 팝업 표시
            }
        }
        SetText();
    }

    // 가진 금 전부 예금
    void AddMaxDeposit()
    {
        // Cash is read once, and that same value is both added and subtracted; zero cash leaves
        // the totals unchanged. This path saves through DataMgr.Save rather than Gym.Save.
        ObscuredDouble cash = DataMgr.Instance.cash;
        DataMgr.Instance.town.Gym.TotalDeposit += (double)cash;
        DataMgr.Instance.SubtractCash( (double)cash );
        DataMgr.Instance.Save();
    }

    // 예금 넣기 
    void AddDeposit(double value)
    {
        // 그 금액이 있으면
        if ((double)DataMgr.Instance.cash >= value)
        {
            // 임시저장에 예금
            DataMgr.Instance.town.Gym.TotalDeposit += value;
            // 그만큼 금 차감
            DataMgr.Instance.SubtractCash( value );
            UIManager.Instance.popup.ShowTextPopup( SavingsUi.SavingSuccessMessages[Localization.CurrentLanguageIndex] );
            DataMgr.Instance.town.Gym.Save();
        }
        else
        {
            UIManager.Instance.popup.ShowDefaultPopup( UIManager.Instance.sceneTown.spriteArr[5], MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex] );
        }
    }

    //버튼 활성화 비활성화
    void SetActiveButton(bool value)
    {
        // Reset on every call, including the call with true, which is why SetCartoon sets the flag
        // only after calling this.
        bankCanPlay = 0;

        // goldBtnArr is null until Init runs; OnEnable can reach this earlier, and then nothing is
        // toggled.
        if (goldBtnArr != null)
        {
            for (int i = 0; i < goldBtnArr.Length; ++i)
            {
                goldBtnArr[i].gameObject.SetActive( value );
            }

            totalGoldImg.gameObject.SetActive( value );
            totalInterestText.gameObject.SetActive( value );
            totalDepositText.gameObject.SetActive( value );
            addTotalTheDayBtn.gameObject.SetActive( value );
            addTotalToMaxBtn.gameObject.SetActive( value );
        }
    }

    // 예금 팝업 닫기
    public void CloseBankPopup()
    {
        depositIntroduceTrans.gameObject.SetActive( false );
    }

    // 카툰설정
    public void SetCartoon()
    {
        // Only state 0 acts; once the flag is 1, calls do nothing until SetActiveButton resets it.
        switch (bankCanPlay)
        {
            //재생 안됐으면
            case 0:
                bankCartoonPage = CartoonMgr.Instance.cartoonDataFileArr[16].cartoonList[5].pageList[0];
                SetActiveButton( true );
                // Set after SetActiveButton(true), because that call would otherwise put it back
                // to 0.
                bankCanPlay = 1;
                CartoonMgr.Instance.townCartoon.SetCartoonToTown( bankCartoonPage );
                break;
        }
    }
}
