/*
 * A town shop panel where the player buys one of three foods with cash and then steps through a
 * cartoon page whose dialog follows a small state machine. ShowMenu sets the state to enter and
 * shows the purchase buttons. BuyFood deducts the price, records the food in _go and advances the
 * cartoon. The next-page button advances it again until done. Init finds the buttons by child name
 * and must run before SetButton, which attaches their listeners.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneTown_SuperMarket : BaseUI {
	Button[] _btnArr = new Button[3];
	Button _btnNextPage;
	int _randIndex;
	/// <summary>
	/// Prices are indexed by food code 0 to 2, in the same order as _btnArr.
	/// </summary>
	readonly double[] _foodPriceArr
		= new[] {
			1000d,
			1500d,
			2000d
		};


	[SerializeField]
	//구매 버튼
	Text txt_kimbob;

	[SerializeField]
	Text txt_noodle;

	[SerializeField]
	Text txt_hotba;

	TaskStatus _answerState;
	/// <summary>
	/// Food code of the last purchase, which picks the eating-sound dialog.
	/// </summary>
	int _go;

	void Start() {
		LocalizationText();
	}

	void LocalizationText() {
		txt_kimbob.text = FoodShopTexts.KimbapPurchaseText[Localization.CurrentLanguageIndex];
		txt_noodle.text = FoodShopTexts.RamenPurchaseText[Localization.CurrentLanguageIndex];
		txt_hotba.text = FoodShopTexts.HotBarPurchaseText[Localization.CurrentLanguageIndex];
	}

	#region //카툰
	public void SetCartoon() {
		SetActiveFalseContents();

		// One shared page object is reused, and its dialog is overwritten on every call.
		Page page = CartoonMgr.Instance.cartoonDataFileArr[16].cartoonList[9].pageList[0];
		switch(_answerState) {
			case TaskStatus.enter:
				for(int i = 0; i < _btnArr.Length; i++) {
					_btnArr[i].gameObject.SetActive(true);
				}
				page.dialog = FoodShopTexts.WhatToEatTodayText[Localization.CurrentLanguageIndex];
				_answerState = TaskStatus.doing;

				// This runs after the state is set to doing, so a winning roll replaces it with
				// getItem. The item page then comes before the eating sound: getItem, doing, done.
				CheckGetItem();
				break;

			case TaskStatus.getItem:
				GetNewItem();

				_btnNextPage.gameObject.SetActive(true);
				page.dialog = PointItemNoticeTexts.CheerExclamation[Localization.CurrentLanguageIndex];
				_answerState = TaskStatus.doing;
				break;

			case TaskStatus.doing:
				_btnNextPage.gameObject.SetActive(true);
				switch(_go) {
					case 0:
						page.dialog = FoodShopTexts.CrunchingSoundText[Localization.CurrentLanguageIndex];
						break;
					case 1:
						page.dialog = FoodShopTexts.SlurpingSoundText[Localization.CurrentLanguageIndex];
						break;
					case 2:
						page.dialog = FoodShopTexts.MunchingSoundText[Localization.CurrentLanguageIndex];
						break;
				}

				_answerState = TaskStatus.done;
				break;

			case TaskStatus.done:
				page.dialog = MainMessages.NothingToDoMessages[Localization.CurrentLanguageIndex];
				break;
		}

		CartoonMgr.Instance.townCartoon.SetCartoonToTown(page);
	}
	#endregion //카툰

	public void SetActiveFalseContents() {
		for(int i = 0; i < _btnArr.Length; i++) {
			_btnArr[i].gameObject.SetActive(false);
		}
		_btnNextPage.gameObject.SetActive(false);
	}

	void CheckGetItem() {
		// Integer Range excludes the upper bound, so the result is 0 to 3 and getItem has a
		// one-in-four chance.
		_randIndex = UnityEngine.Random.Range(0, 4);
		if(_randIndex == 0) {
			_answerState = TaskStatus.getItem;
		}
	}

	void GetNewItem() {
		// Picks one of Count items starting at FirstIndex; the upper bound is excluded.
		_randIndex = ItemRange.FirstIndex + UnityEngine.Random.Range(0, ItemRange.Count);

		BeggarItem item = DataMgr.Instance.town.Cafe.Items[_randIndex];
		item.AddCount(1);
		UIManager.Instance.popup.ShowDefaultPopup(item.image_icon.sprite, "<color=orange><size=50>" + item.beggarItemName + PointItemNoticeTexts.PointItemObtainedNotice[Localization.CurrentLanguageIndex]);
	}

	//buy
	void BuyFood(int code) {
		// The comparison is strict, so cash exactly equal to the price (for example 1000 for code
		// 0) is refused.
		if(DataMgr.Instance.cash > _foodPriceArr[code]) {
			DataMgr.Instance.SubtractCash(_foodPriceArr[code]);
			_go = code;
			SetCartoon();
		}
		else {
			UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[9], MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
		}
	}

	//active
	public void ShowMenu() {
		_answerState = TaskStatus.enter;
		SetCartoon();
	}

	void OnClickNextPage() {
		SetCartoon();
	}

	public override void SetText() {
	}

	public override void Init() {
		_btnArr[0] = transform.Find("btn_buyKimbob").GetComponent<Button>();
		_btnArr[1] = transform.Find("btn_buyNoodle").GetComponent<Button>();
		_btnArr[2] = transform.Find("btn_buyHotba").GetComponent<Button>();
		_btnNextPage = transform.Find("btn_goNextPage").GetComponent<Button>();

		SetActiveFalseContents();
	}

	void OnEnable() {
		SetActiveFalseContents();
	}

	public override void SetButton() {
		for(int i = 0; i < _btnArr.Length; i++) {
			int code = i;
			// A per-iteration copy of i, so each listener keeps its own code instead of the loop's
			// final value.
			_btnArr[i].onClick.AddListener(delegate { BuyFood(code); });
		}
		_btnNextPage.onClick.AddListener(OnClickNextPage);
	}
}
