/*
 * Animates a fishing-rod UI element. TouchFishing starts a coroutine that grows the
 * RectTransform's height by 10 per step up to 700, then shrinks it until it reaches 105 or below.
 * At that point it restores the starting size, returns to Idle and calls the child hook's
 * IsCatched. m_State stops a new throw from starting while one runs, and disabling the object
 * resets everything.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class Rods : MonoBehaviour
{
    public enum FishingState
    {
        Idle,
        Throwing
    }

    [SerializeField]
    private RectTransform m_RectTransform;

    private Vector2 speed = new Vector2(0, 10);

    private HookOfRods m_Hook;
    Vector2 m_OldSize;
    public int m_State;
    IEnumerator throw_Rod;

    // Use this for initialization
    void Start()
    {
        m_RectTransform = GetComponent<RectTransform>();
        m_Hook = GetComponentInChildren<HookOfRods>();

        m_State = (int)FishingState.Idle;
        // Saved so that OnDisable and the end of the retract can restore the rod's resting size.
        m_OldSize = m_RectTransform.sizeDelta;
    }

    void OnDisable()
    {
        m_State = (int)FishingState.Idle;
        m_RectTransform.sizeDelta = m_OldSize;
        if (throw_Rod != null)
            StopCoroutine(throw_Rod);
    }

    public void TouchFishing()
    {
        if (m_State == (int)FishingState.Idle)
        {
            throw_Rod = Throw();
            StartCoroutine(throw_Rod);
        }
    }


    IEnumerator Throw()
    {
        WaitForSeconds waitForSeconds = new WaitForSeconds(0.01f);

        m_State = (int)FishingState.Throwing;

        while (true)
        {
            m_RectTransform.sizeDelta += speed;
            // Testing 695 before clamping makes the rod end at exactly 700, whatever the starting
            // height.
            if (m_RectTransform.sizeDelta.y>=695)
            {
                m_RectTransform.sizeDelta = new Vector2(m_RectTransform.sizeDelta.x, 700);
                break;
            }
            yield return waitForSeconds;
        }

        while (true)
        {
            m_RectTransform.sizeDelta -= speed;
            // The final size is snapped to the saved size, not to whatever height the 10-step
            // decrements reached.
            if(m_RectTransform.sizeDelta.y <= 105)
            {
                m_RectTransform.sizeDelta = m_OldSize;
                m_State = (int)FishingState.Idle;
                m_Hook.IsCatched();
                yield return null;
                yield break;
            }
            yield return waitForSeconds;
        }
    }




}
