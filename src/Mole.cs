/*
 * A mole button that, each time it is enabled, may appear after a random delay, alternates between
 * tappable and untappable phases until tapped, then moves back to (1600,160). Awake wires the
 * click handler, OnEnable resets the state and starts ComeInAndOut, and OnDisable stops it. The
 * click handler and the coroutine share m_State: a click counts only in non_touch, and the
 * coroutine's loop ends once the state becomes touch.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Mole : MonoBehaviour
{
    enum MoleState
    {
        touch,
        non_touch,
        Ready
    };

    MoleState m_State;

    [SerializeField]
    private Animator m_ChildAnimator;
    [SerializeField]
    private RectTransform m_RectTransform;

    IEnumerator coroutine;

    // Use this for initialization
    void Awake()
    {
        m_State = MoleState.non_touch;
        m_ChildAnimator = GetComponentInChildren<Animator>();
        m_RectTransform = GetComponent<RectTransform>();
        // Clicks in Ready or touch are ignored, so the mole is tappable only in non_touch windows.
        GetComponent<Button>().onClick.AddListener(() =>
        {
            if (m_State == MoleState.non_touch)
            {
                m_ChildAnimator.SetBool("Touch", true);
                SetTouch(1);

                SoundMgr.Instance.MolePlay();
            }
        });
    }

    void OnEnable()
    {
        // Starting in Ready blocks clicks until the coroutine calls SetTouch(0); if it exits
        // early, the state stays Ready.
        SetTouch(2);

        coroutine = ComeInAndOut();
        StartCoroutine(coroutine);
    }

    void OnDisable()
    {
        m_RectTransform.anchoredPosition = new Vector2(1600, 160);
        m_ChildAnimator.enabled = false;

        StopCoroutine(coroutine);
    }



    IEnumerator ComeInAndOut()
    {
        // The integer range gives 0 to 9, so values 5 to 9 (half the cases) skip the visit.
        if (Random.Range(0, 10) > 4)
        {
            m_ChildAnimator.enabled = false;
            yield break;
        }

        var arrivalTime = new WaitForSeconds(Random.Range(3, 15.0f));
        var stayingTime = new WaitForSeconds(3);
        // Drawn once per enable, so every Ready phase of one visit lasts the same time.
        var touchTime = new WaitForSeconds(Random.Range(6, 8.0f));

        // 도착
        yield return arrivalTime;

        if (DataMgr.Instance.town.IsMenuDone[19])
        {
            m_ChildAnimator.enabled = false;
            m_RectTransform.anchoredPosition = new Vector2(1600, 160);
            yield break;
        }

        if (SceneTown_Sky.Instance.m_todayWeather == 1)
        {
            m_ChildAnimator.enabled = false;
            yield break;
        }

        {
            m_RectTransform.anchoredPosition = new Vector2(860, 160);
            m_ChildAnimator.enabled = true;
        }

        // 방문
        yield return new WaitForSeconds(1);
        SetTouch(0);

        // Cycle: non_touch waits 3 s then becomes Ready, Ready waits touchTime then returns to
        // non_touch; the loop only checks the state after each wait.
        while (m_State != MoleState.touch)
        {
            if (m_State == MoleState.Ready)
            {
                yield return touchTime;
                if (m_State != MoleState.touch)
                {
                    SetTouch(0);
                    m_ChildAnimator.SetBool("Ready", false);
                }
            }
            else if (m_State == MoleState.non_touch)
            {
                yield return stayingTime;
                if (m_State != MoleState.touch)
                {
                    SetTouch(2);
                    m_ChildAnimator.SetBool("Ready", true);
                }
            }
        }

        // 퇴장
        yield return new WaitForSeconds(4);
        {
            m_RectTransform.anchoredPosition = new Vector2(1600, 160);
            m_ChildAnimator.SetBool("Touch", false);
        }
        yield return null;
    }

    /// <summary>
    /// 0 maps to non_touch, 1 to touch, 2 to Ready; any other value leaves the state unchanged.
    /// </summary>
    public void SetTouch(int state)
    {
        if (state == 0)
        {
            m_State = MoleState.non_touch;
        }
        else if (state == 1)
            m_State = MoleState.touch;
        else if (state == 2)
            m_State = MoleState.Ready;
    }

}
