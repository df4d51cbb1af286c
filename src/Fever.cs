/*
 * Tracks a fever gauge that gains one point per AddFeverNumber call and drains 0.6 points every
 * 0.1 s, and at 100 points starts a timed fever mode. Init must run first, since it finds the bar
 * image and effect object that the other methods use. During fever the bar empties over the fever
 * duration, the bar colour and background music change, and the assigned animators group-dance if
 * the lottery option applies. StartCheckFever starts the drain loop and restores the dance if
 * fever is already on.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Fever : MonoBehaviour
{
    private float g_MaxGauge = 100f;
    private float g_FeverLastTime = 25f;
    private float g_FeverGauge;
    private Image image_gauge;
    public Text txt_feverEffect;
    private GameObject goFeverEffect;
    public bool isFever;
    private WaitForSeconds WFS_decreaseGauge = new WaitForSeconds(0.1f);

    [SerializeField] Animator[] m_AlbaAnim;

    public void Init()
    {
        image_gauge = this.transform.Find("feverBar").Find("image_feverBar").GetComponent<Image>();
        g_FeverGauge = 0;
        image_gauge.fillAmount = g_FeverGauge / g_MaxGauge;
        goFeverEffect = this.transform.Find("feverEffect").gameObject;
        txt_feverEffect = goFeverEffect.GetComponentInChildren<Text>();
        if (DataMgr.Instance.main.Lottery.IsBuyGroupDance)
        {
            txt_feverEffect.text = "X 2.0";
        }
        goFeverEffect.SetActive(false);
    }

    public void AddFeverNumber()
    {
        if (!isFever)
        {
            g_FeverGauge += 1;
            image_gauge.fillAmount = g_FeverGauge / g_MaxGauge;
            CheckFever();
        }
    }

    public void CheckFever()
    {
        if (g_FeverGauge >= g_MaxGauge)
        {
            isFever = true;
            goFeverEffect.SetActive(true);
            if(!UIManager.Instance.sceneMain.onItem)
                SoundMgr.Instance.PlayBg(ScreenId.fever);
            image_gauge.color = GameConstants.AmberColor;
            // Reset at fever start, so after fever ends the gauge fills from empty; while isFever
            // is set, adding and draining both skip it.
            g_FeverGauge = 0;
            // Runs on UIManager, so the timer's lifetime follows that object rather than this
            // component.
            UIManager.Instance.StartCoroutine(DoFeverTime());
        }
    }

    [System.Diagnostics.DebuggerHidden()]
    IEnumerator DoFeverTime()
    {
        float t = 0;
        // Fever length is 25 s plus the third wealth value; for example, a value of 5 gives 30 s.
        float tt = g_FeverLastTime + DataMgr.Instance.main.Wealth.Values[2];

        PlayGroupDance(true);

        while (t < tt)
        {
            t += Time.deltaTime;
            // The bar shows the remaining time: at 15 s of 30 it is half full.
            image_gauge.fillAmount = 1.0f - (t / tt);
            yield return null;
        }
        image_gauge.fillAmount = 0;
        image_gauge.color = GameConstants.Yellow;
        isFever = false;
        goFeverEffect.SetActive(false);
        if(UIManager.Instance.sceneMain.gameObject.activeSelf && !UIManager.Instance.sceneMain.onItem)
            SoundMgr.Instance.PlayBg(ScreenId.main);

        PlayGroupDance(false);
    }

    public void StartCheckFever()
    {
        if (isFever)
        {
            PlayGroupDance(true);
        }

        StartCoroutine(DecreaseFeverBar());
    }

    [System.Diagnostics.DebuggerHidden()]
    public IEnumerator DecreaseFeverBar()
    {
        while (true)
        {
            yield return WFS_decreaseGauge;
            // A gauge of 0.4 drains to -0.2 and then stops draining, since only values above zero
            // are reduced.
            if (g_FeverGauge > 0)
            {
                if (!isFever)
                {
                    g_FeverGauge -= 0.6f;
                    image_gauge.fillAmount = g_FeverGauge / g_MaxGauge;
                }
            }
        }
    }

    public void PlayGroupDance(bool activeMi)
    {
        if (activeMi)
        {
            if (isFever && DataMgr.Instance.main.Lottery.IsApplyGroupDance)
            {
                for (int i = 0; i < m_AlbaAnim.Length; i++)
                {
                    m_AlbaAnim[i].SetBool("GroupDance", true);
                }
            }
        }
        else
        {
            // Switching off clears every animator, whatever the fever or lottery state.
            for (int i = 0; i < m_AlbaAnim.Length; i++)
            {
                m_AlbaAnim[i].SetBool("GroupDance", false);
            }
        }
    }
}
