/*
 * Drives a card-matching minigame's start-up and its running clock. CardFlipEnumerator is a
 * hand-written iterator: it first yields a one-second wait, then shows every card button with the
 * first sprite and attaches a click handler for each card index. SecondsTimer ticks recordTime up
 * and shows it in countText, switching to half-second ticks and a second sound from 30 onward.
 * Both read MatchGame's shared fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class MatchGame : MonoBehaviour
{
    private sealed partial class CardFlipEnumerator : IEnumerator, IDisposable, IEnumerator<object>
    {
        internal MatchGame Game;
        internal object CurrentValue;
        internal bool IsRunning;
        internal int StepIndex;

        public bool MoveNext()
        {
            // StepIndex is cleared before dispatch, so a step that sets no new index ends the
            // sequence, and any value other than 0 or 1 returns false.
            uint step = (uint)StepIndex;
            StepIndex = -1;

            switch (step)
            {
                case 0:
                    CurrentValue = Game.oneSecondWait;
                    // Dispose sets IsRunning to true, so a disposed enumerator yields the wait but
                    // never reaches step 1.
                    if (!IsRunning)
                    {
                        StepIndex = 1;
                    }
                    return true;

                case 1:
                    for (int i = 0; i < Game.shuffledIds.Count; i += 1)
                    {
                        Game.cardButtons[i].gameObject.SetActive(true);
                        Game.cardButtons[i].GetComponent<Image>().sprite = Game.spriteArr[0];
                    }

                    for (int i = 0; i < Game.cardCount; i += 1)
                    {
                        // A fresh handler for each card keeps its own CardIndex, so each listener
                        // reports its own card.
                        var handler = new CardClickHandler();
                        handler.Owner = this;
                        handler.CardIndex = i;
                        Game.cardButtons[handler.CardIndex].onClick.AddListener(handler.OnCardClosedPress);
                    }

                    StepIndex = -1;
                    break;
            }

            return false;
        }

        public void Dispose()
        {
            IsRunning = true;
            StepIndex = -1;
        }

        public void Reset()
        {
            throw new NotSupportedException();
        }

        object IEnumerator.Current
        {
            get { return CurrentValue; }
        }

        object IEnumerator<object>.Current
        {
            get { return CurrentValue; }
        }
    }

    private IEnumerator SecondsTimer(int firstIndex, int secondIndex)
    {
        SoundManager.Instance.OnEffectSound((int)SoundEffectkind.MinigameTimer1, "SoundEffects/minigameEffects", SEType.MinigameTimer1);
        while (true)
        {
            // Neither index changes inside the loop, so this test decides at entry whether the
            // timer runs at all.
            if (firstIndex > secondIndex)
            {
                yield break;
            }

            // From 30 each tick takes halfSecondWait, so 30 becomes 31 after half a second;
            // isRunning latches true so the second sound plays at most once, and only while volume
            // is above zero.
            if(recordTime >= 30)
            {
                if (isRunning == false && AudioListener.volume > 0)
                {
                    SoundManager.Instance.OnEffectSound((int)SoundEffectkind.MinigameTimer2, "SoundEffects/minigameEffects", SEType.MinigameTimer2);
                    isRunning = true;
                }
                yield return halfSecondWait;
            }
            else
            {
                yield return oneSecondWait;
            }
            ++recordTime;
            countText.text = ChangeTimerUnit(recordTime);
        }        
    }
}
