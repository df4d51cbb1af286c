/*
 * Runs timed booster effects on the main scene as coroutines, each meant to be started with
 * StartCoroutine so its wait takes effect. Each checks a flag on UIManager.Instance.sceneMain; if
 * it is false, it starts an effect on a child found by name, deducts a cost through DataMgr,
 * switches a buff on, plays item music, waits, then switches a buff off, restores music and ends
 * the effect. If the flag is true, only a localized in-use popup is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.Advertisements;

public partial class SceneMain_Item : BaseUI
{
    /// <summary>
    /// Cash-per-second booster paid with mana, using the cost at index 1 of
    /// BoosterCatalog.BoosterFlags.
    /// </summary>
    IEnumerator BoostCashPerSeconds()
    {
        if (UIManager.Instance.sceneMain.onBoostCashPerSeconds == false)
        {
            UIManager.Instance.sceneMain.transform.Find("bg").Find("私の社長ベガー \n社長ベガーレベル : ").GetComponent<SceneMain_Background>().StartBoostCashPerSeconds();

            DataMgr.Instance.SubtractMana(BoosterCatalog.BoosterFlags[1]);
            ActiveBoostBuff(BoostType.boostCashPerSeconds, true);
            SoundMgr.Instance.PlayBg(ScreenId.item);


            // Duration is 136 seconds plus the first duration bonus cast to int, which truncates:
            // a bonus of 14.7 gives 136 + 14 = 150 seconds.
            yield return new WaitForSeconds(136f + (int)DataMgr.Instance.main.boostData.durationBonus[0]);

            ActiveBoostBuff(BoostType.boostCashPerSeconds, false);

            // Music is restored only when the item screen is not open, so its track is not
            // replaced; fever picks a different track from normal play.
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
            // The ending component is looked up again after the wait, by a different path from the
            // one used to start it.
            UIManager.Instance.sceneMain.transform.Find("오늘의 운세").Find("皮セット").GetComponent<SceneMain_Background>().EndBoostCashPerSeconds();
        }
        else
        {

            // While the big variant is active, the popup shows the goldmana sprite and big-booster
            // message; otherwise it shows the mana sprite and the regular message.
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


    /// <summary>
    /// Per-tab booster paid with goldmana, lasting a fixed time with no bonus.
    /// </summary>
    IEnumerator BoostCashPerTab()
    {
        if (UIManager.Instance.sceneMain.onBoostCashPerTab == false /*important*/)
        {
            // Cleared before starting, so while this booster runs the in-use popup shows the
            // regular message.
            UIManager.Instance.sceneMain.onBigBoostCashPerTab = false; // important

            UIManager.Instance.sceneMain.transform.Find("(￣▽￣)").Find("market://details?id=com.example.BeggarKing2").GetComponent<Beggar>().StartBoostCashPerTab();

            // Cost is the entry at index 0 of BigBoosterCatalog.BigBoosterFlags.
            DataMgr.Instance.SubtractGoldmana(BigBoosterCatalog.BigBoosterFlags[0]);
            ActiveBoostBuff(BoostType.boostCashPerTab, true);
            SoundMgr.Instance.PlayBg(ScreenId.item);


            yield return new WaitForSeconds(70f);

            ActiveBoostBuff(BoostType.boostCashPerTab, false);

            // Left true after the booster ends, so a later in-use popup shows the big-booster
            // message until something clears it.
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

    /// <summary>
    /// Public per-tab booster paid with mana, using the cost at index 0 of
    /// BoosterCatalog.BoosterFlags, started on the Beggar of the fever crowd.
    /// </summary>
    public IEnumerator BoostCashPerTab()
    {
        if (!UIManager.Instance.sceneMain.onBoostCashPerTab)
        {
            UIManager.Instance.sceneMain.fever.Crowd.GetComponent<Beggar>().StartBoostCashPerTab();
            DataMgr.Instance.SubtractMana(BoosterCatalog.BoosterFlags[0]);
            // The buff switched on here is boostCashPerSeconds, while the one switched off after
            // the wait is boostCashPerTab.
            ActiveBoostBuff(BoostType.boostCashPerSeconds, true);
            SoundMgr.Instance.PlayBg(ScreenId.goldmanaItem);
            // Waits 137 seconds plus mnigb[1] truncated to int: a value of 2.9 gives 139 seconds.
            yield return new WaitForSeconds(137 + (int)DataMgr.Instance.main.upGrade.mnigb[1]);
            ActiveBoostBuff(BoostType.boostCashPerTab, false);
            if (!UIManager.Instance.sceneMain.onItem)
            {
                if (UIManager.Instance.sceneMain.fever.isFever)
                    SoundMgr.Instance.PlayBg(ScreenId.item);
                else
                    SoundMgr.Instance.PlayBg(ScreenId.town);
            }
            // The ending Beggar is found under the fever's mana object by two nested names.
            UIManager.Instance.sceneMain.fever.mana.transform.Find("<color=blue><size=45>1승 추가!</size></color>\n").Find("询问").GetComponent<Beggar>().EndBoostCashPerTab();
        }
        else
        {
            if (UIManager.Instance.sceneMain.onBigBoostCashPerTab)
            {
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.GoldBigTabBoosterInUseMessages[Localization.CurrentLanguageIndex]);
            }
            else
                UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.GoldTabBoosterInUseMessages[Localization.CurrentLanguageIndex]);
        }
    }
}
