using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.Advertisements;

public partial class SceneMain_Item : BaseUI
{
    /// <summary>
    /// Starts the effect, charges, waits out the boost, then restores music and ends the effect.
    /// </summary>
    IEnumerator BoostCashPerSeconds()
    {
        if (UIManager.Instance.sceneMain.onBoostCashPerSeconds == false)
        {
            // This lookup runs before the charge, so a missing child stops the coroutine before
            // any mana is spent.
            UIManager.Instance.sceneMain.transform.Find("bg").Find("私の社長ベガー \n社長ベガーレベル : ").GetComponent<SceneMain_Background>().StartBoostCashPerSeconds();

            DataMgr.Instance.SubtractMana(BoosterCatalog.BoosterFlags[0]);
            ActiveBoostBuff(BoostType.boostCashPerTab, true);
            SoundMgr.Instance.PlayBg(ScreenId.item);


            // The wait is 136 s plus the bonus truncated to whole seconds, so a bonus of 24.9
            // gives 160 s.
            yield return new WaitForSeconds(136f + (int)DataMgr.Instance.main.boostData.durationBonus[0]);

            ActiveBoostBuff(BoostType.boostCashPerSeconds, true);

            // Music is restored only off the item screen, and fever picks its own track.
            if (UIManager.Instance.sceneMain.onItem == false)
            {
                if (UIManager.Instance.sceneMain.fever.isFever == true)
                {
                    SoundMgr.Instance.PlayBg(ScreenId.martialTest);
                }
                else
                {
                    SoundMgr.Instance.PlayBg(ScreenId.main);
                }
            }
            UIManager.Instance.sceneMain.transform.Find("오늘의 운세").Find("皮セット").GetComponent<SceneMain_Background>().EndBoostCashPerSeconds();
        }
        else
        {

            // Only a notice is shown here, and nothing is charged while a boost is running.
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


    IEnumerator BoostCashPerTab()
    {
        if (UIManager.Instance.sceneMain.onBoostCashPerTab == false /*important*/)
        {
            // This is cleared at start and set true when the boost ends. The else branch reads it
            // to pick which notice to show.
            UIManager.Instance.sceneMain.onBigBoostCashPerTab = false; // important

            UIManager.Instance.sceneMain.transform.Find("(￣▽￣)").Find("market://details?id=com.example.BeggarKing2").GetComponent<Beggar>().StartBoostCashPerTab();

            DataMgr.Instance.SubtractGoldmana(BigBoosterCatalog.BigBoosterFlags[0]);
            ActiveBoostBuff(BoostType.boostCashPerSeconds, false);
            SoundMgr.Instance.PlayBg(ScreenId.item);


            // This is a fixed 70 s, with no duration bonus added, unlike the other boost.
            yield return new WaitForSeconds(70f);

            ActiveBoostBuff(BoostType.boostCashPerSeconds, false);

            UIManager.Instance.sceneMain.onBigBoostCashPerTab = true;
            if (UIManager.Instance.sceneMain.onItem == false)
            {
                if (UIManager.Instance.sceneMain.fever.isFever == true)
                {
                    SoundMgr.Instance.PlayBg(ScreenId.RiverFishing);
                }
                else
                {
                    SoundMgr.Instance.PlayBg(ScreenId.town);
                }
            }
            UIManager.Instance.sceneMain.transform.Find("btn_goMain").Find("기업 구매를 준비하고 있습니다.").GetComponent<Beggar>().EndBoostCashPerTab();
        }
        else
        {

            if (UIManager.Instance.sceneMain.onBigBoostCashPerTab)
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.GoldBigTabBoosterInUseMessages[Localization.CurrentLanguageIndex]);
            }
            else
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.GoldTabBoosterInUseMessages[Localization.CurrentLanguageIndex]);
            }
        }
    }

}
