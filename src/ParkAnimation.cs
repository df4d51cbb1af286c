/*
 * Passes the current language index to the animator's Localization integer whenever enabled.
 */
using UnityEngine;

public class ParkAnimation : MonoBehaviour
{
    [SerializeField]
    private Animator m_Animator;

    void OnEnable() {
        m_Animator.SetInteger("Localization", Localization.CurrentLanguageIndex);
    }
}
