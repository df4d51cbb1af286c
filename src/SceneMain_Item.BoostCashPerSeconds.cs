/*
 * Runs a timed cash-per-second booster as a coroutine: if none is active it starts the background
 * effect, subtracts mana, enables the buff and plays item music, then after the wait disables the
 * buff, restores music and ends the effect; otherwise it shows an in-use popup.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public partial class SceneMain_Item : BaseUI
{
    IEnumerator BoostCashPerSecodsCo()
    {
        if (UIManager.Instance.sceneMain.onBoostCashPerSeconds == false)
        {
            UIManager.Instance.sceneMain.transform.Find("gameScreenParent").Find("bg").GetComponent<SceneMain_Background>().StartBoostCashPerSecond();
            DataMgr.Instance.SubtractMana(BoosterCatalog.BoosterFlags[1]);
            ActiveBoostBuff(BoostType.boostCashPerSeconds, true);

            SoundMgr.Instance.PlayBg(ScreenId.item);
            // The wait is 10 seconds plus the truncated value of Wealth.Values[4]; for example 5.7
            // gives 15 seconds.
            yield return new WaitForSeconds(10 + (int)DataMgr.Instance.main.Wealth.Values[4]);
            ActiveBoostBuff(BoostType.boostCashPerSeconds, false);
            // Music changes only when onItem is false, and fever music takes precedence over main
            // music.
            if (UIManager.Instance.sceneMain.onItem == false)
            {
                if (UIManager.Instance.sceneMain.fever.isFever)
                {
                    SoundMgr.Instance.PlayBg(ScreenId.fever);
                }
                else
                {
                    SoundMgr.Instance.PlayBg(ScreenId.main);
                }
            }

            UIManager.Instance.sceneMain.transform.Find("gameScreenParent").Find("bg").GetComponent<SceneMain_Background>().EndBoostCashPerSecond();
        }
        else
        {
            // The sprite and localized message depend on whether the big booster is the one
            // active.
            if (UIManager.Instance.sceneMain.onBigBoostCashPerSeconds)
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.GoldBigBoosterInUseMessages[Localization.CurrentLanguageIndex]);
            }
            else
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.GoldBoosterInUseMessages[Localization.CurrentLanguageIndex]);
            }
        }
    }
}
