using System.Collections.Generic;
using UnityEngine;

public partial class FishPool : MonoBehaviour {
    [SerializeField] private GameObject[]                                         FishesPrefab;
    [SerializeField] private Dictionary<string, List<GameObject>>                 m_FishesPool;
    [SerializeField] private GameObject[]                                         FishesParent;
    [SerializeField] private GameObject[]                                         m_InGameFish;
    [SerializeField] private RiverFishing                                         m_RiverFishing;
    static FishPool instance;

    public static   FishPool               Instance => instance;

    public void AllStopFunc()
    {
        // Only slot 0 is tested; when it is empty, no other slot is touched.
        if(m_InGameFish[0] == null)
        {
            return;
        }
        for( int i = 0;i < m_InGameFish.Length; i++)
        {
            // Pools are keyed by the fish object's name, so that name must already be a key in
            // m_FishesPool.
            m_FishesPool[m_InGameFish[i].name].Add(m_InGameFish[i]);
            m_InGameFish[i].GetComponent<Fish>().MoveStop();
            m_InGameFish[i].SetActive(false);
            m_InGameFish[i] = null;
        }
    }

    public void ResetFish(int index) {
        m_FishesPool[m_InGameFish[index].name].Add(m_InGameFish[index]);
        // Parks the fish off screen before it returns to the pool.
        m_InGameFish[index].GetComponent<RectTransform>().anchoredPosition = new Vector2(600, 0);
        m_InGameFish[index].SetActive(false);
        m_InGameFish[index] = null;
        AddFish(index);
    }
}
