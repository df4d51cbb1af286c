/*
 * Swaps the Animator's controller for a preview and, 0.01 seconds later, sets its Dance parameter
 * to the stored index.
 */
using UnityEngine;

public class Alba_dance_preview : MonoBehaviour
{
    [SerializeField]
    private RuntimeAnimatorController[] m_Controller;
    [SerializeField]
    private Animator m_Animator;
    private int nAnimNum;

    void SetDance()
    {
        m_Animator.SetInteger("Dance", nAnimNum);
    }

    public void ChangePreview(int _type, int _nDance)
    {
        // An out-of-range _type throws here, before nAnimNum changes.
        m_Animator.runtimeAnimatorController = m_Controller[_type];
        nAnimNum = _nDance;
        Invoke("SetDance", 0.01F);
    }
}
