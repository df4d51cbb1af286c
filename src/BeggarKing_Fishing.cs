/*
 * Shows a speech bubble with a random sprite from a set chosen by language. Start picks the set
 * and caches the bubble's Image, so it must run before ShowSpeech. HideSpeech only deactivates the
 * bubble.
 */
using UnityEngine;
using UnityEngine.UI;

public class BeggarKing_Fishing : MonoBehaviour
{
	[SerializeField] GameObject m_SpeechBubble;

    // KOR
    [SerializeField] Sprite[] m_SpeechList_kor  = null;
    // JPN
    [SerializeField] Sprite[] m_SpeechList_jp   = null;
    // CN
    [SerializeField] Sprite[] m_SpeechList_cn   = null;
    // ENG
    [SerializeField] Sprite[] m_SpeechList_eng  = null;

	Sprite[] m_SpeechList;
	Image m_Image;

    /// <summary>
    /// Any language index other than the four listed falls back to the English set. This is only
    /// called from Start, so a later language change does not swap the set here.
    /// </summary>
    void LocalizationSpeech()
    {
        switch (Localization.CurrentLanguageIndex)
        {
            case (int)Language.Korean:
                m_SpeechList = m_SpeechList_kor;
                break;
            case (int)Language.Japanese:
                m_SpeechList = m_SpeechList_jp;
                break;
            case (int)Language.Chinese:
                m_SpeechList = m_SpeechList_cn;
                break;
            case (int)Language.English:
                m_SpeechList = m_SpeechList_eng;
                break;
            default:
                m_SpeechList = m_SpeechList_eng;
                break;
        }
    }

	void Start () 
	{		
        m_SpeechList    = new Sprite[m_SpeechList_kor.Length];
        LocalizationSpeech();
        m_Image         = m_SpeechBubble.GetComponent<Image> ();

	}	

	public void ShowSpeech ()
	{
		// Random.Range with int arguments excludes the upper bound, so this draws index 0 to 3,
		// and the selected set needs at least four sprites.
		m_Image.sprite = m_SpeechList [Random.Range (0, 4)];
		m_SpeechBubble.SetActive (true);
	}

	public void HideSpeech ()
	{
		m_SpeechBubble.SetActive (false);
	}
}
