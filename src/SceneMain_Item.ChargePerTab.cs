/*
 * Runs a timed cash-per-tab boost as a coroutine: it starts the beggar's boost effect, charges
 * mana, switches on the buff and item music, waits, then reverses those steps, or shows an in-use
 * popup if the boost is already on.
 */
using UnityEngine;
using System.Collections;

public partial class SceneMain_Item : BaseUI {

    IEnumerator ChargePerTab()
    {                 
        if(!UIManager.Instance.sceneMain.onBoostCashPerTab) {
            UIManager.Instance.sceneMain.transform.Find("gameScreenParent").Find("beggar").GetComponent<Beggar>().StartBoostCashPerTab();
            DataMgr.Instance.SubtractMana( BoosterCatalog.BoosterFlags[0] );
            ActiveBoostBuff(BoostType.boostCashPerTab, true);
            SoundMgr.Instance.PlayBg(ScreenId.item);

            // Waits 10 seconds plus the truncated value of Wealth.Values[3]; for example, a value
            // of 5.7 gives a 15-second wait.
            yield return new WaitForSeconds(10 + (int)DataMgr.Instance.main.Wealth.Values[3]);
            
            ActiveBoostBuff(BoostType.boostCashPerTab , false);

			// Music changes back only when the item screen is not open, and the fever track takes
			// priority over the main track.
			if( !UIManager.Instance.sceneMain.onItem  ) {
                if( UIManager.Instance.sceneMain.fever.isFever ) SoundMgr.Instance.PlayBg(ScreenId.fever);
                else                                             SoundMgr.Instance.PlayBg(ScreenId.main);
            }
            UIManager.Instance.sceneMain.transform.Find("gameScreenParent").Find("beggar").GetComponent<Beggar>().EndBoostCashPerTab();
            
        }else {
			// The big-boost message takes priority over the regular one.
			if( UIManager.Instance.sceneMain.onBigBoostCashPerTab )	UIManager.Instance.popup.ShowDefaultPopup( UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.GoldBigTabBoosterInUseMessages[Localization.CurrentLanguageIndex] );
            else 														UIManager.Instance.popup.ShowDefaultPopup( UIManager.Instance.sceneMain.manaSprite, MainMessages.GoldTabBoosterInUseMessages[Localization.CurrentLanguageIndex] );
        }
    }

}
