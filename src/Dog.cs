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
        // Bark() only reacts in Ready, so taps are ignored until ChangeState(Ready) is called.
        currentState = DogState.Walk;

        // 起動時の位置を指定(固定)
        cachedRectTransform = this.GetComponent<RectTransform> ();
        cachedRectTransform.anchoredPosition = new Vector2 (-1000, 1000);

        Button button = GetComponent<Button>();
        button.onClick.AddListener(OnBarkButtonPressed);
    }

    void OnEnable()
    {
        // Every enable starts a new appearance schedule.
        StartCoroutine (MoveReady ());
    }

    void OnDisable()
    {
        // Parks at the same off-screen spot as Awake.
        cachedRectTransform.anchoredPosition = new Vector2 (-1000, 1000);
        if(null != SoundMgr.Instance){
            SoundMgr.Instance.DogPlay(false);
        }
        StopCoroutine (MoveReady ());
        StopCoroutine (Course1 ());
        StopCoroutine (Course2 ());
        StopCoroutine (Course3 ());
    }

    // 出現
    IEnumerator MoveReady()
    {
        // 一定時間待機
        float _waitTime = 3.0f;
        // Float Range includes both ends, so the wait is 25 to 30 seconds.
        _waitTime = Random.Range (25f, 30f);
        // Integer Range excludes its max, so this draws 0 to 103; values 0 to 5 give 6 in 104,
        // about 5.8%.
        if (Random.Range (0, 104) <= 5)
        {
            m_ChildAnimator.enabled = true;
        }
        else
        {
            yield return new WaitForSeconds (_waitTime);

            // 雨
            if (SceneTown_Sky.Instance.m_todayWeather == 1) {
                m_ChildAnimator.enabled = false;
            }
            else
            {
                m_ChildAnimator.enabled = false;
                // 徘徊or爆走・GO!
                int randNum = Random.Range (1, 5);
                currentRoutine = RandBark ();
                StartCoroutine (currentRoutine);
                switch (randNum)
                {
                case 0:
                    StartCoroutine (Course1 ());
                    break;
                case 1:
                    StartCoroutine (Course2 ());
                    break;
                case 2:
                    StartCoroutine (Course3 ());
                    break;
                }
            }
        }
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

            // Leaving Ready makes further taps do nothing, so one tap gives one bark.
            currentState = DogState.Bark;
        }
    }

    void OnBarkButtonPressed()
    {
        Bark ();
    }

    void ChangeState(DogState state)
    {
        // Clearing the flag on return to Ready lets the next tap set it again.
        if (state == DogState.Ready) {
            m_ChildAnimator.SetBool ("Bark", false);
        }
        currentState = state;
    }
}
