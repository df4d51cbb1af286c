/// <summary>
/// Converts the user's NAS wall points into gold mana: closing the wall requests the balance, a
/// positive balance buys item "809" in that quantity, and a successful purchase credits that
/// quantity.
/// </summary>
public class NasServerHandler : Nas.EventHandler
{
    public override void OnPurchaseItemSuccess (string itemId, int quantity, int point, string unit)
    {
        DataMgr.Instance.AddGoldmana(quantity);
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.goldmanaSprite, "황금마나 " + quantity + "개를 얻었습니다.");
    }

    public override void OnPurchaseItemError (string itemId, int quantity, int errorCode)
    {
        
    }

    public override void OnPurchaseItemNotEnoughPoint (string itemId, int quantity)
    {
        
    }

    public override void OnUserPointError (int errorCode)
    {
        
    }

    public override void OnUserPointSuccess (int point, string unit)
    {
        UnityEngine.Debug.Log("Point : " + point);
        if (point > 0)
        {
            // The whole balance is spent with quantity equal to point, so 5 points buy 5 units and
            // credit 5 gold mana.
            Nas.Plugin.Instance.purchaseItem("809", point);
        }
    }

    public override void OnNASWallClose()
    {
        Nas.Plugin.Instance.getUserPoint();
    }
}
