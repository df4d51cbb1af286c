/*
 * Returns fish objects that are in play to per-name pool lists and deactivates them. `ReleaseFish`
 * frees one slot of `m_InGameFish` and refills it through `FillPool`, while the other two methods
 * empty slots without refilling. All of them rely on each fish's object name being a key in
 * `m_FishesPool`.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public partial class FishPool : MonoBehaviour{

    public static FishPool Instance
    {
        get { return instance; }
    }

    public void ReleaseFish(int index)
    {
        // The fish goes back into the pool list keyed by its own name.
        m_FishesPool[m_InGameFish[index].name].Add(m_InGameFish[index]);
        // Moves the fish to a fixed anchored position (1795, 1173) before deactivating it.
        m_InGameFish[index].GetComponent<RectTransform>().anchoredPosition = new Vector2(1795f, 1173f);
        m_InGameFish[index].SetActive(false);
        m_InGameFish[index] = null;
        FillPool(index);
    }

    public void ReleaseSecondIngameFish()
    {
        // A null slot 0 is treated as nothing in play, so the method returns at once.
        if (m_InGameFish[0] == null) return;
        for (int i = 0; i < m_InGameFish.Length; i++)
        {
            m_FishesPool[m_InGameFish[i].name].Add(m_InGameFish[i]);
            m_InGameFish[i].GetComponent<Fish>().SetInit();
            m_InGameFish[i].SetActive(false);
            m_InGameFish[i] = null;
        }
    }

	public static FishPool Instance
	{
		get { return instance; }
	}

    public void DisableAllFish()
    {
        if (m_InGameFish[0] == null)
        {
            return;
        }
        // Starting at 1 leaves slot 0 in play, whereas `ReleaseSecondIngameFish` clears from slot
        // 0.
        for (int i = 1; i < m_InGameFish.Length; i++)
        {
            m_FishesPool[m_InGameFish[i].name].Add(m_InGameFish[i]);
            m_InGameFish[i].GetComponent<Fish>().DisableFish();
            m_InGameFish[i].SetActive(false);
            m_InGameFish[i] = null;
        }
    }
}
