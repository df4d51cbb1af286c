/*
 * Runs a park scene as a small state machine: ShowMenu sets cartoonStatus to enter, and each
 * SetCartoon call hides every button and the running game, writes dialog into one shared cartoon
 * page, re-shows the buttons for that state, advances the status, then hands the page to the town
 * cartoon. Exercising goes enter, then doing, then done, or getItem on a coin flip, and getItem
 * grants a random cafe item with a popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneTown_Park : BaseUI
{
    Button btn_doExercise;
    Button btn_goNextPage;
    Button btn_startRunning;

    TaskStatus cartoonStatus;

    /// <summary>
    /// Shared by CheckGetItem, as a 0 or 1 coin flip, and GetNewItem, as an item index.
    /// </summary>
    int randNum;

    void GetNewItem()
    {
        // The int overload excludes the upper bound, so the index falls in FirstIndex to
        // FirstIndex + Count - 1.
        randNum = ItemRange.FirstIndex + Random.Range(0, ItemRange.Count);
        BeggarItem beggarItem = DataMgr.Instance.town.Cafe.Items[randNum];
        beggarItem.AddCount(1);
        UIManager.Instance.popup.ShowDefaultPopup(beggarItem.image_icon.sprite, "<color=orange><size=50>" + beggarItem.beggarItemName + PointItemNoticeTexts.PointItemObtainedNotice[Localization.CurrentLanguageIndex]);
    }

    public override void SetButton()
    {
        btn_doExercise.onClick.AddListener(() => {DoExercise();});
        btn_goNextPage.onClick.AddListener(() => {SetCartoon();});
        btn_startRunning.onClick.AddListener(() => {
            // Forcing done makes SetCartoon show the nothing-to-do text with no buttons, and
            // CreateGame runs after SetCartoon, which deactivates the running game object.
            cartoonStatus = TaskStatus.done;
            SetCartoon();
            _runningGame.CreateGame();
        });
    }

    void CheckGetItem()
    {
        // The int overload excludes 2, so this yields 0 or 1, a one-in-two chance that overrides
        // the done set just before.
        randNum = Random.Range(0, 2);
        if(randNum == 0) cartoonStatus = TaskStatus.getItem;
    }

    RunningGame _runningGame;

    [SerializeField]
    Text txt_doExercise;
    [SerializeField]
    Text txt_btnstartRunning;

    public override void SetText()
    {

    }

    public void SetActiveFalseContents()
    {
        btn_doExercise.gameObject.SetActive(false);
        btn_goNextPage.gameObject.SetActive(false);
        btn_startRunning.gameObject.SetActive(false);
        _runningGame.gameObject.SetActive(false);
    }

    public override void Init()
    {
        btn_doExercise = transform.Find("btn_doExercise").GetComponent<Button>();
        btn_goNextPage = transform.Find("btn_goNextPage").GetComponent<Button>();
        btn_startRunning = transform.Find("btn_startRunning").GetComponent<Button>();
        _runningGame = transform.Find("RunningGame").GetComponent<RunningGame>();
        _runningGame.Init();
        SetActiveFalseContents();
    }

    /// <summary>
    /// Each re-enable hides everything, so nothing shows until ShowMenu is called.
    /// </summary>
    private void OnEnable() 
    {
        SetActiveFalseContents();    
    }

    public void StopAllGame()
    {
        _runningGame.ExitGame();
    }

    void LocalizationText()
    {
        txt_doExercise.text = RunningTrainingTexts.ExerciseButton[Localization.CurrentLanguageIndex];
        txt_btnstartRunning.text = RunningTrainingTexts.RunNicelyButton[Localization.CurrentLanguageIndex];
    }

    /// <summary>
    /// Button labels are read once here from the current language index.
    /// </summary>
    void Start()
    {
        LocalizationText();
    }

    public void ShowMenu()
    {
        cartoonStatus = TaskStatus.enter;
        SetCartoon();
    }

    public void SetCartoon()
    {
        SetActiveFalseContents();
        // The same page object is reused on every call, and its dialog is overwritten each time.
        Page _page = CartoonMgr.Instance.cartoonDataFileArr[16].cartoonList[7].pageList[0];

        switch(cartoonStatus)
        {
            case TaskStatus.enter:
                btn_doExercise.gameObject.SetActive(true);
                btn_startRunning.gameObject.SetActive(true);
                _page.dialog = RunningTrainingTexts.ParkWalkIntroText[Localization.CurrentLanguageIndex];
                // The next DoExercise press lands in doing and shows the nice-day text.
                cartoonStatus = TaskStatus.doing;
                break;
            case TaskStatus.doing:
                btn_goNextPage.gameObject.SetActive(true);
                _page.dialog = RunningTrainingTexts.NiceDayText[Localization.CurrentLanguageIndex];
                cartoonStatus = TaskStatus.done;
                // Called after done is set, so half the time the next-page button leads to getItem
                // instead.
                CheckGetItem();
                break;
            case TaskStatus.getItem:
                btn_goNextPage.gameObject.SetActive(true);
                GetNewItem();
                _page.dialog = PointItemNoticeTexts.CheerExclamation[Localization.CurrentLanguageIndex];
                cartoonStatus = TaskStatus.done;
                break;
            // Done stays done until ShowMenu resets the status to enter.
            case TaskStatus.done:
                _page.dialog = MainMessages.NothingToDoMessages[Localization.CurrentLanguageIndex];
                break;
        }
        CartoonMgr.Instance.townCartoon.SetCartoonToTown( _page );
    }

    private void DoExercise()
    {
        SetCartoon();
    }
}
