/*
 * Drives one clothing shop entry. Init finds the child widgets and loads the name, gold price,
 * mana price and unlock level for the given id from ClothingItems tables. SetButton makes each buy
 * button check the balance. If the balance is enough, it shows a confirmation popup and subscribes
 * BuyGold or BuyMana to Popup.TouchYes; otherwise it shows a not-enough popup. A confirmed
 * purchase removes its own handler, deducts the currency, records the id as unlocked, shows the
 * purchased overlay and saves the town. Init must run before SetText, SetButton or StateCheck,
 * which use the fields it fills.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClothItem : MonoBehaviour
{
	public Image image_icon;

	private Text nameText;

	private Button buyGoldButton;

	private Button buyManaButton;

	private Text goldPriceText;

	private Text manaPriceText;

	public Image image_lock;

	private double goldPrice;

	private int manaPrice;

	public int unlockLevel;

	/// <summary>
	/// Display state passed to StateCheck: 0 hides the lock overlay, 1 shows it as purchased, 2
	/// shows it as locked; other values change nothing.
	/// </summary>
	public int state;

	public int id;

	public void SetText()
	{
		goldPriceText.text = NumberTextFormatter.SetUnitForCash(goldPrice);
		// The mana price is shown as a plain integer plus the localized counter suffix, while the
		// gold price goes through the cash unit formatter.
		manaPriceText.text = manaPrice + UnitSuffixes.UnitCounterSuffixes[Localization.CurrentLanguageIndex];
	}

	public void BuyGold()
	{
		// Removing the handler first keeps a later confirmation of another popup from repeating
		// this purchase.
		Popup.TouchYes -= BuyGold;
		UIManager.Instance.popup.CloseAllPopup();
		DataMgr.Instance.SubtractCash(goldPrice);
		DataMgr.Instance.town.MiniGame.UnlockedClothIds.Add(id);
		state = 1;
		StateCheck(state);
		DataMgr.Instance.town.Save();
	}

	public void Init(int clothId)
	{
		image_icon = ((Component)base.transform.Find("image_icon")).GetComponent<Image>();
		nameText = ((Component)base.transform.Find("txt_name")).GetComponent<Text>();
		buyGoldButton = ((Component)base.transform.Find("btn_buyGold")).GetComponent<Button>();
		buyManaButton = ((Component)base.transform.Find("btn_buyMana")).GetComponent<Button>();
		goldPriceText = ((Component)((Component)buyGoldButton).transform.Find("Text")).GetComponent<Text>();
		manaPriceText = ((Component)((Component)buyManaButton).transform.Find("Text")).GetComponent<Text>();
		image_lock = ((Component)base.transform.Find("image_lock")).GetComponent<Image>();
		id = clothId;
		nameText.text = ClothingItems.ClothingNames[Localization.CurrentLanguageIndex, id];
		goldPrice = ClothingItems.ClothingPrices[id];
		manaPrice = ClothingItems.ClothingThresholds[id];
		// unlockLevel is taken from ClothingBonuses and is only shown in the locked label.
		unlockLevel = ClothingItems.ClothingBonuses[id];
		SetText();
	}

	public void BuyMana()
	{
		Popup.TouchYes -= BuyMana;
		UIManager.Instance.popup.CloseAllPopup();
		DataMgr.Instance.SubtractMana(manaPrice);
		DataMgr.Instance.town.MiniGame.UnlockedClothIds.Add(id);
		state = 1;
		StateCheck(state);
		DataMgr.Instance.town.Save();
	}

	public void SetButton()
	{
		buyGoldButton.onClick.AddListener(delegate
		{
			// The balance is checked only at click time; BuyGold subtracts without checking again.
			if (DataMgr.Instance.cash >= goldPrice)
			{
				UIManager.Instance.popup.ShowCostumePopup(id);
				Popup.TouchYes += BuyGold;
			}
			else
			{
				UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite, MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
			}
		});
		buyManaButton.onClick.AddListener(delegate
		{
			if (DataMgr.Instance.mana >= manaPrice)
			{
				UIManager.Instance.popup.ShowCostumePopup(id);
				Popup.TouchYes += BuyMana;
			}
			else
			{
				UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.NotEnoughManaMessages[Localization.CurrentLanguageIndex]);
			}
		});
	}

	public void StateCheck(int newState)
	{
		switch (newState)
		{
		case 0:
			((Component)image_lock).gameObject.SetActive(false);
			break;
		// For id 3 the purchased icon is spriteIconArr[4] of the mall menu at menuArr[15], while
		// the locked state always uses index 11.
		case 1:
		{
			((Component)image_lock).gameObject.SetActive(true);
			((Component)((Component)image_lock).transform.Find("Text")).GetComponent<Text>().text = "<size=35>" + ClothingItems.ClothingNames[Localization.CurrentLanguageIndex, id] + ClothingItems.PurchasedTags[Localization.CurrentLanguageIndex];
			((Component)((Component)image_lock).transform.Find("image_icon")).GetComponent<Image>().sprite = UIManager.Instance.sceneTown.menuArr[15].GetComponent<SceneTown_Mall>().spriteIconArr[id + 1];
			((Graphic)image_lock).color = GameConstants.SkyBlue;
			break;
		}
		case 2:
			((Component)image_lock).gameObject.SetActive(true);
			((Component)((Component)image_lock).transform.Find("Text")).GetComponent<Text>().text = ClothingItems.LockedConditionLabels[Localization.CurrentLanguageIndex] + unlockLevel + ClothingItems.PriceLabels[Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash(goldPrice) + " OR " + manaPrice + "</size>";
			((Component)((Component)image_lock).transform.Find("image_icon")).GetComponent<Image>().sprite = UIManager.Instance.sceneTown.menuArr[15].GetComponent<SceneTown_Mall>().spriteIconArr[11];
			break;
		}
	}
}
