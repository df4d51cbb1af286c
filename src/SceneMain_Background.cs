/*
 * Shows and hides two children of this object by index: child 0 for the normal cash-per-second
 * boost methods, child 1 for the big boost methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneMain_Background : MonoBehaviour
{
    /// <summary>
    /// Relies on hierarchy order, so reordering children swaps which visual each boost toggles.
    /// </summary>
    public void StartBigBoostCashPerSecond()
    {
        transform.GetChild(1).gameObject.SetActive(true);
    }

    public void EndBoostCashPerSecond()
    {
        transform.GetChild(0).gameObject.SetActive(false);
    }

    public void EndBigBoostCashPerSecond()
    {
        transform.GetChild(1).gameObject.SetActive(false);
    }

    public void StartBoostCashPerSecond()
    {
        transform.GetChild(0).gameObject.SetActive(true);
    }
}
