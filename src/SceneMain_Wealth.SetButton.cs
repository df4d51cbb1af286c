/*
 * Hooks up the wealth screen's click handlers: one per menu button, the navigation buttons, a
 * sell-all button, and a buy button in each wealth grid cell. Each menu and buy button gets its
 * own handler object holding its index.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public partial class SceneMain_Wealth : BaseUI
{
	public override void SetButton()
	{
		for (int i = 0; i < btn_wealthMenuArr.Length; i++)
		{
			// A fresh handler per button keeps each listener bound to its own menu index.
			MenuButtonHandler menuHandler = new MenuButtonHandler();
			menuHandler.Owner = this;
			menuHandler.MenuId = i;
			btn_wealthMenuArr[menuHandler.MenuId].onClick.AddListener(menuHandler.InvokeNavigateMenu);
		}
		if (goMainAction == null)
		{
			// Built only while null, so repeated calls reuse one delegate.
			goMainAction = new UnityAction(GoMainScene);
		}
		btn_goMain.onClick.AddListener(goMainAction);
		btn_back.onClick.AddListener(GoToMainMenu);
		btn_sellAllWealth.onClick.AddListener(delegate
		{
			// With no accumulated cost, only a notice is shown.
			if (DataMgr.Instance.main.Shop.accumulatedCost != 0.0)
			{
				UIManager.Instance.popup.ShowUsePopup(AssetTexts.SellAllConfirmMessage[Localization.CurrentLanguageIndex]);
				// Selling runs only when the user confirms the popup.
				Popup.TouchYes += SellAllWaelth;
			}
			else
			{
				UIManager.Instance.popup.ShowTextPopup(AssetTexts.NoAssetsToSellMessage[Localization.CurrentLanguageIndex]);
			}
		});
		for (int j = 0; j < categoryCount; j++)
		{
			for (int k = 0; k < DataMgr.Instance.main.Shop.columnCount; k++)
			{
				BuyClickHandler buyHandler = new BuyClickHandler();
				buyHandler.Scene = this;
				buyHandler.Row = j;
				buyHandler.Column = k;
				// wealthArr must span categoryCount by columnCount, and each cell needs an
				// "image_buy" child.
				wealthArr[j, k].transform.Find("image_buy").GetComponent<Button>().onClick.AddListener(buyHandler.OnClick);
			}
		}
	}
}
