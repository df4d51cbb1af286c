/*
 * Per-cell click handler that buys the wealth item at its grid position when it is unbought,
 * otherwise sells it, then has the scene recheck its buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SceneMain_Wealth : BaseUI
{
    private sealed class BuyClickHandler {
        internal int Row;
        internal int Column;
        internal SceneMain_Wealth Scene;

        internal void OnClick() {
            
            // Any state other than NotBuy counts as owned and leads to a sale.
            if( (int)Scene.wealthArr[Row, Column].GetComponent<Wealth>().state == (int)Wealth.State.NotBuy )
            {
                // Row-major index: with columnCount of 4, row 2 column 1 gives 9.
                Scene.wealthArr[Row, Column].GetComponent<Wealth>().BuyWealth(Row * DataMgr.Instance.main.Shop.columnCount + Column);
            }
            else
            {
                Scene.wealthArr[Row, Column].GetComponent<Wealth>().SellWealth();
            }
            Scene.CheckButton();
        }
    }
}
