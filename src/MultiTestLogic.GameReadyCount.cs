/*
 * Runs a match-start countdown as a hand-written coroutine. Each instance lowers the owner's
 * PhaseCounter and yields oneSecondWait. It then either shows the new count, calls SendData and
 * SetTextForCash and starts a fresh instance through UIManager, or, once the counter reaches zero,
 * hides image_ready and starts Timer. The chained instances share state only through fields of the
 * owning MultiTestLogic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public partial class MultiTestLogic : MonoBehaviour 
{
    /// <summary>
    /// The 3-2-1 countdown that GameStart runs: each run counts one down, waits a second and
    /// starts the next, and the last one starts the match Timer.
    /// </summary>
    private IEnumerator GameReadyCount()
    {
        CountdownIterator routine = new CountdownIterator();
        routine.owner = this;
        return routine;
    }

    private sealed partial class CountdownIterator : IEnumerator, IDisposable, IEnumerator<object>
    {
        internal MultiTestLogic owner;
        internal int state;
        internal object current;
        internal bool StopRequested;

        object IEnumerator<object>.Current
        {
            get { return this.current; }
        }

        public void Reset()
        {
            throw new NotSupportedException();
        }

        object IEnumerator.Current
        {
            [System.Diagnostics.DebuggerHiddenAttribute]
            get
            {
                return this.current;
            }
        }
        /// <summary>
        /// Runs in two steps keyed by state: step 0 decrements and yields the wait, and step 1 acts
        /// after it. Any other value, including -1 after Dispose, returns false. Example:
        /// PhaseCounter 2 becomes 1, so after the wait the text shows 1 and a new run starts.
        /// </summary>
        public bool MoveNext()
        {
            uint b = (uint)state;
            state = -1;
            switch (b)
            {
                case 0:
                    owner.PhaseCounter--;
                    this.current = owner.oneSecondWait;
                    // If Dispose was called, state stays at -1, so the step after the wait never
                    // runs.
                    if (!this.StopRequested)
                        state = 1;

                    return true;
                case 1:
                    if (owner.PhaseCounter <= 0)
                    {
                        owner.PhaseCounter = -1;
                        owner.image_ready.gameObject.SetActive(false);
                        UIManager.Instance.StopCoroutine(owner.GameReadyCount());
                        owner.matchTimer = UIManager.Instance.StartCoroutine(owner.Timer());
                    }
                    else if (owner.PhaseCounter > 0)
                    {
                        owner.txt_count.text = string.Empty + owner.PhaseCounter;
                        owner.SendData(string.Empty);
                        owner.SetTextForCash();
                        UIManager.Instance.StartCoroutine(owner.GameReadyCount());
                    }
                    state = -1;
                    break;
            }

            return false;
        }

        [System.Diagnostics.DebuggerHiddenAttribute]
        public void Dispose()
        {
            this.StopRequested = true;
            state = -1;
        }
    }
}
