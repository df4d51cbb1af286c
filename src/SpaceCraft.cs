/*
 * Runs a rocket UI element that may start its animation after a random delay each time it is
 * enabled, and puts it back to its starting state when disabled. Awake records the anchored
 * position and rotation that OnDisable restores. SoundPlay maps a type to one of two rocket
 * sounds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SpaceCraft : MonoBehaviour
{
    [SerializeField]
    private Animator m_Animator;

    [SerializeField]
    private GameObject m_Fire;

    [SerializeField]
    private GameObject m_Torso;

    [SerializeField]
    private GameObject m_Doctor;

    [SerializeField]
    private Sprite m_TorsoImage;

    [SerializeField]
    private RectTransform m_RectTransform;

    private Vector3 m_OriginalPosition;
    private Quaternion m_OriginalRotation;

    private IEnumerator PlayAnimation()
    {
        // The integer Range excludes 10, so 0 to 4 out of 0 to 9 pass, giving a 50% chance.
        if (Random.Range(0, 10) <= 4)
        {
            yield return new WaitForSeconds(Random.Range(3f, 15f));

            // Weather is checked after the wait, so a value of 1 at that moment keeps the Animator
            // off.
            if (SceneTown_Sky.Instance.m_todayWeather == 1)
            {
                yield break;
            }

            m_Animator.enabled = true;
        }
    }

    void Awake()
    {
        m_Animator = GetComponent<Animator>();
        m_RectTransform = GetComponent<RectTransform>();
        m_OriginalPosition = (Vector3)m_RectTransform.anchoredPosition;
        m_OriginalRotation = m_RectTransform.localRotation;
    }

    void OnEnable()
    {
        StartCoroutine(PlayAnimation());
    }

    void OnDisable()
    {
        // Undoes what the animation changed so the next enable starts from the same state.
        m_Animator.enabled = false;
        m_Torso.GetComponent<Image>().sprite = m_TorsoImage;
        m_Fire.SetActive(false);
        m_Torso.SetActive(true);
        m_Doctor.SetActive(false);
        if (SoundMgr.Instance != null)
        {
            SoundMgr.Instance.RocketPlay(0, play: false);
        }
        m_RectTransform.anchoredPosition = m_OriginalPosition;
        m_RectTransform.localRotation = m_OriginalRotation;
    }

    public void SoundPlay(int soundType)
    {
        // Any value other than 0 plays sound 1.
        if (soundType == 0)
        {
            SoundMgr.Instance.RocketPlay(0, play: true);
        }
        else
        {
            SoundMgr.Instance.RocketPlay(1, play: true);
        }
    }
}
