/*
 * Runs a town theater screen as a small state machine. ShowMenu sets the enter state, and each
 * SetCartoon call reads taskStatus, toggles the buttons and theater image, writes a localized line
 * into one shared cartoon page and passes that page to the town cartoon. Paying for the movie and
 * pressing Next walk through three movie frames, after which a 1-in-5 roll may grant a random cafe
 * item. Ad results come back through AdManager's Finished and Failed events, which are subscribed
 * only while the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class SceneTown_Theater : BaseUI
{
    /// <summary>
    /// Cash cost of one showing. ShowMovie needs cash strictly above it, so a balance of exactly
    /// 10000 is refused.
    /// </summary>
    readonly double moveiPrice = 10000;

    private Button movieButton;
    private Button adsButton;
    private Button nextPageButton;
    private Image theaterImage;
    private Text theaterText;

    /// <summary>
    /// Current stage of the flow. SetCartoon both reads and advances it, and both ad callbacks
    /// force it to done.
    /// </summary>
    TaskStatus taskStatus;
    int randomNumber;
    /// <summary>
    /// Movie frame (0, 1 or 2) that the next doing-state call shows. It is reset to 0 on enter.
    /// </summary>
    int movieStep;

    [SerializeField] Text txt_ShowMovie;
    [SerializeField] Text txt_ShowAds;

    void ShowAds()
    {
        DataMgr.Instance.ads.ShowAd();
    }

    void LocalizationText()
    {
        this.txt_ShowMovie.text = MovieTheater.WatchMovieCostTexts[Localization.CurrentLanguageIndex];
        this.txt_ShowAds.text = MovieTheater.WatchAdRewardTexts[Localization.CurrentLanguageIndex];
    }

    public void finishedAds()
    {
        taskStatus = TaskStatus.done;
        SetCartoon();

        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.ManaObtainedOneMessages[Localization.CurrentLanguageIndex]);
        // GiveReward unsubscribes itself, so a single popup confirmation adds one mana and later
        // confirmations add nothing.
        Popup.TouchYes += GiveReward;
    }

    void ShowMovie()
    {
        if (DataMgr.Instance.cash > moveiPrice)
        {
            DataMgr.Instance.SubtractCash(moveiPrice);
            // Status is still doing from the enter step, so this shows the first movie frame.
            SetCartoon();
        }
        else
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[11], MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
    }

    public void ShowMenu()
    {
        taskStatus = TaskStatus.enter;
        this.SetCartoon();
    }

    public override void SetButton()
    {
        movieButton.onClick.AddListener(pressMoveiAd);
        adsButton.onClick.AddListener(pressAdsAd);
        nextPageButton.onClick.AddListener(pressNextAd);
    }

    void CheckGetItem()
    {
        // The int overload of Range excludes its upper bound, so this gives 0 to 4.
        randomNumber = UnityEngine.Random.Range(0, 5);

        if (randomNumber == 0)///1/5
        {
            // On any other roll, status stays done, as set just before this call.
            taskStatus = TaskStatus.getItem;
        }
    }

    public override void Init()
    {
        this.movieButton = base.transform.Find("btn_showMovie").GetComponent<Button>();
        this.adsButton = base.transform.Find("btn_showAds").GetComponent<Button>();
        this.nextPageButton = base.transform.Find("btn_goNextPage").GetComponent<Button>();
        this.theaterImage = base.transform.Find("image_theater").GetComponent<Image>();
        this.theaterText = base.transform.Find("image_theater").Find("txt_theater").GetComponent<Text>();

        // Everything stays hidden until ShowMenu starts the flow.
        SetActiveFalseContents();
    }

    public void failedAds()
    {
        taskStatus = TaskStatus.done;
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.AdViewFailedMessages[Localization.CurrentLanguageIndex]);
        SetCartoon();
    }

    public void GiveReward()
    {
        Popup.TouchYes -= GiveReward;
        DataMgr.Instance.AddMana(1);
    }

    void OnDisable()
    {
        AdManager.Finished -= finishedAds;
        AdManager.Failed -= failedAds;
    }

    public override void SetText()
    {
    }

    void Start()
    {
        LocalizationText();
    }

    void GetNewItem()
    {
        // The index falls from FirstIndex to FirstIndex + Count - 1.
        randomNumber = ItemRange.FirstIndex + Random.Range(0, ItemRange.Count);
        BeggarItem cardItem = DataMgr.Instance.town.Cafe.Items[randomNumber];
        cardItem.AddCount(1);
        UIManager.Instance.popup.ShowDefaultPopup(cardItem.image_icon.sprite, "<color=orange><size=50>" + cardItem.beggarItemName + PointItemNoticeTexts.PointItemObtainedNotice[Localization.CurrentLanguageIndex]);
    }

    void OnEnable()
    {
        // Relies on Init having already assigned the button and image fields.
        SetActiveFalseContents();
        AdManager.Finished += finishedAds;
        AdManager.Failed += failedAds;
    }

    public void SetActiveFalseContents()
    {
        movieButton.gameObject.SetActive(false);
        adsButton.gameObject.SetActive(false);
        nextPageButton.gameObject.SetActive(false);
        theaterImage.gameObject.SetActive(false);
    }

    public void SetCartoon()
    {
        // Hiding everything first lets each state turn on only the controls it needs.
        SetActiveFalseContents();
        // The same page object is fetched on every call, and its dialog is overwritten before it
        // is handed to the town cartoon.
        Page page = CartoonMgr.Instance.cartoonDataFileArr[16].cartoonList[11].pageList[0];

        switch (taskStatus)
        {
            case TaskStatus.enter:
                movieStep = 0;
                page.dialog = MovieTheater.MovieChoicePrompts[Localization.CurrentLanguageIndex];
                taskStatus = TaskStatus.doing;
                movieButton.gameObject.SetActive(true);
                adsButton.gameObject.SetActive(true);
                break;
            case TaskStatus.doing:
                theaterImage.gameObject.SetActive(true);
                nextPageButton.gameObject.SetActive(true);
                switch (movieStep)
                {
                    case 0:
                        theaterText.text = MovieTheater.StartLabels[Localization.CurrentLanguageIndex];
                        page.dialog = MovieTheater.MovieReactions[Localization.CurrentLanguageIndex];
                        break;
                    case 1:
                        theaterText.text = MovieTheater.NowShowingLabels[Localization.CurrentLanguageIndex];
                        page.dialog = MovieTheater.SleepingTexts[Localization.CurrentLanguageIndex];
                        break;
                    case 2:
                        theaterText.text = MovieTheater.TheEndLabels[Localization.CurrentLanguageIndex];
                        page.dialog = MovieTheater.WakeUpTexts[Localization.CurrentLanguageIndex];
                        // The Next press after this frame then reaches getItem if the roll hits,
                        // or the nothing-to-do message otherwise.
                        taskStatus = TaskStatus.done;
                        CheckGetItem();
                        break;
                }


                // After frame 2 this leaves 3, which is not used because status has left doing.
                movieStep++;
                break;
            case TaskStatus.getItem:
                theaterImage.gameObject.SetActive(false);
                nextPageButton.gameObject.SetActive(true);
                GetNewItem();
                page.dialog = PointItemNoticeTexts.CheerExclamation[Localization.CurrentLanguageIndex];
                // Returning to done limits the reward to one item per movie.
                taskStatus = TaskStatus.done;
                break;
            case TaskStatus.done:
                // The Next button keeps whatever state SetActiveFalseContents left, so no control
                // stays visible here.
                theaterImage.gameObject.SetActive(false);
                page.dialog = MainMessages.NothingToDoMessages[Localization.CurrentLanguageIndex];
                break;
        }

        CartoonMgr.Instance.townCartoon.SetCartoonToTown(page);
    }

    void pressMoveiAd()
    {
        ShowMovie();
    }

    void pressAdsAd()
    {
        ShowAds();
    }

    void pressNextAd()
    {
        // Each press moves the state machine one step forward.
        SetCartoon();
    }
}
