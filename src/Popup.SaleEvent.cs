/*
 * Handles the sale-event popup and the lookup of dance names for this part of Popup.
 * GetNameOfBoughtDance maps a type code to one of DanceSkinShop's two-dimensional name tables,
 * read at the current language. ShowSaleEventPopup moves the UI into the sale-event menu state and
 * shows the gold popup with the event name. ConfirmSaleEventPurchase hides the popup, returns to
 * the previous menu state and then starts an in-app purchase.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Popup : MonoBehaviour
{
    /// <summary>
    /// Type picks the table, the current language picks the row and index picks the column. For
    /// example, type 7 with index 2 returns SirenDances[CurrentLanguageIndex, 2].
    /// </summary>
    string GetNameOfBoughtDance(int type, int index)
    {
        switch (type)
        {
            case 0:
                return DanceSkinShop.ClimbingLookAroundDances[Localization.CurrentLanguageIndex, index];
            case 1:
                return DanceSkinShop.BackAndForthWriggleDances[Localization.CurrentLanguageIndex, index];
            case 2:
                return DanceSkinShop.StopStudyLimpDances[Localization.CurrentLanguageIndex, index];
            case 3:
                return DanceSkinShop.TturuRubbingDances[Localization.CurrentLanguageIndex, index];
            case 4:
                return DanceSkinShop.PatPatFascinatingDances[Localization.CurrentLanguageIndex, index];
            case 5:
                return DanceSkinShop.RoundHereThereDances[Localization.CurrentLanguageIndex, index];
            case 6:
                return DanceSkinShop.BloodstreamOldAgeDances[Localization.CurrentLanguageIndex, index];
            case 7:
                return DanceSkinShop.SirenDances[Localization.CurrentLanguageIndex, index];
            case 8:
                return DanceSkinShop.BokbiRustlingDances[Localization.CurrentLanguageIndex, index];
            case 9:
                return DanceSkinShop.BboomJumpingDances[Localization.CurrentLanguageIndex, index];
            case 10:
                return DanceSkinShop.CoolKickingDances[Localization.CurrentLanguageIndex, index];
            case 11:
                return DanceSkinShop.OneTwoSsyukDances[Localization.CurrentLanguageIndex, index];
            case 12:
                return DanceSkinShop.StraightHoiDances[Localization.CurrentLanguageIndex, index];
            case 13:
                return DanceSkinShop.ParcelArrivalDances[Localization.CurrentLanguageIndex, index];
            case 14:
                return DanceSkinShop.CoverageStandbyDances[Localization.CurrentLanguageIndex, index];
            case 15:
                return DanceSkinShop.BounceBeltDances[Localization.CurrentLanguageIndex, index];
            case 16:
                return DanceSkinShop.SongDingDances[Localization.CurrentLanguageIndex, index];
            case 17:
                return DanceSkinShop.EnergyStepDances[Localization.CurrentLanguageIndex, index];
            case 18:
                return DanceSkinShop.AroundAroundDances[Localization.CurrentLanguageIndex, index];
        }
        // Reached only for a type outside 0–18, so an unknown type gives an empty name rather than
        // an exception.
        return string.Empty;
    }

    void CloseAllPopupAndRestoreMenu()
    {
        CloseAllPopup();
        // Popups are closed first, then the menu state is restored from prevMenuState.
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
    }

    public void ShowSaleEventPopup(string saleEventName)
    {
        // The menu state is switched before the popup is activated and labelled.
        UIManager.Instance.ChangeMenuState(ScreenId2.saleEventPopup);
        saleEventByGoldPopup.SetActive(true);
        txt_eventName.text = saleEventName;
        Debug.Log(saleEventName);
    }


    void ConfirmSaleEventPurchase()
    {
        saleEventPopup.SetActive(false);
        Debug.Log("A");
        // The previous menu state is restored before the purchase call, so the purchase starts
        // with the UI already back on that screen.
        UIManager.Instance.ChangeMenuState(UIManager.Instance.prevMenuState);
        AccountMgr.Instance.Iap.Purchase("saleevent1");
    }
}
