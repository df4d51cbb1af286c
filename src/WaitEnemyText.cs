/*
 * Animates a localized searching-for-opponent label through one, two and three dots on a looping
 * half-speed timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class WaitEnemyText : MonoBehaviour
{
    [SerializeField]
    private Text m_Text;

    private float m_Timer;

    private float m_Duration = 1f;

    void LateUpdate() {
        // Past the duration the timer resets, leaving this frame's text unchanged.
        if (m_Timer > m_Duration) {
            m_Timer = 0.0f;
            return;
        }

        // At half speed, the one- and two-dot stages each last about 0.6 seconds.
        if (m_Timer < 0.3f) {
            m_Text.text = StackGameTexts.SearchingOpponentOneDot[Localization.CurrentLanguageIndex];
        }
        else if (m_Timer < 0.6f) {
            m_Text.text = StackGameTexts.SearchingOpponentTwoDots[Localization.CurrentLanguageIndex];
        }
        else {
            m_Text.text = StackGameTexts.SearchingOpponentThreeDots[Localization.CurrentLanguageIndex];
        }

        m_Timer += Time.deltaTime * 0.5f;
    }

    void Start() {
        m_Text = GetComponent<Text>();
    }
}
