/*
 * Builds and wires a game's modal popups: this part of the partial Popup class opens specific
 * popups, sizes the costume image and attaches click handlers to every Yes/No button. Opening a
 * popup generally switches UIManager to the popup or system state first, and closing one usually
 * restores UIManager.Instance.prevMenuState, so a handler that rewrites prevMenuState changes
 * where the next close lands. Confirm handlers read and change shared game data in DataMgr (mana,
 * golden mana, donations, dance unlocks) and may fire the shared static OnTouchYes callback.
 * SetButton adds listeners without removing old ones, so it is meant to run once per button set.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Popup : MonoBehaviour
{
	/// <summary>
	/// Shared by every Popup instance. It starts as an empty delegate rather than null, so it holds
	/// a callable value before any handler is assigned.
	/// </summary>
	static TouchYesHandler OnTouchYes = delegate() {};

	/// <summary>
	/// Text and images are localized once, when Unity first enables the component.
	/// </summary>
	void Start () {
		LocalizationText ();
		LocalizationImage ();
	}

	/// <summary>
	/// Only the width depends on the costume id; the height stays 512. For example, ids 5 and 6
	/// give 350 wide, id 8 gives 440, and any other id, including negative ones, falls back to 270.
	/// </summary>
	void SetImageSize (int id) {
		if (id == 5 || id == 6) {
			image_costumePopup.GetComponent<RectTransform> ().sizeDelta = new Vector2 (350, 512);
		} else if (id == 8) {
			image_costumePopup.GetComponent<RectTransform> ().sizeDelta = new Vector2 (440, 512);
		} else {
			image_costumePopup.GetComponent<RectTransform> ().sizeDelta = new Vector2 (270, 512);
		}
	}

	public void ShowLanguagePopup () {
		UIManager.Instance.ChangeMenuState (ScreenId2.popup);
		languagePopup.SetActive (true);
	}

	public void ShowDollAnimPopup () {
		// The menu is in the system state while the capsule shakes and opens.
		UIManager.Instance.ChangeMenuState (ScreenId2.system);
		StartCoroutine (AnimationRoutine ());
	}

	/// <summary>
	/// The caller supplies both the sprite and the already localized text; nothing here picks them
	/// by language.
	/// </summary>
	public void ShowDollPopup (Sprite sprite, string text) {
		UIManager.Instance.ChangeMenuState (ScreenId2.popup);
		dollPopup.SetActive (true);
		image_dollPopup.sprite = sprite;
		txt_doll.text = text;
	}

	public void ShowCountryPopup () {
		UIManager.Instance.ChangeMenuState (ScreenId2.popup);
		// Languages 0 to 2 put the formatted amount before the suffix text, while every other
		// index puts the suffix first and ends with a question mark. The index must be valid for
		// both CountryTexts arrays.
		if (Localization.CurrentLanguageIndex == 0 || Localization.CurrentLanguageIndex == 1 || Localization.CurrentLanguageIndex == 2) {
			txt_countryPopup.text = CountryTexts.CollectPromptTexts [Localization.CurrentLanguageIndex] + "\n" + "<size=40><color=yellow>" + NumberTextFormatter.SetUnitForCash (DataMgr.Instance.main.Donations.PendingCash) + CountryTexts.CollectSuffixTexts [Localization.CurrentLanguageIndex];
		} else {
			txt_countryPopup.text = CountryTexts.CollectPromptTexts [Localization.CurrentLanguageIndex] + "\n" + "<size=40><color=yellow>" + CountryTexts.CollectSuffixTexts [Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash (DataMgr.Instance.main.Donations.PendingCash) + "?";
		}

		countryPopup.SetActive (true);
	}

	/// <summary>
	/// Calling this twice would register each handler twice, so one click would run its action
	/// twice.
	/// </summary>
	public void SetButton () {
		((UnityEngine.Events.UnityEvent)btn_enterMenuYes.onClick).AddListener (new UnityEngine.Events.UnityAction (ReturnToEnterMenu));
		((UnityEngine.Events.UnityEvent)btn_enterMenuNo.onClick).AddListener (new UnityEngine.Events.UnityAction (CloseEnterMenu));
		((UnityEngine.Events.UnityEvent)btn_lockMenuYes.onClick).AddListener (new UnityEngine.Events.UnityAction (delegate {
			lockMenu.SetActive (false);
			UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
		}));
		((UnityEngine.Events.UnityEvent)btn_unLockMenuYes.onClick).AddListener (new UnityEngine.Events.UnityAction (delegate {
			unLockMenu.SetActive (false);
			UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
		}));
		((UnityEngine.Events.UnityEvent)btn_defaultPopupYes.onClick).AddListener (new UnityEngine.Events.UnityAction (CloseDefaultPopup));
		((UnityEngine.Events.UnityEvent)btn_textPopupYes.onClick).AddListener (new UnityEngine.Events.UnityAction (CloseTextPopup));
		((UnityEngine.Events.UnityEvent)btn_remainTimePopupYes.onClick).AddListener (new UnityEngine.Events.UnityAction (delegate {
			// The shared callback runs before the popup hides and the menu state is restored.
			CallOnTouchYes ();
			remainTimePopup.SetActive (false);
			UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
			// Clearing the remaining time comes last, after the previous menu state is back.
			DataMgr.Instance.option.RemainingSeconds = 0;
		}));
		((UnityEngine.Events.UnityEvent)btn_usePopupYes.onClick).AddListener (new UnityEngine.Events.UnityAction (delegate {
			CallOnTouchYes ();
			usePopup.SetActive (false);
			UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
		}));
		((UnityEngine.Events.UnityEvent)btn_usePopupNo.onClick).AddListener (new UnityEngine.Events.UnityAction (CloseAllAndReturnToPrevious));
		((UnityEngine.Events.UnityEvent)btn_donatePopupYes.onClick).AddListener (new UnityEngine.Events.UnityAction (delegate {
			donatePopup.SetActive (false);
			UIManager.Instance.ChangeMenuState (ScreenId2.town);
			// Both branches open the default popup from the town state set just above, so closing
			// it returns to whatever prevMenuState holds then.
			if (DataMgr.Instance.town.Shop.IsDonateEmpty) {
				ShowDefaultPopup (UIManager.Instance.sceneMain.cashSprite, "반환할 기부금이 없습니다");
			} else {
				// The total is formatted into the message before ResetDonate runs; in the reverse
				// order the message would show the amount left after the reset.
				ShowDefaultPopup (UIManager.Instance.sceneMain.cashSprite, "기부금액이 반환 되었습니다.\n 반환금 :" + NumberTextFormatter.SetUnitForCash (DataMgr.Instance.town.Shop.GetTotalDonate ()));
				DataMgr.Instance.town.Shop.ResetDonate ();
			}
		}));
		((UnityEngine.Events.UnityEvent)btn_donatePopupNo.onClick).AddListener (new UnityEngine.Events.UnityAction (delegate {
			CloseDonatePopup ();
		}));
		((UnityEngine.Events.UnityEvent)btn_countryPopupYes0.onClick).AddListener (new UnityEngine.Events.UnityAction (CollectCountryCash));
		((UnityEngine.Events.UnityEvent)btn_countryPopupYes1.onClick).AddListener (new UnityEngine.Events.UnityAction (delegate {
			countryPopup.SetActive (false);
			UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
			// The pending amount is read for the message first, and only then does
			// GetCashFromCountry collect it, so the text shows what was collected.
			ShowDefaultPopup (UIManager.Instance.sceneMain.cashSprite, CountryTexts.CollectedTexts [Localization.CurrentLanguageIndex] + NumberTextFormatter.SetUnitForCash (DataMgr.Instance.main.Donations.PendingCash));
			DataMgr.Instance.main.Donations.GetCashFromCountry ();
		}));
		((UnityEngine.Events.UnityEvent)btn_countryPopupYes2.onClick).AddListener (new UnityEngine.Events.UnityAction (CollectCountryCash2));
		((UnityEngine.Events.UnityEvent)btn_countryPopupNo.onClick).AddListener (new UnityEngine.Events.UnityAction (CloseCountryPopup));
		((UnityEngine.Events.UnityEvent)btn_costumePopupYes.onClick).AddListener (new UnityEngine.Events.UnityAction (ConfirmCostumePopup));
		((UnityEngine.Events.UnityEvent)btn_costumePopupNo.onClick).AddListener (new UnityEngine.Events.UnityAction (delegate {
			// Unlike most No buttons, this one closes every popup, not only the costume popup,
			// before restoring the previous state.
			CloseAllPopup ();
			UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
		}));
		((UnityEngine.Events.UnityEvent)btn_farmPopupYes.onClick).AddListener (new UnityEngine.Events.UnityAction (delegate {
			CallOnTouchYes ();
			farmPopup.SetActive (false);
			UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
		}));
		((UnityEngine.Events.UnityEvent)btn_purchasePopupYes.onClick).AddListener (new UnityEngine.Events.UnityAction (delegate {
			// Here the callback runs after the menu state is restored, the reverse of the farm and
			// use popups.
			purchasePopup.SetActive (false);
			UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
			CallOnTouchYes ();
		}));
		((UnityEngine.Events.UnityEvent)btn_purchasePopupNo.onClick).AddListener (new UnityEngine.Events.UnityAction (CloseAllAndRestoreMenu));
		((UnityEngine.Events.UnityEvent)btn_purchaseYes.onClick).AddListener (new UnityEngine.Events.UnityAction (ConfirmSaleEventPurchase));
		((UnityEngine.Events.UnityEvent)btn_purchaseNo.onClick).AddListener (new UnityEngine.Events.UnityAction (CloseAllAndGoBack));
		((UnityEngine.Events.UnityEvent)btn_eventPurchaseYes.onClick).AddListener (new UnityEngine.Events.UnityAction (delegate {
			saleEventByGoldPopup.SetActive (false);
			UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
			// The popup closes and the menu state is restored before the purchase request starts.
			AccountMgr.Instance.Iap.Purchase ("saleevent2");
		}));
		((UnityEngine.Events.UnityEvent)btn_eventPurchaseNo.onClick).AddListener (new UnityEngine.Events.UnityAction (CloseAllPopupAndReturn));
		((UnityEngine.Events.UnityEvent)btn_dollPopupYes.onClick).AddListener (new UnityEngine.Events.UnityAction (HideDollPopup));
		((UnityEngine.Events.UnityEvent)btn_DanceBuyWithMana.onClick).AddListener (new UnityEngine.Events.UnityAction (ShowDanceCheckBought));
		((UnityEngine.Events.UnityEvent)btn_DanceBuyWithGoldMana.onClick).AddListener (new UnityEngine.Events.UnityAction (delegate {
			// Reuses the mana confirmation popup, swapping in golden mana text and sprite.
			danceCheckBoughtPopup.SetActive (true);
			txt_DanceBuyWithMana.text = DanceSkinShop.ConfirmGoldenManaPurchaseText [Localization.CurrentLanguageIndex];
			image_DanceBuyWithMana.sprite = sprite_GoldMana;
			dancePreviewPopup.SetActive (false);
			// Clearing this flag routes the later confirm click to the golden mana branch, which
			// costs 5.
			isDanceBuyPending = false;
		}));
		((UnityEngine.Events.UnityEvent)btn_CloseDanceBuyWin.onClick).AddListener (new UnityEngine.Events.UnityAction (CloseDanceBuyWindow));
		((UnityEngine.Events.UnityEvent)btn_GroupDanceBuyWithMana.onClick).AddListener (new UnityEngine.Events.UnityAction (ShowGroupDanceBuyWithMana));
		((UnityEngine.Events.UnityEvent)btn_GroupDanceBuyWithGoldMana.onClick).AddListener (new UnityEngine.Events.UnityAction (ShowGroupDanceBuyPopup));
		((UnityEngine.Events.UnityEvent)btn_CloseGroupDanceBuyWin.onClick).AddListener (new UnityEngine.Events.UnityAction (delegate {
			CloseAllPopup ();
		}));
		((UnityEngine.Events.UnityEvent)btn_CheckBuyYes.onClick).AddListener (new UnityEngine.Events.UnityAction (delegate {
			// The flag chooses the currency: true costs 50 mana, false costs 5 golden mana.
			// pendingDanceIndex and pendingGroupDanceIndex must already point at a valid dance.
			if (isDanceBuyPending) {
				// Unlock, analytics and save all happen before the mana is subtracted. The pending
				// selection is then cleared so a stale index can't be bought again.
				if (DataMgr.Instance.mana >= 50) {
					DataMgr.Instance.main.Lottery.AlbaDances [pendingDanceIndex].OpenLock (pendingGroupDanceIndex, true);
					UnityAnalyticsIntegration.Instance.SendCustomEvent ("BuyDance_mana", DataMgr.Instance.main.Lottery.DanceNames [pendingDanceIndex], pendingGroupDanceIndex);
					DataMgr.Instance.main.Lottery.SaveBuyDanceData (pendingDanceIndex, pendingGroupDanceIndex);
					DataMgr.Instance.SubtractMana (50);
					ResetBuyDanceInfo ();
					danceCheckBoughtPopup.SetActive (false);
				} else {
					danceCheckBoughtPopup.SetActive (false);
					UIManager.Instance.popup.ShowDefaultPopup (UIManager.Instance.sceneMain.manaSprite, MainMessages.NotEnoughManaMessages [Localization.CurrentLanguageIndex]);
					// Set after the default popup is shown, so closing that popup through
					// CloseDefaultPopup returns to the main menu.
					UIManager.Instance.prevMenuState = ScreenId2.main_menu;
				}
			} else {
				// With 5 or more golden mana the unlock follows the same order as the mana branch;
				// with 4 it shows the warning instead.
				if (DataMgr.Instance.goldmana >= 5) {
					DataMgr.Instance.main.Lottery.AlbaDances [pendingDanceIndex].OpenLock (pendingGroupDanceIndex, true);
					UnityAnalyticsIntegration.Instance.SendCustomEvent ("BuyDance_goldmana", DataMgr.Instance.main.Lottery.DanceNames [pendingDanceIndex], pendingGroupDanceIndex);
					DataMgr.Instance.main.Lottery.SaveBuyDanceData (pendingDanceIndex, pendingGroupDanceIndex);
					DataMgr.Instance.SubtractGoldmana (5);
					ResetBuyDanceInfo ();
					danceCheckBoughtPopup.SetActive (false);
				} else {
					danceCheckBoughtPopup.SetActive (false);
					UIManager.Instance.popup.ShowDefaultPopup (UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.NotEnoughGoldenManaMessages [Localization.CurrentLanguageIndex]);
					UIManager.Instance.prevMenuState = ScreenId2.main_menu;
				}
				// Runs after either golden mana outcome, whether or not the purchase went through.
				DataMgr.Instance.Save ();
			}
		}));
		((UnityEngine.Events.UnityEvent)btn_CheckBuyNo.onClick).AddListener (new UnityEngine.Events.UnityAction (CancelDanceBuy));
		((UnityEngine.Events.UnityEvent)btn_CheckBuyGroupDanceYes.onClick).AddListener (new UnityEngine.Events.UnityAction (delegate {
			// The group dance costs 500 mana when the flag is set and 50 golden mana otherwise.
			// For example, with 499 mana the purchase is refused and a warning is shown.
			if (isGroupDanceBuyPending) {
				if (DataMgr.Instance.mana >= 500) {
					DataMgr.Instance.main.Lottery.GroupDance.OpenLock ();
					// Recorded and saved before the currency is subtracted.
					DataMgr.Instance.main.Lottery.IsBuyGroupDance = true;
					DataMgr.Instance.Save ();
					UnityAnalyticsIntegration.Instance.SendCustomEvent ("BuyGroupDance", "Mana", 0);
					DataMgr.Instance.SubtractMana (500);
					CloseAllPopup ();
				} else {
					CloseAllPopup ();
					UIManager.Instance.popup.ShowDefaultPopup (UIManager.Instance.sceneMain.manaSprite, MainMessages.NotEnoughManaMessages [Localization.CurrentLanguageIndex]);
					// As in the single dance flow, closing the warning leads back to the main
					// menu.
					UIManager.Instance.prevMenuState = ScreenId2.main_menu;
				}
			} else {
				if (DataMgr.Instance.goldmana >= 50) {
					DataMgr.Instance.main.Lottery.GroupDance.OpenLock ();
					DataMgr.Instance.main.Lottery.IsBuyGroupDance = true;
					DataMgr.Instance.Save ();
					UnityAnalyticsIntegration.Instance.SendCustomEvent ("BuyGroupDance", "GoldMana", 0);
					DataMgr.Instance.SubtractGoldmana (50);
					CloseAllPopup ();
				} else {
					CloseAllPopup ();
					UIManager.Instance.popup.ShowDefaultPopup (UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.NotEnoughGoldenManaMessages [Localization.CurrentLanguageIndex]);
					UIManager.Instance.prevMenuState = ScreenId2.main_menu;
				}
			}
		}));
		((UnityEngine.Events.UnityEvent)btn_CheckBuyGroupDanceNo.onClick).AddListener (new UnityEngine.Events.UnityAction (HandleCloseAll));
		((UnityEngine.Events.UnityEvent)btn_boughtAllDanceAlready.onClick).AddListener (new UnityEngine.Events.UnityAction (CloseBoughtAllDancePopup));
		((UnityEngine.Events.UnityEvent)btn_languageYes.onClick).AddListener (new UnityEngine.Events.UnityAction (ConfirmLanguageChange));
		((UnityEngine.Events.UnityEvent)btn_languageNo.onClick).AddListener (new UnityEngine.Events.UnityAction (CloseAllPopupAndRestoreMenu));
	}

	/// <summary>
	/// The state is restored before the shared callback runs, so a callback that opens another
	/// popup does so from the restored state.
	/// </summary>
	void CloseDefaultPopup () {
		defaultPopup.SetActive (false);
		UIManager.Instance.ChangeMenuState (UIManager.Instance.prevMenuState);
		CallOnTouchYes ();
	}
}
