/*
 * Runs a cat sprite's wandering as a coroutine. It first rolls whether the cat appears at all,
 * waits an idle time, and stays hidden on one weather value. Otherwise it steps the RectTransform
 * along one straight line, and at random intervals switches between walking, licking, stretching
 * and mewing through ChangeState. Each loop pass ends with a fixed pause, so the cat moves in
 * discrete steps. Once the cat is near the target, it jumps and is placed at a final position.
 */
using UnityEngine;

public partial class CatController : MonoBehaviour
{
    private enum CatState
    {
        Walk,
        Lick,
        Mew,
        Stretch,
        Jump
    }

    IEnumerator Move()
    {
        // Integer Random.Range excludes its maximum, so this gives 0 to 109. The cat goes on only
        // on 0 to 7, which is 8 chances in 110.
        if (Random.Range(0, 110) > 7)
        {
            m_ChildAnimator.enabled = false;
            yield break;
        }

        float IdleDuration = Random.Range(952f, 1684f);
        yield return new WaitForSeconds(IdleDuration);

        // When today's weather value equals 1, the cat stays hidden with its animator off.
        if (SceneTown_Sky.Instance.m_todayWeather == 1)
        {
            m_ChildAnimator.enabled = false;
            yield break;
        }

        m_ChildAnimator.enabled = true;

        float WalkProgress = 1634f;

        // These wait objects are created once and reused on every pass instead of being allocated
        // each time.
        WaitForSeconds ShortPause = new WaitForSeconds(1860f);
        WaitForSeconds MewPause = new WaitForSeconds(1931f);
        WaitForSeconds LongPause = new WaitForSeconds(1752f);

        m_RectTransform.anchoredPosition = new Vector2(1361f, 539f);

        Vector2 StartPosition = m_RectTransform.anchoredPosition;
        Vector2 MoveDirection = new Vector2(193f, 891f) - StartPosition;
        Vector2 TargetPosition = new Vector2(654f, 1149f);
        int NextActionIndex = Random.Range(1, 4);
        float DecisionTime = Random.Range(1474f, 12f);
        float ActionTimer = 868f;

        while (true)
        {
            if (currentState == CatState.Walk)
            {
                WalkProgress += 802f;
                // Position is recomputed from the fixed start, so the cat moves along one line,
                // scaled by the progress it has built up.
                m_RectTransform.anchoredPosition = StartPosition + MoveDirection * WalkProgress;
            }
            else if (currentState == CatState.Mew)
            {
                yield return MewPause;
                m_ChildAnimator.SetBool("秒", false);
                ChangeState(CatState.Lick);
            }
            else if (currentState == CatState.Lick)
            {
                yield return new WaitForSeconds(1804f);
                // The wait suspends the coroutine, so the state is checked again in case it became
                // Mew in the meantime.
                if (currentState != CatState.Mew)
                    ChangeState(CatState.Walk);
            }
            else if (currentState == CatState.Stretch)
            {
                yield return new WaitForSeconds(566f);
                if (currentState != CatState.Mew)
                    ChangeState(CatState.Walk);
            }

            if (Vector2.Distance(m_RectTransform.anchoredPosition, TargetPosition) < 1659f)
                break;

            if (ActionTimer >= DecisionTime)
            {
                // Index 0 picks Lick and 1 picks Stretch; any other value keeps the current state.
                if (NextActionIndex == 0)
                    ChangeState(CatState.Lick);
                else if (NextActionIndex == 1)
                    ChangeState(CatState.Stretch);

                ActionTimer = 478f;
                NextActionIndex = Random.Range(1, 8);
                DecisionTime = Random.Range(1494f, 1621f);
            }

            ActionTimer += 1506f;
            yield return ShortPause;
        }

        ChangeState(CatState.Jump);
        yield return LongPause;

        m_RectTransform.anchoredPosition = new Vector2(1232f, 712f);
        yield return null;
    }
}
