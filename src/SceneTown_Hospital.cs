/*
 * Runs the town hospital panel as a small state machine that writes into one shared cartoon page.
 * ShowMenu resets the state and shows three paid treatment buttons. A successful payment, and each
 * press of the next button after that, calls SetCartoon, which plays four dialog lines, may grant
 * one random item, and then settles on a nothing-to-do message. The button fields are looked up in
 * Init, and SetActiveFalseContents, SetButton and SetCartoon all depend on them.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneTown_Hospital : BaseUI
{

    Button buyButton_1, buyButton_2, buyButton_3, nextButton;

    /// <summary>
    /// Read and advanced by SetCartoon, reset to enter by ShowMenu, and possibly switched to
    /// getItem by CheckGetItem.
    /// </summary>
    TaskStatus state;
    /// <summary>
    /// Shared scratch value that GetNewItem and CheckGetItem each overwrite, so it holds whichever
    /// of them ran last.
    /// </summary>
    int index = 0;
    /// <summary>
    /// Selects which of the four treatment dialog lines comes next. It is reset to 0 on enter and
    /// reaches 4 after the last line.
    /// </summary>
    int nowIndexCount = 0;
    [SerializeField] Text txt_btnhospital1, txt_btnhospital2, txt_btnhospital3;
    /// <summary>
    /// Called only from Start, so the labels show the language active at that moment.
    /// </summary>
    private void LocalizationText()
    {
        txt_btnhospital1.text = (HospitalTexts.FluVaccinationInfo[Localization.CurrentLanguageIndex]);
        txt_btnhospital2.text = (HospitalTexts.OphthalmicInfo[Localization.CurrentLanguageIndex]);
        txt_btnhospital3.text = (HospitalTexts.DentalInfo[Localization.CurrentLanguageIndex]);
    }

    public override void Init()
    {
        buyButton_1 = transform.Find("btn_hospital1").GetComponent<Button>();
        buyButton_2 = transform.Find("btn_hospital2").GetComponent<Button>();
        buyButton_3 = transform.Find("btn_hospital3").GetComponent<Button>();

        nextButton = transform.Find("btn_goNextPage").GetComponent<Button>();
        // Keeps every button hidden until ShowMenu moves into the enter state.
        SetActiveFalseContents();
    }

    /// <summary>
    /// All three treatments cost the same. Each purchase check is a strict greater-than, so a
    /// balance of exactly 10000 is refused.
    /// </summary>
    readonly double cost1 = 10000;
    readonly double cost2 = 10000;
    readonly double cost3 = 10000;

    void GetNewItem()
    {
        // Random.Range with ints excludes the upper bound, so index runs from FirstIndex
        // to FirstIndex + Count - 1.
        index = ItemRange.FirstIndex + Random.Range(0, ItemRange.Count);
        BeggarItem item = DataMgr.Instance.town.Cafe.Items[index];

        item.AddCount(1);

        UIManager.Instance.popup.ShowDefaultPopup(item.image_icon.sprite, "<color=orange><size=50>" + item.beggarItemName + PointItemNoticeTexts.PointItemObtainedNotice[Localization.CurrentLanguageIndex]);
    }

    public void SetCartoon()
    {
        // Clears every button first, so each state turns on only what it needs, and the done state
        // leaves none visible.
        SetActiveFalseContents();


        // The same page object is changed and reused on every call, so a speaker or sprite set by
        // an earlier step stays unless a later step overwrites it.
        Page page = CartoonMgr.Instance.cartoonDataFileArr[16].cartoonList[12].pageList[0];
        switch (state)
        {
            case TaskStatus.enter:
                nowIndexCount = 0;
                page.dialog = HospitalTexts.HealthAdvice[Localization.CurrentLanguageIndex];
                state = TaskStatus.doing;
                buyButton_1.gameObject.SetActive(true);
                buyButton_2.gameObject.SetActive(true);
                buyButton_3.gameObject.SetActive(true);
                break;
            case TaskStatus.doing:
                nextButton.gameObject.SetActive(true);

                // Example: four calls show nurse, beggar, nurse, beggar, and the fourth call ends
                // the sequence.
                switch (nowIndexCount)
                {
                    case 0: page.spriteCharacter = string.Empty; page.characterName = HospitalTexts.NurseNames[Localization.CurrentLanguageIndex]; page.dialog = HospitalTexts.InjectionPrompts[Localization.CurrentLanguageIndex]; break;
                    case 1: page.spriteCharacter = "beggar_0"; page.characterName = HospitalTexts.BossBeggarNames[Localization.CurrentLanguageIndex]; page.dialog = HospitalTexts.NeedleReactions[Localization.CurrentLanguageIndex]; break;
                    case 2: page.spriteCharacter = string.Empty; page.characterName = HospitalTexts.NurseNames[Localization.CurrentLanguageIndex]; page.dialog = HospitalTexts.TreatmentDoneTexts[Localization.CurrentLanguageIndex]; break;
                    // State is set to done before CheckGetItem runs, so CheckGetItem can override
                    // it with getItem.
                    case 3: page.spriteCharacter = "beggar_0"; page.characterName = HospitalTexts.BossBeggarNames[Localization.CurrentLanguageIndex]; page.dialog = HospitalTexts.PainReactions[Localization.CurrentLanguageIndex]; state = TaskStatus.done; CheckGetItem(); break;
                }
                nowIndexCount++;

                break;
            // Reached only through CheckGetItem. It grants one item, then moves to done, so the
            // reward happens at most once per ShowMenu.
            case TaskStatus.getItem:
                nextButton.gameObject.SetActive(true);
                GetNewItem();
                page.dialog = PointItemNoticeTexts.CheerExclamation[Localization.CurrentLanguageIndex];
                state = TaskStatus.done;
                break;
            case TaskStatus.done:
                page.dialog = MainMessages.NothingToDoMessages[Localization.CurrentLanguageIndex];
                break;
        }

        CartoonMgr.Instance.townCartoon.SetCartoonToTown(page);
    }

    public override void SetButton()
    {
        buyButton_1.onClick.AddListener(() =>
        {
            onClickHospital1();
        });
        buyButton_2.onClick.AddListener(() =>
        {
            onClickHospital2();
        });
        buyButton_3.onClick.AddListener(() =>
        {
            onClickHospital3();
        });

        nextButton.onClick.AddListener(() =>
        {
            SetCartoon();
        });


    }

    private void OnEnable()
    {
        SetActiveFalseContents();
    }

    public void ShowMenu()
    {
        state = TaskStatus.enter;
        SetCartoon();
    }

    public void SetActiveFalseContents()
    {
        buyButton_1.gameObject.SetActive(false);
        buyButton_2.gameObject.SetActive(false);
        buyButton_3.gameObject.SetActive(false);
        nextButton.gameObject.SetActive(false);
    }

    private void onClickHospital2()
    {

        // Paying advances the enter-to-doing state into its first dialog line. If cash is too low,
        // only a popup is shown and the state stays unchanged.
        if (DataMgr.Instance.cash > cost2)
        {
            DataMgr.Instance.SubtractCash(cost2);
            SetCartoon();
        }
        else UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[12], MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);

    }

    private void onClickHospital3()
    {

        if (DataMgr.Instance.cash > cost3)
        {
            DataMgr.Instance.SubtractCash(cost3);
            SetCartoon();
        }
        else UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[12], MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);

    }

    private void onClickHospital1()
    {
        if (DataMgr.Instance.cash > cost1)
        {
            DataMgr.Instance.SubtractCash(cost1);
            SetCartoon();
        }
        else UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[12], MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
    }

    private void CheckGetItem()
    {
        // Range(0, 3) returns 0, 1 or 2, so the item reward has a one-in-three chance.
        index = Random.Range(0, 3);
        if (index == 0) state = TaskStatus.getItem;
    }

    public override void SetText()
    {

    }


    void Start()
    {
        LocalizationText();
    }
}
