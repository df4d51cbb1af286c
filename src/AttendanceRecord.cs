/*
 * Runs a seven-day attendance reward popup. Init caches the popup's buttons and labels and shows
 * whether the booster was bought. Connected then switches the menu state and runs CheckTime, which
 * may reset the saved day count and redraws the icons. Next it wires click handlers and mana
 * labels through SetStart, and finally shows the popup with input blocked. A click pays out only
 * for the button matching the stored day count, and only on the day after the last claim. The
 * streak count and last-claim time live in DataMgr's ExtraQuests, which every method reads.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AttendanceRecord : MonoBehaviour
{
    /// <summary>
    /// Entries 0 to 6 are the per-day icons; from 7 on there is one claimed-day icon per language
    /// index, so the array needs 7 plus the language count.
    /// </summary>
    public Sprite[] spriteArr; 
    private Transform _buttonParent;
    private Button[] _buttons;
    private Button _goMainButton;
    private Text _goldmana;
    private Text _mana;

    /// <summary>
    /// Holds InputMgr's blockInput from before the popup opened so closing can restore it.
    /// </summary>
    private bool _block;

	[SerializeField]
	private Text	txt_title;

    [SerializeField]
	private Text	txt_threetimes;
    [SerializeField]
	private Text	txt_threetimesinfo;
    [SerializeField]
	private Text	txt_boughtthreetimesalready;

	[SerializeField]
	private Text	txt_info1;
	[SerializeField]
	private Text	txt_info2;

	[SerializeField]
	private Text	txt_btn1content;
	[SerializeField]
	private Text	txt_btn1;
	[SerializeField]
	private Text	txt_btn2content;
	[SerializeField]
	private Text	txt_btn2;
	[SerializeField]
	private Text	txt_btn3content;
	[SerializeField]
	private Text	txt_btn3;
	[SerializeField]
	private Text	txt_btn4content;
	[SerializeField]
	private Text	txt_btn4;
	[SerializeField]
	private Text	txt_btn5content;
	[SerializeField]
	private Text	txt_btn5;
	[SerializeField]
	private Text	txt_btn6content;
	[SerializeField]
	private Text	txt_btn6;
	[SerializeField]
	private Text	txt_btn7content;
	[SerializeField]
	private Text	txt_btn7;

    [SerializeField]
	private Text	txt_buychulx3cost;
    
	
    public Button btn_attendance;

    /// <summary>
    /// Every label is indexed by the current language and set only from Start, so each text array
    /// needs an entry per language.
    /// </summary>
    private void LocalizationText()
    {
		txt_title.text = AttendanceTexts.ChallengeTitles[Localization.CurrentLanguageIndex];

		txt_threetimes.text = AttendanceTexts.TripleRewardLabels[Localization.CurrentLanguageIndex];
		txt_threetimesinfo.text = AttendanceTexts.TripleRewardDescriptions[Localization.CurrentLanguageIndex];
		txt_boughtthreetimesalready.text = AttendanceTexts.ActiveStatusLabels[Localization.CurrentLanguageIndex];

		txt_info1.text = AttendanceTexts.AttendanceRulesDescriptions[Localization.CurrentLanguageIndex];
		txt_info2.text = AttendanceTexts.TimeChangeWarnings[Localization.CurrentLanguageIndex];

		// Content labels alternate like GetReward: buttons 0, 2 and 4 give mana, 1, 3 and 5 give
		// golden mana, and 6 gives both.
		txt_btn1content.text = AttendanceTexts.FiveManaRewardLabels[Localization.CurrentLanguageIndex];
		txt_btn1.text = AttendanceTexts.Day1Labels[Localization.CurrentLanguageIndex];

		txt_btn2content.text = AttendanceTexts.Day1RewardLabels[Localization.CurrentLanguageIndex];
		txt_btn2.text = AttendanceTexts.Day2Labels[Localization.CurrentLanguageIndex];

		txt_btn3content.text = AttendanceTexts.FiveManaRewardLabels[Localization.CurrentLanguageIndex];
		txt_btn3.text = AttendanceTexts.Day3Labels[Localization.CurrentLanguageIndex];

		txt_btn4content.text = AttendanceTexts.Day1RewardLabels[Localization.CurrentLanguageIndex];
		txt_btn4.text = AttendanceTexts.Day4Labels[Localization.CurrentLanguageIndex];

		txt_btn5content.text = AttendanceTexts.FiveManaRewardLabels[Localization.CurrentLanguageIndex];
		txt_btn5.text = AttendanceTexts.Day5Labels[Localization.CurrentLanguageIndex];

		txt_btn6content.text = AttendanceTexts.Day1RewardLabels[Localization.CurrentLanguageIndex];
		txt_btn6.text = AttendanceTexts.Day6Labels[Localization.CurrentLanguageIndex];

		txt_btn7content.text = AttendanceTexts.WeeklyBonusRewardLabels[Localization.CurrentLanguageIndex];
		txt_btn7.text = AttendanceTexts.Day7Labels[Localization.CurrentLanguageIndex];

        txt_buychulx3cost.text = ManaPackCatalog.SmallBundlePrices[Localization.CurrentLanguageIndex];
    }

    private void Start() {

    	LocalizationText();

    }

    /// <summary>
    /// Only opening saves the old flag, so opening twice without closing stores true and closing
    /// then leaves input blocked.
    /// </summary>
    public void SetActiveAttendance(bool isActive)
    {
        if (isActive)
        {
            _block = InputMgr.Instance.blockInput;
            InputMgr.Instance.blockInput = true;
        }
        else
        {
            InputMgr.Instance.blockInput = _block;
        }

        gameObject.transform.Find("popup").gameObject.SetActive(isActive);
    }

    /// <summary>
    /// The second loop overwrites claimed days with the language's claimed icon; with AttendanceDay
    /// 3, buttons 0 to 2 change, and AttendanceDay must stay at or below 7.
    /// </summary>
    private void SetButtonIcon()
    {
        for (int i = 0; i < _buttons.Length; i++)
        {
            _buttons[i] = _buttonParent.GetChild(i).GetComponent<Button>();
            _buttons[i].transform.Find("image_icon").GetComponent<Image>().sprite = spriteArr[i];
        }

        for (int i = 0; i < (int)DataMgr.Instance.option.ExtraQuests.AttendanceDay; i++)
        {
            _buttons[i].transform.Find("image_icon").GetComponent<Image>().sprite = spriteArr[7 + Localization.CurrentLanguageIndex];
        }
    }

    /// <summary>
    /// Every branch calls CheckDays, so the year and month comparisons do not change the outcome.
    /// </summary>
    private void CheckTime()
    {
        if(DataMgr.Instance.option.ExtraQuests.SaveTime.Year == ServerTimer.Instance.currentTime.Year)
        {
            if(DataMgr.Instance.option.ExtraQuests.SaveTime.Month == ServerTimer.Instance.currentTime.Month)
            {
                CheckDays();
            }
            else
            {
                CheckDays();
            }
        }
        else
        {
            if(DataMgr.Instance.option.ExtraQuests.SaveTime.Month == ServerTimer.Instance.currentTime.Month)
            {
                CheckDays();
            }
            else
            {
                CheckDays();
            }
        }
    }
    
    private void CheckDays()
    {
        // A current time still in DateTime's default year 1 skips both the reset and the icon
        // refresh.
        if(ServerTimer.Instance.currentTime.Year != 1)
        {
            // After a full week the count restarts at 0 only on the day after the last claim, so
            // that day opens a new cycle.
            if((int)DataMgr.Instance.option.ExtraQuests.AttendanceDay >= 7)
            {
                // Only day-of-month is compared: a save on the 31st becomes day 1 after
                // AddDays(1), which matches the 1st of any month.
                if (DataMgr.Instance.option.ExtraQuests.SaveTime.AddDays(1).Day == ServerTimer.Instance.currentTime.Day)
                {
                    DataMgr.Instance.option.ExtraQuests.AttendanceDay = 0;
                }
            }
            
            // A streak survives only if today is the claim day or the next day; saved on the 10th,
            // today the 12th gives 11 and 10, neither equal to 12, so it resets. The check on 184
            // repeats this condition and is always true there.
            if (DataMgr.Instance.option.ExtraQuests.SaveTime.AddDays(1).Day != ServerTimer.Instance.currentTime.Day)
            {       
                if (DataMgr.Instance.option.ExtraQuests.SaveTime.Day == ServerTimer.Instance.currentTime.Day)
                {
                    
                }
                else
                {
                    if (DataMgr.Instance.option.ExtraQuests.SaveTime.AddDays(1).Day != ServerTimer.Instance.currentTime.Day)
                    {
                        DataMgr.Instance.option.ExtraQuests.AttendanceDay = 0;
                    }
                }
            }
            SetButtonIcon();
        }
    }

    private void SetText()	
    {
        _goldmana.text = ManaLabels.GoldenManaPrefixLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.goldmana;
        _mana.text = ManaLabels.ManaPrefixLabels[Localization.CurrentLanguageIndex] + DataMgr.Instance.mana;    	
    }

    /// <summary>
    /// Stamps the claim time and advances the count before paying. The click guard makes
    /// ButtonIndex equal the count before the increment. An index outside 0 to 6 still advances the
    /// day but pays nothing.
    /// </summary>
    public void GetReward(int ButtonIndex)
    {      
        DataMgr.Instance.option.ExtraQuests.SaveTime = ServerTimer.Instance.currentTime;
        DataMgr.Instance.option.ExtraQuests.AttendanceDay++; 
        SetButtonIcon();

        if(DataMgr.Instance.main.Boosters.IsAttendance == false)
        {
            switch(ButtonIndex)
            {
                case(0):
                    DataMgr.Instance.AddMana(5);
                break;

                case(1):
                    DataMgr.Instance.AddGoldmana(1);
                break;

                case(2):
                    DataMgr.Instance.AddMana(5);
                break;

                case(3):
                    DataMgr.Instance.AddGoldmana(1);
                break;

                case(4):
                    DataMgr.Instance.AddMana(5);
                break;

                case(5):
                    DataMgr.Instance.AddGoldmana(1);
                break;

                case(6):
                    DataMgr.Instance.AddMana(10);
                    DataMgr.Instance.AddGoldmana(3);
                break;


            }
            
        }
        else
        {
            // With the booster every amount triples: 5 mana becomes 15, 1 golden mana becomes 3,
            // and day seven's 10 and 3 become 30 and 9.
            switch(ButtonIndex)
                {
                    case (0):
                        DataMgr.Instance.AddMana(15);
                    break;
                    case (1):
                        DataMgr.Instance.AddGoldmana(3);
                    break;
                    case (2):
                        DataMgr.Instance.AddMana(15);
                    break;
                    case (3):
                        DataMgr.Instance.AddGoldmana(3);
                    break;
                    case (4):
                        DataMgr.Instance.AddMana(15);
                    break;
                    case (5):
                        DataMgr.Instance.AddGoldmana(3);
                    break;
                    case (6):
                        DataMgr.Instance.AddMana(30);
                        DataMgr.Instance.AddGoldmana(9);
                    break;
                }
            
           
        }
        
    }

    private void CloseAttendance()
    {
        SetActiveAttendance(false);
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
    }

    /// <summary>
    /// Removing listeners first keeps repeated SetStart calls from stacking handlers.
    /// </summary>
    public void SetButton()
    {
        for (int i = 0; i < _buttons.Length; i++)
        {
            // A per-iteration copy gives each lambda its own button number instead of the loop's
            // final value.
            int index = i;
            _buttons[index].onClick.RemoveAllListeners();
            _buttons[index].onClick.AddListener(() =>
            {
                // Evaluated at click time. With count 2, saved on the 10th and today the 11th,
                // only button 2 pays; on the 10th again nothing pays. SetText runs even for
                // refused clicks.
                if ((DataMgr.Instance.option.ExtraQuests.AttendanceDay == 0 || DataMgr.Instance.option.ExtraQuests.SaveTime.AddDays(1).Day == ServerTimer.Instance.currentTime.Day) && index == (int)DataMgr.Instance.option.ExtraQuests.AttendanceDay)
                {
                    GetReward(index);
                }
                SetText();
            });
        }

        _goMainButton.onClick.RemoveAllListeners();
        _goMainButton.onClick.AddListener(CloseAttendance);

        btn_attendance.onClick.RemoveAllListeners();
        btn_attendance.onClick.AddListener(() =>
        {
            // Only starts the store purchase; nothing here changes the booster flag or the popup.
            AccountMgr.Instance.Iap.Purchase("attendance");
        });
    }

    /// <summary>
    /// Once bought, the purchase button hides and every day button shows its img_double marker.
    /// </summary>
    public void PurchasedAttendance(bool isPurchased)
    {
        btn_attendance.gameObject.SetActive(!isPurchased);
        for (int i = 0; i < _buttons.Length; i++)
        {
            _buttons[i].transform.Find("img_double").gameObject.SetActive(isPurchased);
        }
    }

    /// <summary>
    /// CheckTime runs before SetStart so any streak reset and icon refresh happen before the
    /// handlers are rewired and the popup is shown.
    /// </summary>
    public void Connected()
    {
        UIManager.Instance.popup.CloseSystemPopup();
        UIManager.Instance.ChangeMenuState(ScreenId2.attendanceRecord);
        CheckTime();
        SetStart();
        SetActiveAttendance(true);
    }

    /// <summary>
    /// Must run before the other methods, which all use the cached buttons and texts; buttonParent
    /// needs at least seven children. The lookup replaces any btn_attendance set in the inspector.
    /// </summary>
    public void Init()
    {
        _buttonParent = transform.Find("popup").Find("buttonParent").GetComponent<Transform>();
        _goMainButton = transform.Find("popup").Find("btn_goMain").GetComponent<Button>();
        _buttons = new Button[7];
        for (int i = 0; i < _buttons.Length; i++)
        {
            _buttons[i] = _buttonParent.GetChild(i).GetComponent<Button>();
        }
        _goldmana = transform.Find("popup").Find("txt_goldMana").GetComponent<Text>();
        _mana = transform.Find("popup").Find("txt_mana").GetComponent<Text>();
        btn_attendance = transform.Find("popup").Find("btn_attendance").GetComponentInChildren<Button>();

        PurchasedAttendance(DataMgr.Instance.main.Boosters.IsAttendance);
    }

    /// <summary>
    /// Rewires the click handlers and refreshes both mana labels.
    /// </summary>
    public void SetStart()
    {
        SetButton();
        SetText();
    }   
}
