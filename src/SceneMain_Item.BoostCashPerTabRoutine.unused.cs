/*
 * A hand-built coroutine runs a timed cash-per-tap boost. Its first step starts the boost, charges
 * its cost and yields a ten-second wait; its second step ends the boost and restores the
 * background music. State holds the step to run next. BoostCashPerSeconds returns a separate
 * routine type whose Owner is this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class SceneMain_Item : BaseUI
{
    private sealed partial class BoostCashPerTabRoutine : IEnumerator, IDisposable, IEnumerator<object>
    {
        public BoostCashPerTabRoutine()
        {
        }

        object IEnumerator.Current
        {
            get { return CurrentValue; }
        }

        object IEnumerator<object>.Current
        {
            get { return CurrentValue; }
        }

        public bool MoveNext()
        {
            // MoveNext reads State and then sets it to -1, so each step runs only once, and only a
            // step that sets State again is resumed; a finished or disposed routine returns false.
            int state = State;
            State = -1;

            switch (state)
            {
                case 0:
                    // The boost starts only when onBoostCashPerTab is false. Otherwise a popup
                    // names the booster already in use, and the routine ends without yielding.
                    if (!UIManager.Instance.sceneMain.onBoostCashPerTab)
                    {
                        UIManager.Instance.sceneMain.onBigBoostCashPerTab = true;
                        UIManager.Instance.sceneMain.transform.Find("gameScreenParent").Find("beggar").GetComponent<Beggar>().StartBoostCashPerTab();

                        DataMgr.Instance.SubtractGoldmana(BigBoosterCatalog.BigBoosterFlags[0]);

                        Owner.ActiveBoostBuff(BoostType.boostCashPerTab, true);

                        SoundMgr.Instance.PlayBg(ScreenId.goldmanaItem);

                        // Unity resumes the coroutine after this wait, which runs case 1.
                        CurrentValue = new WaitForSeconds(10f);
                        // If StopRequested is already set, State stays -1, so the wait is still
                        // yielded but the closing step never runs.
                        if (!StopRequested)
                        {
                            State = 1;
                        }
                        return true;
                    }

                    if (UIManager.Instance.sceneMain.onBigBoostCashPerTab)
                    {
                        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.GoldBigTabBoosterInUseMessages[Localization.CurrentLanguageIndex]);
                    }
                    else
                    {
                        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.GoldTabBoosterInUseMessages[Localization.CurrentLanguageIndex]);
                    }
                    State = -1;
                    return false;

                case 1:
                    Owner.ActiveBoostBuff(BoostType.boostCashPerTab, false);

                    UIManager.Instance.sceneMain.onBigBoostCashPerTab = false;

                    // The fever or main music is restored only when onItem is false.
                    if (!UIManager.Instance.sceneMain.onItem)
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

                    UIManager.Instance.sceneMain.transform.Find("gameScreenParent").Find("beggar").GetComponent<Beggar>().EndBoostCashPerTab();
                    State = -1;
                    return false;

                default:
                    return false;
            }
        }

        public void Dispose()
        {
            StopRequested = true;
            State = -1;
        }
    }

    public IEnumerator BoostCashPerSeconds()
    {
        BoostCashPerSecondsCoroutine routine = new BoostCashPerSecondsCoroutine();
        routine.Owner = this;
        return routine;
    }
}
