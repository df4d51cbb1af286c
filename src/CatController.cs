/*
 * Drives a UI cat button: each enable moves it to a fixed start point in Walk state and starts its
 * behaviour coroutine, while each disable moves it back, silences the cat sound and stops
 * coroutines.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class CatController : MonoBehaviour
{
    enum CatState
    {
        Walk,
        Lick,
        Jump,
        Stretch,
        Mew
    }
    [SerializeField] Animator m_ChildAnimator;
    private CatState currentState;

    [SerializeField] private RectTransform m_RectTransform;
    private void OnEnable()
    {
        m_RectTransform.anchoredPosition = new Vector2(1400, 108);
        currentState = CatState.Walk;
        StartCoroutine(BehaviourRoutine());
    }
    private void OnDisable()
    {
        m_RectTransform.anchoredPosition = new Vector2(1400, 108);

        if (SoundMgr.Instance != null)
        {
            SoundMgr.Instance.CatPlay(false);
        }


        StopAllCoroutines();
    }
    private void Start()
    {
        GetComponent<Button>().onClick.AddListener(SwitchToMew);
    }

private void Awake()
    {
        // Awake runs before OnEnable, so the position reset there acts on this object's own
        // RectTransform, replacing any serialized value.
        m_RectTransform = GetComponent<RectTransform>();
    }

    void ChangeState(CatState s)
    {
        currentState = s;
        // Mew sets a bool that stays true after this call, the other states fire one-shot
        // triggers, and Walk sets no animator parameter.
        if (s == CatState.Mew)
        {
            m_ChildAnimator.SetBool("Mew", true);
        }
        else if (s == CatState.Lick)
        {
            m_ChildAnimator.SetTrigger("Lick");
        }
        else if (s == CatState.Jump)
        {
            m_ChildAnimator.SetTrigger("Jump");
        }
        else if (s == CatState.Stretch)
        {
            m_ChildAnimator.SetTrigger("Stretch");
        }
    }
}
