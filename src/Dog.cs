/*
 * Drives a clickable UI dog. Awake places it at a fixed anchored position and wires its Button to
 * Bark, and OnEnable starts the Serif coroutine. A state value gates barking: a press sets the
 * child Animator's Bark flag only while the state is Ready, and ChangeState back to Ready clears
 * that flag.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public partial class Dog : MonoBehaviour
{
    RectTransform cachedRectTransform;
    DogState currentState = DogState.Ready;
    IEnumerator currentRoutine;

    [SerializeField] private RectTransform m_ChildRectTransform;
    [SerializeField] private Animator m_ChildAnimator;

    void Awake()
    {
        // Starting in Walk rather than the field's Ready default means button presses are ignored
        // until ChangeState sets Ready.
        currentState = DogState.Walk;

        // 起動時の位置を指定(固定)
        cachedRectTransform = this.GetComponent<RectTransform> ();
        cachedRectTransform.anchoredPosition = new Vector2 (-1000, 1000);

        Button button = GetComponent<Button>();
        button.onClick.AddListener(OnBarkButtonPressed);
    }

    void OnEnable()
    {
        StartCoroutine (Serif ());
    }

    void OnDisable()
    {
        // Resetting here as well as in Awake makes every re-enable start from the same position.
        cachedRectTransform.anchoredPosition = new Vector2 (-1000, 1000);
        if(null != SoundMgr.Instance){
            SoundMgr.Instance.DogPlay(false);
        }
        // Stops the appearance schedule with the walk and barking it started; OnEnable starts a
        // new one.
        StopAllCoroutines ();
    }

    private enum DogState              // n-0010: 列挙型の定義
    {
        Ready,
        Walk,
        Bark
    }


    void Bark()
    {
        if (currentState == DogState.Ready) {

            m_ChildAnimator.SetBool ("Bark", true);

            currentState = DogState.Bark;
        }
    }

    void OnBarkButtonPressed()
    {
        Bark ();
    }

    void ChangeState(DogState state)
    {
        // Clearing the flag only on return to Ready lets the next press bark again.
        if (state == DogState.Ready) {
            m_ChildAnimator.SetBool ("Bark", false);
        }
        currentState = state;
    }
}
