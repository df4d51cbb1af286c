using UnityEngine;
using System.Collections;

public partial class CatController : MonoBehaviour
{
    IEnumerator BehaviourRoutine()
    {
        if (Random.Range(0, 10) > 4)
        {
            m_ChildAnimator.enabled = false;
            // About half the time, since the draw gives 0 to 9, the cat is hidden from animation
            // and the routine ends with no walk.
            yield break;
        }
        float IdleTime = Random.Range(3f, 15f);
        yield return new WaitForSeconds(IdleTime);

        // The walk only happens when the weather value is not 1; otherwise the animator is
        // switched off.
        if (SceneTown_Sky.Instance.m_todayWeather != 1)
        {
            m_RectTransform.anchoredPosition = new Vector2(1400, 108);
            Vector2 FrontPos = m_RectTransform.anchoredPosition;
            // BackPos is the offset from start to target, (-850, 0), so FrontPos + BackPos *
            // Process moves linearly from x=1400 (Process 0) to x=550 (Process 1).
            Vector2 BackPos = new Vector2(550, 108) - FrontPos;
            Vector2 TargetPos = new Vector2(550, 108);
            float Process = 0;
            WaitForSeconds WaitShortTime = new WaitForSeconds(0.02f);
            WaitForSeconds WaitLongTime = new WaitForSeconds(2.8f);
            WaitForSeconds WaitRandomTime = new WaitForSeconds(2);
            int Random_index = Random.Range(0, 2);
            float Random_time = Random.Range(5f, 20f);
            float Random_timeUp = 0;
            m_ChildAnimator.enabled = true;

            while (true)
            {
                // Each loop pass is one tick; Mew, Lick and Stretch hold the cat still for their
                // wait and then return it to Walk.
                switch (this.currentState)
                {
                    case CatState.Mew:
                        {
                            yield return WaitLongTime;

                            m_ChildAnimator.SetBool("Mew", false);
                            this.ChangeState(CatState.Walk);
                        }
                        break;
                    case CatState.Walk:
                        {
                            Process += 0.003f;
                            // At 0.003 per Walk tick, about 333 ticks pass before the cat is
                            // within 2 units of the target, at least 6.7 seconds given the 0.02 s
                            // tick wait.
                            this.m_RectTransform.anchoredPosition = FrontPos + BackPos * Process;
                        }
                        break;
                    case CatState.Lick:
                        {
                            yield return new WaitForSeconds(2.5f);

                            // The state is re-checked after the wait so that a switch to Mew
                            // during it is not overwritten by Walk.
                            if (this.currentState != CatState.Mew)
                            {
                                this.ChangeState(CatState.Walk);
                            }
                        }
                        break;
                    case CatState.Stretch:
                        {
                            yield return new WaitForSeconds(2);

                            if (this.currentState != CatState.Mew)
                            {
                                this.ChangeState(CatState.Walk);
                            }
                        }
                        break;
                }
                // Once the target is reached, the cat jumps, waits 2 seconds, is moved back to the
                // start position, and the routine ends.
                if (Vector2.Distance(m_RectTransform.anchoredPosition, TargetPos) < 2)
                {
                    this.ChangeState(CatState.Jump);

                    yield return WaitRandomTime;

                    m_RectTransform.anchoredPosition = new Vector2(1400, 108);
                    yield return null;
                    yield break;
                }

                if (Random_timeUp >= Random_time)
                {
                    if (Random_index == 0)
                    {
                        this.ChangeState(CatState.Lick);
                    }
                    else if (Random_index == 1)
                    {
                        this.ChangeState(CatState.Stretch);
                    }
                    Random_timeUp = 0;
                    Random_index = Random.Range(0, 2);
                    Random_time = Random.Range(5f, 20f);
                }
                // The pause counter rises by 0.05 per tick, so a Random_time of 5 to 20 means 100
                // to 400 ticks before a Lick or Stretch.
                Random_timeUp += 0.05f;

                yield return WaitShortTime;
            }
        }
        else
        {
            m_ChildAnimator.enabled = false;
        }
    }
}
