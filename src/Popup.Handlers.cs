/*
 * Handles button actions for popups. The Show methods switch UIManager's menu state, activate a
 * panel and fill its text; the close methods hide a panel and return UIManager to its previous
 * menu state. Several handlers only delegate to CloseAllPopup. Localized strings and sprites are
 * taken from arrays indexed by Localization.CurrentLanguageIndex.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class Popup : MonoBehaviour
{
	public bool isFirstDonatePopup = true;

	public void CallOnTouchYes()
	{
		// A yes touch is ignored while the default popup is active, so OnTouchYes fires only when
		// no default popup covers the screen.
		if (defaultPopup.activeSelf) return;
		if (OnTouchYes != null) OnTouchYes();
	}

	private void HandleCloseAll()
	{
		CloseAllPopup();
	}

	public void CloseDollAnimPopup()
	{
		// The ball's top and bottom children are set back to their parent's origin before the
		// panel is hidden.
		dollAnimPopup.transform.Find("ball").Find("top").localPosition = Vector3.zero;
		dollAnimPopup.transform.Find("ball").Find("bottom").localPosition = Vector3.zero;
		UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
		dollAnimPopup.SetActive(false);
	}

	private void HideDollPopup()
	{
		dollPopup.SetActive(false);
		UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
	}

	public void ShowUsePopup(string text)
	{
		UIManager.Instance.ChangeMenuState(ScreenId2.usePopup);
		usePopup.SetActive(true);
		txt_usePopup.text = text;
	}

	private void ShowGroupDanceBuyWithMana()
	{
		groupdanceCheckBoughtPopup.SetActive(true);
		txt_GroupDanceBuyWithMana.text = DanceSkinShop.Confirm500ManaPurchaseText[Localization.CurrentLanguageIndex];
		image_GroupDanceBuyWithMana.sprite = sprite_Mana;
		groupdancePreviewPopup.SetActive(false);
		// Marks a group-dance purchase as pending. The preview panel is hidden as the mana
		// confirmation panel opens in its place.
		isGroupDanceBuyPending = true;
	}

	private void ConfirmLanguageChange()
	{
		languagePopup.SetActive(false);
		Localization.Instance.ResetDL();
		// Data is saved before scene 0 is loaded, so it is written before the scene changes.
		DataMgr.Instance.Save();

		SceneManager.LoadSceneAsync(0);
	}

	public void SetText()
	{

	}

	public void ShowRemainTimePopup(string text)
	{
		UIManager.Instance.ChangeMenuState(ScreenId2.remainTimePopup);
		remainTimePopup.SetActive(true);
		txt_remainTimePopup.text = text;
		txt_yes.text = DialogButtons.ConfirmButtonLabels[Localization.CurrentLanguageIndex];
	}

	private void CloseDanceBuyWindow()
	{
		CloseAllPopup();
	}

	public void ShowboughtAllbuyDanceAlready()
	{
		UIManager.Instance.ChangeMenuState(ScreenId2.popup);
		boughtAllDanceAlreadyPopup.SetActive(true);
	}

	private void LocalizationImage()
	{
		img_GetMoneyWithCountry.sprite = SpriteMgr.SharedInstance.s_GetMoneyWithCountry[Localization.CurrentLanguageIndex];
	}

	public void SetCountryPopupText()
	{
		// Builds two lines of text. The first is the localized prompt. The second shows the
		// pending donation cash, formatted with a unit, in size 40 yellow rich text, followed by
		// the localized suffix.
		txt_countryPopup.text = CountryTexts.CollectPromptTexts[Localization.CurrentLanguageIndex] + "\n<size=40><color=yellow>" + NumberTextFormatter.SetUnitForCash((double)DataMgr.Instance.main.Donations.PendingCash) + CountryTexts.CollectSuffixTexts[Localization.CurrentLanguageIndex];
	}

	private void CancelDanceBuy()
	{
		// The purchase info is reset before the popups close.
		ResetBuyDanceInfo();
		CloseAllPopup();
	}
}
