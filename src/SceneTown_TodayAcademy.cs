/*
 * Runs a town panel that shows a random joke, wise saying or conversation line beside a cartoon
 * sequence. Init parses three JSON dialog lists (slot 1 comes from a per-language file), finds the
 * child buttons and texts, and resets state; OnEnable resets again and localizes the button
 * labels. SetCartoon switches on curGap. While curGap is 0 it shows a fixed intro page and moves
 * curGap to 1. After that it shows page curPage of cartoon curDepth from cartoon file 17. The
 * category buttons set curDepth before calling SetCartoon, and the next-page button advances
 * curPage.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SceneTown_TodayAcademy : BaseUI
{
    [SerializeField] private Text txt_btnGag;
    [SerializeField] private Text txt_btnWiseSaying;
    [SerializeField] private Text txt_btnConversation;

	/// <summary>
	/// Init parses the first three entries, in order, into gagDataArr; the parse of index 1 is then
	/// replaced by the wiseSaying file.
	/// </summary>
	public TextAsset[] fileArr;

    /// <summary>
    /// Indexed by Localization.CurrentLanguageIndex, so it needs an entry for every language index
    /// in use.
    /// </summary>
    public TextAsset[] wiseSaying;

    [System.Serializable]
    public class jsonData
    {
        public List<Element> elementList;
    }

    [System.Serializable]
    public class Element
    {
        public int index;
        public string dialog;
        public string answer;
    }

    /// <summary>
    /// Slots 0, 1 and 2 line up with the curDepth values set by the three category buttons.
    /// </summary>
    public jsonData[] gagDataArr;

	public Transform townCartoon;

	private Button btn_step1;

	private Button btn_step2;

	private Button btn_conversation;

	private Button btn_goNextPage;

	private Text txt_question;

	private Text txt_answer;

    private bool isAfterSelect;

    /// <summary>
    /// 0 means the intro page has not been shown since the last reset; 1 means category pages are
    /// shown.
    /// </summary>
    private int curGap = 0;

    private int curPage = 0;

    /// <summary>
    /// Picks both the cartoon list inside file 17 and the dialog list in gagDataArr.
    /// </summary>
    private int curDepth = 0;

    int rand = 0;

    private Page pageData;

    public override void SetButton()
    {

        btn_step1.onClick.AddListener(delegate ()
        {
            curDepth = 0;
            SetCartoon();
        });
        btn_step2.onClick.AddListener(delegate ()
        {
            curDepth = 1;
            SetCartoon();
        });
        btn_conversation.onClick.AddListener(delegate ()
        {
            curDepth = 2;
            SetCartoon();
        });
        btn_goNextPage.onClick.AddListener(delegate ()
        {
            // On the last page SetActiveNextButton hides this button, so clicks normally come only
            // while later pages exist.
            if (curPage < CartoonMgr.Instance.cartoonDataFileArr[17].cartoonList[curDepth].pageList.Count)
            {
                curPage = curPage + 1;
            }

            SetCartoon();
        });
    }

    public override void SetText()
    {
    }

    private void OnEnable()
    {
		SetEnter();
        LocalizationText();
    }

	private void SetEnter()
	{
		curGap = 0;
		rand = 0;
		curPage = 0;
		curDepth = 0;
		isAfterSelect = false;
		
		// btn_step1 is assigned only in Init, so the hiding is skipped when SetEnter runs before
		// Init has found the buttons.
		if(btn_step1 != null)
		{
			ButtonSetActive(false);
			TextSetActive(false);
		}
	}

    public override void Init()
    {
        int tmpLength = 3;
        gagDataArr = new jsonData[tmpLength];
        for (int i = 0; i < tmpLength; i++)
        {
            gagDataArr[i] = JsonUtility.FromJson<jsonData>(fileArr[i].text);
        }

        // For example, language index 2 reads wiseSaying[2].
        gagDataArr[1] = JsonUtility.FromJson<jsonData>(wiseSaying[Localization.CurrentLanguageIndex].text);
        townCartoon = UIManager.Instance.transform.Find("sceneTown").Find("townCartoon").transform;
        btn_step1 = transform.Find("btn_gag").GetComponent<Button>();
        btn_step2 = transform.Find("btn_wiseSaying").GetComponent<Button>();
        btn_conversation = transform.Find("btn_conversation").GetComponent<Button>();
        btn_goNextPage = transform.Find("btn_goNextPage").GetComponent<Button>();
        txt_question = transform.Find("txt_question").GetComponent<Text>();
        txt_answer = transform.Find("txt_answer").GetComponent<Text>();

        SetEnter();
    }

    private void LocalizationText()
    {
        txt_btnGag.text = DailyTrivia.JokeTexts[Localization.CurrentLanguageIndex];
        txt_btnWiseSaying.text = DailyTrivia.SayingTexts[Localization.CurrentLanguageIndex];
        txt_btnConversation.text = DailyTrivia.ConversationTexts[Localization.CurrentLanguageIndex];
    }

    public void ShowMenu()
    {
        ButtonSetActive(true);
        // With curGap still 0, this shows the intro page and hides the next-page button that
        // ButtonSetActive just showed.
        SetCartoon();
    }

    public void SetCartoon()
    {
        if (curGap == 0)
        {
		    pageData = CartoonMgr.Instance.cartoonDataFileArr[16].cartoonList[2].pageList[0];
            btn_goNextPage.gameObject.SetActive(false);
            // Sends the next SetCartoon call, normally from a category button, into the category
            // branch.
            curGap = 1;
            CartoonMgr.Instance.townCartoon.SetCartoonToTown(pageData);
        }
        else if (curGap == 1)
        {
            pageData = CartoonMgr.Instance.cartoonDataFileArr[17].cartoonList[curDepth].pageList[curPage];
            // The question and answer are picked once per visit, so paging keeps the same pair
            // until SetEnter clears the flag.
            if (!isAfterSelect)
            {
                isAfterSelect = true;
                TextSetActive(true);
		        ButtonSetActive(false);
                SelectRandDialog(curDepth);
            }
		    SetPage(pageData);
            SetActiveNextButton(CartoonMgr.Instance.cartoonDataFileArr[17].cartoonList[curDepth].pageList.Count);
            CartoonMgr.Instance.townCartoon.SetCartoonToTown(pageData);
        }
    }

    private void ButtonSetActive(bool isActive)
    {
        // The joke and conversation buttons appear only for language index 0; other languages get
        // only the wise-saying and next-page buttons.
        if (Localization.CurrentLanguageIndex == 0)
        {
 		    btn_step1.gameObject.SetActive(isActive);
        }
        else
        {
            btn_step1.gameObject.SetActive(false);
        }
        btn_step2.gameObject.SetActive(isActive);
        if (Localization.CurrentLanguageIndex == 0)
        {
 		    btn_conversation.gameObject.SetActive(isActive);
        }
        else
        {
            btn_conversation.gameObject.SetActive(false);
        }
        btn_goNextPage.gameObject.SetActive(isActive);
    }

    private void TextSetActive(bool isActive)
    {
		txt_question.gameObject.SetActive(isActive);
		txt_answer.gameObject.SetActive(isActive);
    }

    private void SelectRandDialog(int index)
    {
        // The integer overload excludes the maximum, so a list of 5 gives an index from 0 to 4.
        rand = Random.Range(0, gagDataArr[index].elementList.Count);
        txt_question.text = gagDataArr[index].elementList[rand].dialog;
        // Each branch reads the answer from the same element as the dialog, so question and answer
        // always match.
        if (index == 0)
        {
            txt_answer.text = gagDataArr[index].elementList[rand].answer;
        }
        else if (index == 1)
        {
            txt_answer.text = gagDataArr[index].elementList[rand].answer;
        }
        else if (index == 2)
        {
            txt_answer.text = gagDataArr[index].elementList[rand].answer;
        }
    }

    private void SetPage(Page data)
    {
        // Copies four fields from the current page of category curDepth into data.
        data.dialog = CartoonMgr.Instance.cartoonDataFileArr[17].cartoonList[curDepth].pageList[curPage].dialog;
		data.isLeft = CartoonMgr.Instance.cartoonDataFileArr[17].cartoonList[curDepth].pageList[curPage].isLeft;
		data.characterName = CartoonMgr.Instance.cartoonDataFileArr[17].cartoonList[curDepth].pageList[curPage].characterName;
		data.spriteCharacter = CartoonMgr.Instance.cartoonDataFileArr[17].cartoonList[curDepth].pageList[curPage].spriteCharacter;
    }

    private void SetActiveNextButton(int pageCount)
    {
        // With 3 pages the button shows for curPage 0 and 1 and is hidden at 2.
        if (curPage < pageCount - 1)
        {
            btn_goNextPage.gameObject.SetActive(true);
        }
        else
        {
            btn_goNextPage.gameObject.SetActive(false);
        }
    }
}
