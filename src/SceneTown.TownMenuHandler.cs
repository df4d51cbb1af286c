/*
 * Handles a click on a town menu slot by recording the slot's location on the owning scene and
 * then choosing a response for that location. A finished slot shows a popup. The house switches
 * menus directly. Donate first charges a one-time cash unlock and then opens the entry popup. The
 * aquarium needs fish.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SceneTown : MonoBehaviour
{
	private sealed partial class TownMenuHandler
	{
        /// <summary>
        /// Used both as the TownLocation value and, offset by 3, as an index into IsMenuDone and
        /// btn_mainArr.
        /// </summary>
        internal int MenuIndex;
        internal SceneTown Owner;

		internal void OnAquariumSlot3Click()
		{
			this.Owner.currentEnterMenu = ((TownLocation)this.MenuIndex);
			// This check runs before any location branch, so a finished slot never reaches them.
			if (DataMgr.Instance.town.IsMenuDone[this.MenuIndex + 3])
			{
				UIManager.Instance.popup.ShowDefaultPopup(this.Owner.menuDoneSprite, MainMessages.NoVisitNeededMessages[Localization.CurrentLanguageIndex]);
				return;
			}
			if (this.Owner.currentEnterMenu == TownLocation.house)
			{
				this.Owner.ChangeMenu(this.Owner.currentEnterMenu);
				return;
			}
			if (this.Owner.currentEnterMenu == TownLocation.donate)
			{
				if (!DataMgr.Instance.town.Shop.BuyFood)
				{
					// The comparison is strict, so exactly 1000000.0 cash is not enough.
					if (DataMgr.Instance.cash > 1000000.0)
					{
						// The flag is set together with the deduction, so later clicks skip
						// payment and take the else branch.
						DataMgr.Instance.town.Shop.BuyFood = true;
						DataMgr dataMgr = DataMgr.Instance;
						dataMgr.cash -= 1000000.0;
						CartoonMgr.Instance.popupCartoon.ShowCartoon(TownEventType.intro, 1);
						this.Owner.btn_mainArr[this.MenuIndex + 3].GetComponent<Image>().sprite = this.Owner.donateDefault[Localization.CurrentLanguageIndex];
						return;
					}
					UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.cashSprite, MainMessages.NotEnoughMoneyMessages[Localization.CurrentLanguageIndex]);
					return;
				}
				else
				{
					UIManager.Instance.popup.ShowPopupEnterMenu();
				}
			}
			else if (this.Owner.currentEnterMenu == TownLocation.Aquarium)
			{
				if (DataMgr.Instance.CheckHaveFish())
				{
					UIManager.Instance.popup.ShowPopupEnterMenu();
					return;
				}
				UIManager.Instance.popup.ShowDefaultPopup(this.Owner.menuDoneSprite, MainMessages.AquariumFishShortageMessages[Localization.CurrentLanguageIndex]);
				return;
			}
			else
			{
				UIManager.Instance.popup.ShowPopupEnterMenu();
			}
		}
	}
}
