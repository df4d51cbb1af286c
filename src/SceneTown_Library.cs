/*
 * Runs the town library scene as a small step machine. ShowMenu resets the step to enter, and each
 * SetCartoon call hides every control, then shows the ones for the current step. It also writes
 * that step's sprite and dialog to one fixed cartoon page and hands the page to the town cartoon.
 * Reading a book fills the open book with a random story. A one-in-three roll may then add a step
 * that grants a random item before the step settles at done.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneTown_Library : BaseUI
{

	private Button readbook;
	private Button btn_goNextPage;
	private Image image_library;
	private Text txt_title;
	private Text txt_page1;
	private Text txt_page2;
	
	/// <summary>
	/// Current step. SetCartoon reads it to choose what to show, then moves it forward.
	/// </summary>
	private TaskStatus eventStep;

	#region Step3 - Common

	private int rnd;

	[SerializeField] private Text txt_readbook;

	/// <summary>
	/// Finds the child controls by path. This must run before SetButton, and before OnEnable can
	/// reset anything.
	/// </summary>
	public override void Init()
	{
		readbook = transform.Find("btn_readBook").GetComponent<Button>();
		btn_goNextPage = transform.Find("btn_goNextPage").GetComponent<Button>();
		image_library = transform.Find("image_library").GetComponent<Image>();
		txt_title = transform.Find("image_library/txt_title").GetComponent<Text>();
		txt_page1 = transform.Find("image_library/txt_page1").GetComponent<Text>();
		txt_page2 = transform.Find("image_library/txt_page2").GetComponent<Text>();
		
		SetActiveFalseContents();
	}


	private void Start()
	{
		LocalizationText();
	}

	private void OnEnable()
	{
		// readbook is still null on an enable that comes before Init, so the reset is skipped
		// then.
		if (readbook != null)
		{
			SetActiveFalseContents();
		}
	}

	#endregion
	
	
	
		public override void SetButton()
		{
			readbook.onClick.AddListener(() => { ReadBook(); });
			btn_goNextPage.onClick.AddListener(() => { SetCartoon(); });
		}

		public override void SetText()
		{
		}

		public void ShowMenu()
		{
			eventStep = TaskStatus.enter;
			SetCartoon();
		}

		#region Cartoon
		
	public void SetActiveFalseContents()
	{
		readbook.gameObject.SetActive(false); ;
		btn_goNextPage.gameObject.SetActive(false); 
		image_library.gameObject.SetActive(false);
	}

	private void LocalizationText()
	{
		if (txt_readbook != null)
		{
			txt_readbook.text = BookChoice.ReadAnythingChoices[Localization.CurrentLanguageIndex];
		}
	}

	private void ReadBook()
	{
		// The book button only shows at enter, which leaves the step at doing. This call therefore
		// opens the book panel before its texts are filled.
		SetCartoon();

		// The integer Range excludes its upper bound, so rnd runs from 0 to StoryCount - 1.
		rnd = UnityEngine.Random.Range(0, StoryBookData.StoryCount);
		txt_title.text = StoryBookData.StoryTitles[Localization.CurrentLanguageIndex, rnd];
		txt_page1.text = StoryBookData.StoryDialogues[Localization.CurrentLanguageIndex, rnd];
		// The second page is indexed only by story, not by language.
		txt_page2.text = StoryBookData.StoryTexts[rnd];
	}
	
	public void SetCartoon()
	{
		SetActiveFalseContents();

		// Every step writes to this same fixed entry.
		Page page = CartoonMgr.Instance.cartoonDataFileArr[16].cartoonList[14].pageList[0];

		switch (eventStep)
		{
			case TaskStatus.enter:
				readbook.gameObject.SetActive(true);
				page.spriteCharacter = "beggar_0";
				page.dialog = BookChoice.ChooseBookPrompts[Localization.CurrentLanguageIndex];
				eventStep = TaskStatus.doing;
				break;

			case TaskStatus.doing:
				image_library.gameObject.SetActive(true);
				btn_goNextPage.gameObject.SetActive(true);
				page.spriteCharacter = string.Empty;
				page.dialog = BookChoice.NodReplies[Localization.CurrentLanguageIndex];
				eventStep = TaskStatus.done;
				// This runs after the step is set to done. A roll of 0 changes it to getItem, so
				// the next-page press grants an item instead of showing the idle message.
				CheckGetItem();
				break;

			case TaskStatus.getItem:
				page.spriteCharacter = "beggar_1";
				btn_goNextPage.gameObject.SetActive(true);
				GetNewItem();
				page.dialog = PointItemNoticeTexts.CheerExclamation[Localization.CurrentLanguageIndex];
				eventStep = TaskStatus.done;

				break;

			case TaskStatus.done:
				page.spriteCharacter = "beggar_0";
				page.dialog = MainMessages.NothingToDoMessages[Localization.CurrentLanguageIndex];
				break;
		}

		CartoonMgr.Instance.townCartoon.SetCartoonToTown(page);
	}

	private void CheckGetItem()
	{
		// Range(0, 3) yields 0, 1 or 2, so an item follows about one time in three.
		rnd = (UnityEngine.Random.Range(0, 3)); 
		if (rnd == 0)
		{
			eventStep = TaskStatus.getItem;
		}
	}

	private void GetNewItem()
	{
		// Index runs from FirstIndex to FirstIndex + Count - 1.
		rnd = ItemRange.FirstIndex + UnityEngine.Random.Range(0, ItemRange.Count);
		BeggarItem beggarItems = DataMgr.Instance.town.Cafe.Items[rnd];
		beggarItems.AddCount(1);
		UIManager.Instance.popup.ShowDefaultPopup(beggarItems.image_icon.sprite, "<color=orange><size=50>" + beggarItems.beggarItemName + PointItemNoticeTexts.PointItemObtainedNotice[Localization.CurrentLanguageIndex]);
	}
	#endregion
}
