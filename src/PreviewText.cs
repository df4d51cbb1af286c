/*
 * Cycles the attached Text through three localized preview labels from DanceSkinShop, one after
 * another, repeating about every two seconds.
 */
using UnityEngine;
using UnityEngine.UI;
public class PreviewText : MonoBehaviour
{
  [SerializeField]
  private Text m_Text;
  private float m_Elapsed;

  private void Start()
  {
    this.m_Text = this.GetComponent<Text>();
  }

  private float m_CycleLength = 1f;

  private void LateUpdate()
  {
    if (this.m_Elapsed > m_CycleLength)
    {
      this.m_Elapsed = 0f;
    }
    else
    {
      if (this.m_Elapsed < 0.3f)
      {
        this.m_Text.text = DanceSkinShop.PreviewingLabels[Localization.CurrentLanguageIndex, 0];
      }
      else if (this.m_Elapsed < 0.6f)
      {
        this.m_Text.text = DanceSkinShop.PreviewingLabels[Localization.CurrentLanguageIndex, 1];
      }
      else
      {
        this.m_Text.text = DanceSkinShop.PreviewingLabels[Localization.CurrentLanguageIndex, 2];
      }

      // Time runs at half speed, so the first two labels last about 0.6 s each and the third about
      // 0.8 s before the reset.
      this.m_Elapsed += Time.deltaTime * 0.5f;
    }
  }
}
