/*
 * Moves the dog's UI element along five straight legs between fixed anchored positions, as one
 * coroutine that steps every 0.03 seconds. Each leg snaps the position to its start, sets the
 * child's rotation, then adds a per-leg step to progress and places the element at start plus
 * delta times progress. Every step reads currentState: Walk advances, Bark pauses 2.2 seconds and
 * switches back to Walk through ChangeState, and any other state only waits. A leg ends once the
 * element is within 2 units of its target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public partial class Dog : MonoBehaviour
{
    IEnumerator PatrolRoutine2()
    {
        // Fraction of the current leg covered, from 0 at the start to about 1 at the target; it is
        // reset to 0 before each leg.
        float progress = (0) / (1f);
        // Both waits are built once and reused on every step, so the loops allocate no new wait
        // objects.
        WaitForSeconds arrivalWait = new WaitForSeconds(0.030f);
        WaitForSeconds barkWait = new WaitForSeconds(2.2f);

        m_ChildRectTransform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        cachedRectTransform.anchoredPosition = new Vector2(10, 440);

        Vector2 startPosition = cachedRectTransform.anchoredPosition;
        // moveDelta is target minus start, so start plus moveDelta times progress lands on the
        // target when progress reaches 1.
        Vector2 moveDelta = (new Vector2(-250, 125) - startPosition);
        Vector2 targetPosition = new Vector2(-250, 125);

        while (true)
        {
            switch (currentState)
            {
                case DogState.Walk:
                    // First leg: the delta is (-260, -315), about 408 units long, so each 0.007
                    // step moves about 2.9 units and progress passes 1 after about 143 steps.
                    progress += 0.007f;
                    cachedRectTransform.anchoredPosition = startPosition + moveDelta * progress;
                    break;
                case DogState.Bark:
                    // The element does not move during a bark; after the pause it resumes walking,
                    // and the same pass still runs the arrival check and the 0.03 second wait.
                    yield return barkWait;
                    ChangeState(DogState.Walk);
                    break;
            }

            // A 2 unit margin is used because progress advances in fixed steps and rarely equals
            // exactly 1.
            if (Vector2.Distance(cachedRectTransform.anchoredPosition, targetPosition) < 2f)
            {
                break;
            }
            yield return arrivalWait;
        }

        progress = 0;
        // Snaps to the exact target, dropping the small overshoot or shortfall left by the
        // stepping.
        cachedRectTransform.anchoredPosition = new Vector2(-250, 125);
        m_ChildRectTransform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));

        startPosition = cachedRectTransform.anchoredPosition;
        moveDelta = (new Vector2(-840, 125) - startPosition);
        targetPosition = new Vector2(-840, 125);

        while (true)
        {
            switch (currentState)
            {
                case DogState.Walk:
                    progress += 0.005f;
                    cachedRectTransform.anchoredPosition = startPosition + moveDelta * progress;
                    break;
                case DogState.Bark:
                    yield return barkWait;
                    ChangeState(DogState.Walk);
                    break;
            }

            if (Vector2.Distance(cachedRectTransform.anchoredPosition, targetPosition) < 2f)
            {
                break;
            }
            yield return arrivalWait;
        }

        progress = 0;
        m_ChildRectTransform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        cachedRectTransform.anchoredPosition = new Vector2(-840, 125);

        startPosition = cachedRectTransform.anchoredPosition;
        moveDelta = (new Vector2(-1240, -410) - startPosition);
        targetPosition = new Vector2(-1240, -410);

        while (true)
        {
            switch (currentState)
            {
                case DogState.Walk:
                    progress += 0.006f;
                    cachedRectTransform.anchoredPosition = startPosition + moveDelta * progress;
                    break;
                case DogState.Bark:
                    yield return barkWait;
                    ChangeState(DogState.Walk);
                    break;
            }

            if (Vector2.Distance(cachedRectTransform.anchoredPosition, targetPosition) < 2f)
            {
                break;
            }
            yield return arrivalWait;
        }

        progress = 0;
        // This leg is the only one where x increases, from -1240 to 50, so the child is turned 180
        // degrees about Y. The next leg sets the rotation back to 0.
        m_ChildRectTransform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
        cachedRectTransform.anchoredPosition = new Vector2(-1240, -410);

        startPosition = cachedRectTransform.anchoredPosition;
        moveDelta = (new Vector2(50, -415) - startPosition);
        targetPosition = new Vector2(50, -415);

        while (true)
        {
            switch (currentState)
            {
                case DogState.Walk:
                    progress += 0.003f;
                    cachedRectTransform.anchoredPosition = startPosition + moveDelta * progress;
                    break;
                case DogState.Bark:
                    yield return barkWait;
                    ChangeState(DogState.Walk);
                    break;
            }

            if (Vector2.Distance(cachedRectTransform.anchoredPosition, targetPosition) < 2f)
            {
                break;
            }
            yield return arrivalWait;
        }

        progress = 0;
        m_ChildRectTransform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        cachedRectTransform.anchoredPosition = new Vector2(50, -415);

        startPosition = cachedRectTransform.anchoredPosition;
        moveDelta = (new Vector2(-40, -580) - startPosition);
        targetPosition = new Vector2(-40, -580);

        while (true)
        {
            switch (currentState)
            {
                case DogState.Walk:
                    // Last leg: the delta is (-90, -165), about 188 units long, so 0.01 steps
                    // finish it in about 100 steps.
                    progress += 0.01f;
                    cachedRectTransform.anchoredPosition = startPosition + moveDelta * progress;
                    break;
                case DogState.Bark:
                    yield return barkWait;
                    ChangeState(DogState.Walk);
                    break;
            }

            if (Vector2.Distance(cachedRectTransform.anchoredPosition, targetPosition) < 2f)
            {
                break;
            }
            yield return arrivalWait;
        }

        // Stops the coroutine stored in currentRoutine once the last leg ends.
        StopCoroutine(currentRoutine);
        yield return null;
    }
}
