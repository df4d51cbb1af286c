/*
 * Drifts a UI element rightward in small random steps, jumping it back to a fixed left point once
 * x passes 1100; enabling starts the drift, and disabling stops it and restores the position
 * captured on enable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CloudMove : MonoBehaviour
{
    [SerializeField]
    private RectTransform m_RectTransform;

    private Vector2 FirstPosition;
    private Coroutine moveRoutine;
    // Use this for initialization
    void OnEnable()
    {
        m_RectTransform = GetComponent<RectTransform>();
        FirstPosition = m_RectTransform.anchoredPosition;
        moveRoutine = StartCoroutine(Move());
    }
    void OnDisable()
    {
        if (moveRoutine != null)
        {
            StopCoroutine(moveRoutine);
            moveRoutine = null;
        }
        m_RectTransform.anchoredPosition = FirstPosition;
    }

    IEnumerator Move()
    {
        WaitForSeconds wait = new WaitForSeconds(0.01f);
        FirstPosition = m_RectTransform.anchoredPosition;
        Vector2 Far = new Vector2(-1200f, 485f);
        // Each step waits at least one frame, so at 60 fps a speed of 0.2 moves about 12 units per
        // second.
        Vector2 moveAmount = new Vector2(Random.Range(0.1f, 0.3f), 0f);
        while (true)
        {
            m_RectTransform.anchoredPosition += moveAmount;
            if(m_RectTransform.anchoredPosition.x>1100f)
            {
                // The jump also resets y to 485, whatever the start height was, and the next line
                // picks a new speed.
                m_RectTransform.anchoredPosition = Far;
                moveAmount = new Vector2(Random.Range(0.1f, 0.3f), 0f);
            }
            yield return wait;
        }
    }
    
}
