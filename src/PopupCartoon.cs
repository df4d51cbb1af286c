/*
 * Shows a paged cartoon popup. One of two ShowCartoon overloads picks a CartoonData entry by
 * episode type and index, marks it unlocked in CartoonMgr, resets to the first page and draws it
 * with SetCartoon. Init must run first: it looks up the child Text, Image and Button components by
 * name and wires up the skip, back and next buttons, and until it runs those fields are null. Back
 * and next move pageNumber within the page list and redraw the page. Skip restores UIManager's
 * previous menu state, hides the popup and, for the chapter overload, shows an episode-clear
 * message.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class PopupCartoon : MonoBehaviour
{
    /// <summary>
    /// Index into data.pageList of the page on screen. GoNextPage and GoBackPage keep it between 0
    /// and Count - 1, and each ShowCartoon resets it to 0.
    /// </summary>
    int pageNumber;

    private Text txt_cartoonName;
    private Text txt_characterName;
    private Text txt_dialog;

    private Image image_bg;
    private Image image_characterLeft;
    private Image image_characterRight;

    private Button button_skip;
    private Button button_back;
    private Button button_next;

    [SerializeField] private Text txt_close;

    /// <summary>
    /// Only the four-argument overload sets these. chapter later indexes DonateTexts.ChapterNames
    /// in btn_skipClick.
    /// </summary>
    private bool isEpisode;
    private int chapter;

    CartoonData data;

    /// <summary>
    /// Chapter variant: it records the chapter so that skipping later shows the episode-clear
    /// popup.
    /// </summary>
    public void ShowCartoon(TownEventType episodeType, int cartoonIndex, bool isCurSceneMakeOut, int _chapter)
    {
        isEpisode = true;
        chapter = _chapter;

        UIManager.Instance.ChangeMenuState(ScreenId2.popupCartoon);

        pageNumber = 0;

        data = CartoonMgr.Instance.cartoonDataFileArr[(int)episodeType].cartoonList[cartoonIndex];

        // Unlocking only goes one way: a cartoon that is already unlocked stays unlocked, and
        // viewing it again changes nothing.
        if (CartoonMgr.Instance.isUnlockCartoonArr[(int)episodeType][cartoonIndex] == false)
        {
            CartoonMgr.Instance.isUnlockCartoonArr[(int)episodeType][cartoonIndex] = true;
        }

        SetCartoon();
        this.gameObject.SetActive(true);
    }
    public void ShowCartoon(TownEventType episodeType, int cartoonIndex)
    {
        // Plain variant: it clears isEpisode so that skip only closes the popup. chapter keeps its
        // last value, and the skip handler does not read it in this case.
        isEpisode = false;

        UIManager.Instance.ChangeMenuState(ScreenId2.popupCartoon);

        pageNumber = 0;

        data = CartoonMgr.Instance.cartoonDataFileArr[(int)episodeType].cartoonList[cartoonIndex];

        if (CartoonMgr.Instance.isUnlockCartoonArr[(int)episodeType][cartoonIndex] == false)
        {
            CartoonMgr.Instance.isUnlockCartoonArr[(int)episodeType][cartoonIndex] = true;
        }

        SetCartoon();
        this.gameObject.SetActive(true);
    }
    public void SetActivePopUpCartoon(bool isActive)
    {
        this.gameObject.SetActive(isActive);
    }

    /// <summary>
    /// Call this once before any ShowCartoon. Each call to InitPopupCartoon adds another set of
    /// listeners to the buttons.
    /// </summary>
    public void Init()
    {
        InitPopupCartoon();
        this.gameObject.SetActive(false);
    }

    public void InitPopupCartoon()
    {
        InitText();
        InitButton();
        InitImage();
        SetButton();
    }

    private void InitText()
    {
        // Paths are relative to this object. If a child is renamed, Find returns null and the
        // GetComponent call throws.
        txt_cartoonName     = transform.Find("image_title").Find("txt_cartoonName").GetComponent<Text>();
        txt_characterName   = transform.Find("image_dialogArea").Find("txt_characterName").GetComponent<Text>();
        txt_dialog          = transform.Find("image_dialogArea").Find("txt_dialog").GetComponent<Text>();
    }

    private void InitImage()
    {
        image_bg            = transform.Find("image_bg").GetComponent<Image>();
        image_characterLeft = transform.Find("image_characterLeft").GetComponent<Image>();
        image_characterRight = transform.Find("image_characterRight").GetComponent<Image>();
    }

    public void InitButton()
    {
        button_skip = transform.Find("btn_skip").GetComponent<Button>();
        button_back = transform.Find("btn_back").GetComponent<Button>();
        button_next = transform.Find("btn_next").GetComponent<Button>();
    }

    public void SetButton()
    {
        button_skip.onClick.AddListener(btn_skipClick);
        button_back.onClick.AddListener(() => GoBackPage());
        button_next.onClick.AddListener(() => GoNextPage());
    }

    private void btn_skipClick()
    {
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
        SetActivePopUpCartoon(false);

        if (isEpisode)
        {
            UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.angelSprite, DonateTexts.EpisodeClearPrefix[Localization.CurrentLanguageIndex] + DonateTexts.ChapterNames[chapter] + DonateTexts.EpisodeClearSuffix[Localization.CurrentLanguageIndex]);
        }
    }

    public void SetCartoon()
    {
        // Both arrows are shown first and then hidden at the ends. With a one-page cartoon both
        // are hidden, since page 0 is also the last page.
        button_back.gameObject.SetActive(true);
        button_next.gameObject.SetActive(true);

        image_bg.sprite     = CartoonMgr.Instance.GetSprite(data.pageList[pageNumber].spriteBG);
        txt_cartoonName.text = data.cartoonName;

        // Only the speaking side's sprite is replaced. The other image keeps its old sprite but is
        // hidden just below.
        if (data.pageList[pageNumber].isLeft)
        {
            image_characterLeft.sprite = CartoonMgr.Instance.GetSprite(data.pageList[pageNumber].spriteCharacter);
        }
        else
        {
            image_characterRight.sprite = CartoonMgr.Instance.GetSprite(data.pageList[pageNumber].spriteCharacter);
        }

        image_characterLeft.gameObject.SetActive(data.pageList[pageNumber].isLeft);
        image_characterRight.gameObject.SetActive(!data.pageList[pageNumber].isLeft);

        txt_characterName.text = data.pageList[pageNumber].characterName;
        txt_dialog.text = data.pageList[pageNumber].dialog;
        if (pageNumber == 0)
        {
            button_back.gameObject.SetActive(false);
        }

        if (pageNumber == data.pageList.Count - 1)
        {
            button_next.gameObject.SetActive(false);
        }
    }

    public void GoNextPage()
    {
        // This guard matches the hidden next button, so a call on the last page does nothing. With
        // 3 pages, for example, pageNumber stops at 2.
        if (pageNumber < data.pageList.Count - 1)
        {
            pageNumber++;
            SetCartoon();
        }
    }

    public void GoBackPage()
    {
        if (pageNumber > 0)
        {
            pageNumber--;
            SetCartoon();
        }
    }

    void Start()
    {
        // The close label is set once, from the language current at Start, so a later language
        // change does not update it.
        txt_close.text  = DialogButtons.CloseButtonLabels[Localization.CurrentLanguageIndex];
    }
}
