/*
 * Picks random horizontal and vertical speeds by fish number, with numbers 7 and 8 fastest, 9 in
 * between and all others slowest, and stops the stored movement coroutine on request or when
 * disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public partial class Fish : MonoBehaviour
{
    float SetMoveSpeedX()
    {
        if ((m_FishNumber == 7) || (m_FishNumber == 8))
            return Random.Range(5f, 7f);

        if (m_FishNumber == 9)
            return Random.Range(3f, 4f);

        // Any other fish number, e.g. 3, gets X in 1–2.5 and Y in 0.5–0.7.
        return Random.Range(1f, 2.5f);
    }

    float SetMoveSpeedY()
    {
        if ((m_FishNumber == 7) || (m_FishNumber == 8))
            return Random.Range(0.7f, 1f);

        if (m_FishNumber == 9)
            return Random.Range(0.2f, 0.4f);
        
        return Random.Range(0.5f, 0.7f);
    }

    public void MoveStop()
    {
        StopCoroutine(activeCoroutine);
    }

    void OnDisable()
    {
        StopCoroutine(activeCoroutine);
        // The coroutine is stopped first, so no further step of it can overwrite this reset
        // position.
        m_RectTransform.anchoredPosition = new Vector2(570f, 0f);
    }
}
