/*
 * Drives a town gym screen as a small state machine. SetCartoon reads mode, shows the matching
 * widgets and cartoon dialog, and usually advances mode, while the button listeners set mode or
 * pose before calling it. Entering shows belt progress and either practice buttons or, on every
 * tenth attendance, a promotion test. Practicing raises the attendance count kept in DataMgr and
 * may offer an item draw, and the test and training games go to a MartialTest child. Init must run
 * before SetButton and before the show/hide helpers, because they use the references it looks up.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneTown_MartialGym : BaseUI 
{
    public Animator[] animArr;
    private Button[] btnArr;
    private Button btnGoNextPage;
    private Button btnGetItem;

    private Button btnTest;
    private Button btnTraining;
    private Button btnGiveUp;

    private Image imgBG;
    private Image imgCharacter;
    private Image imgBelt; 
    private Transform beltParentTr;

    private Transform martialGymParentTr;

    private Text txtAttendence;
    private Text txtAttendNum;
    private Text txtRemainNum;
    private Page page;

    /// <summary>
    /// SetCartoon moves 0 to 1 on entry and 1 to 2 after a practice pose, and sets 3 back to 2
    /// after an item draw; 2 is a resting state that only shows dialog.
    /// </summary>
    private int mode = 0; //0 준비 1 연습 2 테스트 3 아이템뽑기

    /// <summary>
    /// Selects which animArr entry ShowPose activates; the listeners only set 0 or 1, so animArr
    /// needs at least two entries.
    /// </summary>
    private int pose = 0;
    /// <summary>
    /// Holds the Cafe item index drawn by the latest GetNewItem.
    /// </summary>
    private int getItemRate = 0;

    [SerializeField]
    private Text txt_btn0;
    [SerializeField]
    private Text txt_btn1;
    [SerializeField]
    private Text txt_btntest;
    [SerializeField]
    private Text txt_btntesttraining;
    [SerializeField]
    private Text txt_btngiveup;

    private MartialTest martialTest;

    void OnEnable()
    {
        // Resetting mode here means that reopening the screen always starts again at the entry
        // step.
        mode = 0;
        pose = 0;
        SetActiveButton(false);
        SetActiveResult(false);
        btnGoNextPage.gameObject.SetActive(false);
        SetActiveContentsFalse();
    }

    public void ShowMenu()
    {
        // Restarts at the entry step, wherever a previous visit stopped.
        mode = 0;
        SetCartoon();
    }

    public void StopAllGame()
    {
        martialTest.ExitGame();
    }

    void Start()
    {
        LocalizationText();
    }

    void LocalizationText()
    {
        // Each text table is indexed by the current language, so labels follow the language that
        // is active when Start runs.
        txt_btn0.text = GymTrainingTexts.PracticeKickButton[Localization.CurrentLanguageIndex];
        txt_btn1.text = GymTrainingTexts.PracticeThrustButton[Localization.CurrentLanguageIndex];
        txt_btntest.text = GymTrainingTexts.PromotionReviewButton[Localization.CurrentLanguageIndex];
        txt_btntesttraining.text = GymTrainingTexts.PracticePromotionReviewButton[Localization.CurrentLanguageIndex];
        txt_btngiveup.text = GymTrainingTexts.GiveUpPromotionPracticeText[Localization.CurrentLanguageIndex];

    }

    public override void Init() 
    {
        martialGymParentTr = transform.Find("martialGymParent");
        beltParentTr = transform.Find("beltCollectionParent");
        // Two buttons, found as btn_0 and btn_1, match the two pose listeners in SetButton.
        btnArr = new Button[2];

        for (int idx = 0; idx < btnArr.Length; idx++)
        {
            btnArr[idx] = transform.Find("btn_" + idx).GetComponent<Button>();   
        }
        btnGoNextPage = transform.Find("btn_goNextPage").GetComponent<Button>();
        btnGetItem = transform.Find("btn_getItem").GetComponent<Button>();
        btnTest = transform.Find("btn_test").GetComponent<Button>();
        btnTraining = transform.Find("btn_training").GetComponent<Button>();
        btnGiveUp = transform.Find("btn_giveup").GetComponent<Button>();
        imgBG = martialGymParentTr.Find("image_bg").GetComponent<Image>();
        imgCharacter = transform.Find("image_character").GetComponent<Image>();
        imgBelt = imgCharacter.transform.Find("image_belt").GetComponent<Image>();
        txtAttendence = transform.Find("txt_attendence").GetComponent<Text>();
        txtAttendNum = martialGymParentTr.Find("txt_attendNum").GetComponent<Text>();
        txtRemainNum = martialGymParentTr.Find("txt_remainNum").GetComponent<Text>();
        martialTest = transform.Find("martialTest").GetComponent<MartialTest>();
        // MartialTest is initialised here, before SetActiveContentsFalse deactivates its object at
        // the end of Init.
        martialTest.Init();

        pose = 0;
        mode = 0;

        for (int i = 0; i < beltParentTr.childCount; i++)    //허리띠 획득현황 가리개 
        {
            // Markers start hidden, and CheckCollection reveals them according to the belt level.
            beltParentTr.GetChild(i).gameObject.SetActive(false);
        }

        SetActiveContentsFalse();
    }

    public override void SetButton()
    {
        // Both pose buttons reach SetCartoon in mode 1, where ShowPose plays the chosen animation
        // and counts an attendance.
        btnArr[0].onClick.AddListener(() =>
        {
            pose = 0;
            SetCartoon();
        });
        btnArr[1].onClick.AddListener(() =>
        {
            pose = 1;
            SetCartoon();
        });

        // Giving up runs the same step as kick practice, so ShowPose pushes the count past the
        // multiple of ten. At 10, giving up makes it 11, and the next entry shows the practice
        // buttons again.
        btnGiveUp.onClick.AddListener(() =>
        {
            pose = 0;
            SetCartoon();
        });

        // Reached in mode 2, this only hides the widgets and shows the resting dialog.
        btnGoNextPage.onClick.AddListener(() =>
        {
            SetCartoon();
        });

        btnGetItem.onClick.AddListener(() =>
        {
            mode = 3;
            SetCartoon();
        });

        // SetCartoon runs first in mode 2 and hides every widget, including the MartialTest
        // object; only after that is the game created.
        btnTest.onClick.AddListener(() =>
        {
            mode = 2;
            SetCartoon();
            martialTest.CreateGame();
        });

        // Same order as the test button, but starts the practice version of the test.
        btnTraining.onClick.AddListener(() =>
        {
            mode = 2;
            SetCartoon();
            martialTest.CreateTrainingGame();
        });
    }

    public void CheckCollection()
    {
        // Shows the stored attendance count and belt level from DataMgr; SetCartoon calls it on
        // the entry step.
        beltParentTr.gameObject.SetActive(true);
        txtAttendence.gameObject.SetActive(true);
        txtAttendence.text = GymTrainingTexts.AttendanceLabel[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.MartialGymAttendNum + GymTrainingTexts.AttendanceCountUnit[Localization.CurrentLanguageIndex]; //참여횟수 : 횟수 를 진행했습니다.

        // Below 8, MartialBelt picks the belt sprite and reveals markers 0 through its value; for
        // example, 3 shows four markers.
        if (DataMgr.Instance.town.MartialBelt < 8)
        {
            // beltCharacterSpriteArr must hold at least eight sprites for this branch.
            imgBelt.sprite = martialTest.beltCharacterSpriteArr[(int)DataMgr.Instance.town.MartialBelt];

            for (int i = 0; i < (int)DataMgr.Instance.town.MartialBelt + 1; i++)
            {
                beltParentTr.GetChild(i).gameObject.SetActive(true);
            }
        }
        else
        {
            // From 8 up, all eight markers show and child 8 shows MartialBelt - 6 as a rank, so 8
            // gives 2 and 10 gives 4. This needs at least nine children, and the sprite stays at
            // index 7.
            for (int i = 0; i < 8; i++)
            {
                beltParentTr.GetChild(i).gameObject.SetActive(true);
            }
            beltParentTr.GetChild(8).gameObject.SetActive(true);
            beltParentTr.GetChild(8).GetComponent<Text>().text = ((int)DataMgr.Instance.town.MartialBelt - 6) + GymTrainingTexts.RankUnitLabel[Localization.CurrentLanguageIndex];
            imgBelt.sprite = martialTest.beltCharacterSpriteArr[7];
        }
    }

    public void SetCartoon()
    {
        // Every step starts from a blank screen, so each case turns on only what it needs.
        SetActiveContentsFalse();
        // The same cartoon page object serves every step, and its dialog is overwritten before
        // each SetCartoonToTown call.
        page = CartoonMgr.Instance.cartoonDataFileArr[16].cartoonList[13].pageList[0];
        switch (mode)
        {
            case 0: //준비 
                CheckCollection();
                imgCharacter.gameObject.SetActive(true);
                SetActvieButtonForEnter();
                // Advancing before returning means the next SetCartoon, from a pose button or
                // give-up, runs the practice step.
                mode = 1;
                page.dialog = GymTrainingTexts.PhysicalTrainingMotivationText[Localization.CurrentLanguageIndex];
                CartoonMgr.Instance.townCartoon.SetCartoonToTown(page);
                return;
            case 1: //연습 
                mode = 2;
                ShowPose();
                btnGoNextPage.gameObject.SetActive(true);
                page.dialog = GymTrainingTexts.KickingShoutText[Localization.CurrentLanguageIndex];
                CartoonMgr.Instance.townCartoon.SetCartoonToTown(page);
                return;
            case 3: //아이템 뽑기
                GetNewItem();
                SetActiveResult(true);
                btnGoNextPage.gameObject.SetActive(true);
                page.dialog = PointItemNoticeTexts.CheerExclamation[Localization.CurrentLanguageIndex];
                CartoonMgr.Instance.townCartoon.SetCartoonToTown(page);
                // Going back to 2 lets the next-page button close with the resting dialog.
                mode = 2;
                return;
            case 2: //테스트 ui 
                // Reached after a practice or item step and when a test or training game starts;
                // mode is left unchanged.
                page.dialog = MainMessages.NoVisitNeededMessages[Localization.CurrentLanguageIndex];
                CartoonMgr.Instance.townCartoon.SetCartoonToTown(page);
                return;
        }
    }

    public void ShowPose()
    {
        SetActiveResult(true);
        SetActiveAnim(pose);

        // The count lives in DataMgr, so it carries over between visits and drives the test check
        // in SetActvieButtonForEnter.
        DataMgr.Instance.town.MartialGymAttendNum++;
        SetText();

        // Random.Range with ints excludes the upper bound, so it gives 0, 1 or 2 and the item
        // button appears one time in three.
        int rate = Random.Range(0, 3);
        if (rate == 0)
        {
            btnGetItem.gameObject.SetActive(true);
        }
    }

    public override void SetText()
    {
        txtAttendNum.text = GymTrainingTexts.GymAttendanceLabel[Localization.CurrentLanguageIndex] + DataMgr.Instance.town.MartialGymAttendNum + GymTrainingTexts.AttendanceCountUnit[Localization.CurrentLanguageIndex];

        // A count of 20 shows the promotion-ready text, while 17 shows 10 - 7 = 3 remaining; a
        // count of 0 would also take this branch.
        if (DataMgr.Instance.town.MartialGymAttendNum % 10 == 0)
        {
            txtRemainNum.text = GymTrainingTexts.ReadyForPromotionText[Localization.CurrentLanguageIndex];
        }
        else if (Localization.CurrentLanguageIndex != 2)
        {
            txtRemainNum.text = "(" + (10 - DataMgr.Instance.town.MartialGymAttendNum % 10) + GymTrainingTexts.AttendanceUntilPromotionText[Localization.CurrentLanguageIndex];
        }
        else
        {
            // For language index 2 a single fixed prefix, not a per-language one, goes before the
            // number.
            txtRemainNum.text = "(" + GymTrainingTexts.OnlyIfAttendingPrefix + (10 - DataMgr.Instance.town.MartialGymAttendNum % 10) + GymTrainingTexts.AttendanceUntilPromotionText[Localization.CurrentLanguageIndex];
        }
    }

    void GetNewItem()
    {
        btnGetItem.gameObject.SetActive(false);
        // The upper bound is exclusive, so the index runs from FirstIndex to FirstIndex +
        // Count - 1.
        getItemRate = ItemRange.FirstIndex + Random.Range(0, ItemRange.Count);
        // Cafe.Items must hold at least FirstIndex + Count entries.
        BeggarItem item = DataMgr.Instance.town.Cafe.Items[getItemRate];
        item.AddCount(1);
        // The popup shows the item icon, and the message joins the item name to the obtained
        // notice inside rich-text color and size tags.
        UIManager.Instance.popup.ShowDefaultPopup(item.image_icon.sprite, "<color=orange><size=50>" + item.beggarItemName + PointItemNoticeTexts.PointItemObtainedNotice[Localization.CurrentLanguageIndex]);
    }

    void SetActvieButtonForEnter()
    {
        
        // The test is offered only when the count is a nonzero multiple of ten and MartialBelt is
        // under 24. In that case the practice and training buttons stay hidden.
        if (DataMgr.Instance.town.MartialGymAttendNum != 0 && DataMgr.Instance.town.MartialGymAttendNum % 10 == 0 && DataMgr.Instance.town.MartialBelt < 24)
        {
            btnTest.gameObject.SetActive(true);
            btnGiveUp.gameObject.SetActive(true);
        }
        else
        {
            for (int i = 0; i < btnArr.Length; i++)
            {
                btnArr[i].gameObject.SetActive(true);
            }
            btnTraining.gameObject.SetActive(true);
        }
    }

    void SetActiveAnim(int idx)
    {
        // Turns every animator off and then only the chosen one on; idx must be a valid index into
        // animArr.
        for (int i = 0; i < animArr.Length; i++)
        {
            animArr[i].gameObject.SetActive(false);
        }
        animArr[idx].gameObject.SetActive(true);
    }

    void SetActiveButton(bool isActive)
    {
        // The null check skips the loop while Init has not yet built btnArr.
        if (btnArr != null)
        {
            for (int i = 0; i < btnArr.Length; i++)
            {
                btnArr[i].gameObject.SetActive(isActive);
            }
        }
    }

    void SetActiveResult(bool isActive)
    {
        // Guarded on martialGymParentTr, which Init looks up before the other three references
        // used here.
        if (martialGymParentTr != null)
        {
            imgBG.gameObject.SetActive(isActive);
            martialGymParentTr.gameObject.SetActive(isActive);
            txtAttendNum.gameObject.SetActive(isActive);
            txtRemainNum.gameObject.SetActive(isActive);
        }
    }

    void SetActiveContentsFalse()
    {
        // Called at the start of every SetCartoon step and at the end of Init. It also deactivates
        // the MartialTest object, so a test or training game's object is hidden on the next step.
        beltParentTr.gameObject.SetActive(false);
        imgCharacter.gameObject.SetActive(false);
        txtAttendence.gameObject.SetActive(false);
        btnGoNextPage.gameObject.SetActive(false);
        btnGetItem.gameObject.SetActive(false);
        btnTest.gameObject.SetActive(false);
        btnTraining.gameObject.SetActive(false);
        btnGiveUp.gameObject.SetActive(false);
        martialTest.gameObject.SetActive(false);
        SetActiveButton(false);
        SetActiveResult(false);
    }
}
