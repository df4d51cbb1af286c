/*
 * Opens and closes the popup panels, pairing each with a menu-state change on the UIManager
 * singleton. Show methods set a screen state, activate a panel and fill its sprite and text. Close
 * methods hide panels and return to UIManager's prevMenuState. The dance purchase flow swaps the
 * preview panel for a mana confirmation and marks a buy as pending.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class Popup : MonoBehaviour
{
    public void ShowPopupUnLockMenu(int i)
    {
        UIManager.Instance.ChangeMenuState(ScreenId2.popup);
        this.unLockMenu.SetActive(true);
        // The same index i selects both the town sprite and the localized menu name, so i must be
        // valid in spriteArr and in the second dimension of nickNamemeArr.
        this.image_unLockMenu.sprite = UIManager.Instance.sceneTown.spriteArr[i];
        this.txt_unLockMenu.text = MenuTitles.nickNamemeArr[Localization.CurrentLanguageIndex, i] + "이/가 오픈되었습니다.";
    }

    void ReturnToEnterMenu()
    {
        this.enterMenu.SetActive(false);
        // After hiding the enter panel, the town scene reopens the menu it holds as
        // currentEnterMenu.
        UIManager.Instance.sceneTown.ChangeMenu(UIManager.Instance.sceneTown.currentEnterMenu);
    }

    void ShowSystemPopup()
    {
        CloseAllPopup();
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
    }

    //Callbacks
    void CloseAllAndReturnToPrevious()
    {
        this.CloseAllPopup();
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
    }

    private IEnumerator DollAnim()
    {
        yield return new WaitForSeconds(0.5f);
    }

    void ShowDanceCheckBought()
    {
        this.danceCheckBoughtPopup.SetActive(true);
        this.txt_DanceBuyWithMana.text = DanceSkinShop.ConfirmManaPurchaseText[Localization.CurrentLanguageIndex];
        this.image_DanceBuyWithMana.sprite = sprite_Mana;

        this.dancePreviewPopup.SetActive(false);
        // Marks a mana dance purchase as awaiting confirmation; ResetBuyDanceInfo does not clear
        // this flag.
        isDanceBuyPending = true;
    }

    void CloseAllAndRestoreMenu()
    {
        this.CloseAllPopup();
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
    }

    public void ShowCostumePopup(Sprite imageAddress, string txtInfo)
    {
        UIManager.Instance.ChangeMenuState(ScreenId2.town_menu);
        this.dollPopup.SetActive(true);
        this.image_dollPopup.sprite = imageAddress;
        txt_doll.text = txtInfo;
    }

    public void ShowSaleEventPopup()
    {
        UIManager.Instance.ChangeMenuState(ScreenId2.saleEventPopup);
        this.saleEventPopup.SetActive(true);
    }

    public void CloseSystemPopup()
    {
        // Unlike the close-all callbacks, this hides only the system panel, so any other open
        // panels stay active.
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
        this.systemPopup.SetActive(false);
    }

    public void ShowFarmPopup(Sprite imageAddress, string txtInfo)
    {
        UIManager.Instance.ChangeMenuState(ScreenId2.farmPopup);
        this.farmPopup.SetActive(true);
        this.image_farmPopup.sprite = imageAddress;
        txt_farmPopup.text = txtInfo;
    }

    public void ResetBuyDanceInfo()
    {
        this.pendingDanceIndex = 100; //초기화       
        this.pendingGroupDanceIndex = 0;

    }

    void CloseAllAndGoBack()
    {
        // These are the same steps as CloseAllAndReturnToPrevious and CloseAllAndRestoreMenu:
        // clear every panel, then return to prevMenuState.
        this.CloseAllPopup();
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
    }
}
