/*
 * Runs as a single instance that keeps pooled fish objects in lists keyed by name and tracks up to
 * ten fish in play in fixed slots. Awake creates an empty list for each fish name. AllStopFunc and
 * ResetFish put fish from those slots back into their lists, hide them and clear the slots.
 * ResetFish then passes the same index to AddFish.
 */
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
        // Only slot 0 is checked here, so the loop expects every slot to hold a fish.
        if(m_InGameFish[0] == null)
        {
            return;
        }
        for( int i = 0;i < m_InGameFish.Length; i++)
        {
            // The fish's object name must equal a key added in Awake, or the dictionary lookup
            // throws.
            m_FishesPool[m_InGameFish[i].name].Add(m_InGameFish[i]);
            m_InGameFish[i].GetComponent<Fish>().MoveStop();
            m_InGameFish[i].SetActive(false);
            m_InGameFish[i] = null;
        }
    }

    public void ResetFish(int index) {
        m_FishesPool[m_InGameFish[index].name].Add(m_InGameFish[index]);
        m_InGameFish[index].GetComponent<RectTransform>().anchoredPosition = new Vector2(600, 0);
        m_InGameFish[index].SetActive(false);
        m_InGameFish[index] = null;
        AddFish(index);
    }

    void Awake()
    {
        // A second copy destroys itself before it can replace the static instance or reset the
        // pool.
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;

        // Ten slots, so valid indexes for ResetFish run from 0 to 9.
        m_InGameFish = new GameObject[10];

        m_FishesPool = new Dictionary<string, List<GameObject>>();

        //初始化
        m_FishesPool.Add("RedFish", new List<GameObject>());
        m_FishesPool.Add("YellowFish", new List<GameObject>());
        m_FishesPool.Add("CommonMola", new List<GameObject>());
        m_FishesPool.Add("Crab", new List<GameObject>());
        m_FishesPool.Add("JellyFish", new List<GameObject>());
        m_FishesPool.Add("Hippocampus", new List<GameObject>());
        m_FishesPool.Add("Octopus", new List<GameObject>());
        m_FishesPool.Add("Bluemarlin", new List<GameObject>());
        m_FishesPool.Add("Shark", new List<GameObject>());
        m_FishesPool.Add("Whale", new List<GameObject>());

        FishesParent = new GameObject[10];
    }
}
