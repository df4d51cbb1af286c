/*
 * Shows one Animator layer at a time and sets the RectTransform width to suit that layer. Init
 * must run before SetAnim, because it caches the Animator that SetAnim uses.
 */
using UnityEngine;
using UnityEngine.UI;

public class MultiBeggar : MonoBehaviour
{
    private Animator anim;
    public Image sprite;

    public void SetAnim(int id)
    {
        // Layers 0 to 10 are zeroed first, so only the chosen layer keeps weight 1.
        for (int i = 0; i < 11; i++)
        {
            anim.SetLayerWeight(i, 0);
        }
        anim.SetLayerWeight(id, 1);
        SetSizeDeltaBasic(id);
    }

    void SetSizeDeltaBasic(int id)
    {
        // Height is always 512; for example, id 9 gives width 500, while unlisted ids get 296.
        if (id == 6)
        {
            GetComponent<RectTransform>().sizeDelta = new Vector2(380, 512);
        }
        else if (id == 7)
        {
            GetComponent<RectTransform>().sizeDelta = new Vector2(360, 512);
        }
        else if (id == 9)
        {
            GetComponent<RectTransform>().sizeDelta = new Vector2(500, 512);
        }
        else
        {
            GetComponent<RectTransform>().sizeDelta = new Vector2(296, 512);
        }
    }

    public void Init()
    {
        anim = GetComponent<Animator>();
    }
}
