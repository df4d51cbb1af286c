/*
 * Drifts a UI element upward in an endless coroutine, wrapping it back to y 0 once it passes 700,
 * and starts the aquarium background sound whenever the object is enabled.
 */
using System.Collections;
using UnityEngine;

public class Bubble : MonoBehaviour
{
    /// <summary>
    /// Added to the anchored position once per MoveUp step.
    /// </summary>
    Vector2 dir = new Vector2(0, 0.3f);
    [SerializeField]
    RectTransform m_RectTransform;

	void Awake ()
	{
		m_RectTransform = GetComponent<RectTransform> ();
	}

    void OnEnable()
    {
        mv = MoveUp();
        StartCoroutine(mv);
		SoundMgr.Instance.PlayBg (ScreenId.Aquarium);
    }
    void OnDisable()
    {
        // Stops the iterator that OnEnable stored in mv; each enable starts a new one.
        StopCoroutine(mv);
    }

    IEnumerator mv;
    IEnumerator MoveUp()
    {
        WaitForSeconds wait = new WaitForSeconds(0.01f);
        while (true)
        {
            m_RectTransform.anchoredPosition += dir;
            yield return wait;
            if (m_RectTransform.anchoredPosition.y > 700)
            {
                m_RectTransform.anchoredPosition = new Vector2(m_RectTransform.anchoredPosition.x, 0);
            }
        }
    }
}
