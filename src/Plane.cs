/*
 * Flies a UI plane across the screen at most once per enable. OnEnable resets it to the left start
 * point with the wheel-less sprite and starts Course. Half the time Course waits 3–15 seconds,
 * glides the plane down to a touchdown point, swaps to the wheel sprite and rolls it right to the
 * exit point. OnDisable stops the run, so a later enable starts over.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Plane : MonoBehaviour
{
    private Coroutine m_Course;

    void Awake()
    {
        // Overwrites any inspector values in these two fields with the components on this object.
        m_RectTransform = GetComponent<RectTransform>();
        m_image = GetComponent<Image>();
    }

    void OnEnable()
    {
        m_RectTransform.anchoredPosition = new Vector2(-1480, 260);
        m_image.sprite = m_Plane_non_Wheel;
        // The handle is kept so OnDisable can stop this run.
        m_Course = StartCoroutine(Course());
    }

    void OnDisable()
    {
        if(m_Course != null)
        {
            StopCoroutine(m_Course);
            m_Course = null;
        }
    }

    [SerializeField]private RectTransform m_RectTransform = default;
    [SerializeField]private Sprite m_Plane_non_Wheel = default;
    [SerializeField]private Sprite m_Plane_Wheel = default;
    [SerializeField]private Image m_image = default;

    IEnumerator Course()
    {
        // The integer Range excludes 10, so values 0–4 out of 0–9 pass, a 50% chance. Otherwise
        // the coroutine ends and the plane stays at its start point.
        if(Random.Range(0, 10) <= 4)
        {
            float num = 0;
            WaitForSeconds cool_time;
            cool_time = new WaitForSeconds(0.01f);
            WaitForSeconds time_waiting = new WaitForSeconds(Random.Range(3f, 15f));
            yield return time_waiting;

            m_RectTransform.anchoredPosition = new Vector2(-1480f, 260f);
            Vector2 start_pos = m_RectTransform.anchoredPosition; //날라갈 방향 계산에 필요한 시작 위치 벡터
            Vector2 m_Direction = new Vector2(180, -470) - start_pos; //비행기가 목표로 하는 방향벡터
            Vector2 end_pos = new Vector2(180f, -470f);
            while(true)
            {
                // Each step moves 0.1% of the leg, about 1.8 units on this 1813-unit leg. That is
                // under the 2-unit stop radius, so the loop ends near num 0.999 instead of passing
                // the target.
                num += 0.001f;
                m_RectTransform.anchoredPosition = start_pos + m_Direction * num;
                if(Vector2.Distance(m_RectTransform.anchoredPosition, end_pos) < 2f)
                {
                    break;
                }
                yield return cool_time;
            }

            num = 0;
            m_image.sprite = m_Plane_Wheel;

            // Snaps to the exact touchdown point, because the loop can stop up to 2 units short of
            // it.
            m_RectTransform.anchoredPosition = new Vector2(180f, -470f);
            start_pos = m_RectTransform.anchoredPosition; //날라갈 방향 계산에 필요한 시작 위치 벡터
            m_Direction = new Vector2(1600, -470) - start_pos; //비행기가 목표로 하는 방향벡터
            end_pos = new Vector2(1600f, -470f);
            while(true)
            {
                num += 0.001f;
                m_RectTransform.anchoredPosition = start_pos + m_Direction * num;
                // This leg is 1420 units long, so each step is 1.42 units. The 5-unit radius ends
                // the loop a few steps early, and the snap after the loop sets the exact end
                // point.
                if(Vector2.Distance(m_RectTransform.anchoredPosition, end_pos) < 5f)
                {
                    break;
                }
                yield return cool_time;
            }
            m_RectTransform.anchoredPosition = new Vector2(1600f, -470f);
            yield return null;
        }
    }
}
