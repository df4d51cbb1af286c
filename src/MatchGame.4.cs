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
            uint step = (uint)StepIndex;
            // Marks the routine finished before a step runs, so a step that throws or returns
            // without setting a new index ends the iteration.
            StepIndex = -1;

            switch (step)
            {
                case 0:
                    CurrentValue = Game.oneSecondWait;
                    // After Dispose sets IsRunning, the wait is still yielded but step 1 never
                    // runs.
                    if (!IsRunning)
                    {
                        StepIndex = 1;
                    }
                    return true;

                case 1:
                    for (int i = 0; i < Game.shuffledIds.Count; i += 1)
                    {
                        Game.cardButtons[i].gameObject.SetActive(true);
                        // Every shown card starts with spriteArr[0].
                        Game.cardButtons[i].GetComponent<Image>().sprite = Game.spriteArr[0];
                    }

                    for (int i = 0; i < Game.cardCount; i += 1)
                    {
                        // A separate handler for each card keeps each listener tied to its own
                        // index instead of the shared loop counter.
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
}
