#pragma warning disable 612, 618
#if !UNITY_3_5
#pragma warning disable 168, 219, 162
#endif
#pragma warning disable 162
using UnityEngine;
using System.Collections.Generic;

public class FishPoolOfAquarium : MonoBehaviour {
    [SerializeField]
    private GameObject[] FishesPrefab;
    [SerializeField]
    private Dictionary<int, List<GameObject>> m_FishesPool;
    private int[] _eachFishPerAquarium;
    private bool _isGenerated;
    private FishInventory _fishesAquariumInfo;
    private readonly string[] _fishNames = new string[] { "A_RedFish", "A_YellowFish", "A_CommonMola", "A_Crab", "A_JellyFish", "A_Hippocampus", "A_Octopus", "A_Bluemarlin", "A_Shark", "A_Whale" };

    private void LoadAndLimitFish() {
        _eachFishPerAquarium[0] = _fishesAquariumInfo.RedFishCount;
        _eachFishPerAquarium[1] = _fishesAquariumInfo.YellowFishCount;
        _eachFishPerAquarium[2] = _fishesAquariumInfo.CommonMolaCount;
        _eachFishPerAquarium[3] = _fishesAquariumInfo.CrabCount;
        _eachFishPerAquarium[4] = _fishesAquariumInfo.JellyFishCount;
        _eachFishPerAquarium[5] = _fishesAquariumInfo.HippocampusCount;
        _eachFishPerAquarium[6] = _fishesAquariumInfo.OctopusCount;
        _eachFishPerAquarium[7] = _fishesAquariumInfo.BluemarlinCount;
        _eachFishPerAquarium[8] = _fishesAquariumInfo.SharkCount;
        _eachFishPerAquarium[9] = _fishesAquariumInfo.WhaleCount;
        if (_eachFishPerAquarium[0] > 10) {
            _eachFishPerAquarium[0] = 10;
        }
        if (_eachFishPerAquarium[1] > 10) {
            _eachFishPerAquarium[1] = 10;
        }
        if (_eachFishPerAquarium[2] > 5) {
            _eachFishPerAquarium[2] = 5;
        }
        if (_eachFishPerAquarium[3] > 5) {
            _eachFishPerAquarium[3] = 5;
        }
        if (_eachFishPerAquarium[4] > 5) {
            _eachFishPerAquarium[4] = 5;
        }
        if (_eachFishPerAquarium[5] > 5) {
            _eachFishPerAquarium[5] = 5;
        }
        if (_eachFishPerAquarium[6] > 4) {
            _eachFishPerAquarium[6] = 4;
        }
        if (_eachFishPerAquarium[7] > 3) {
            _eachFishPerAquarium[7] = 3;
        }
        if (_eachFishPerAquarium[8] > 2) {
            _eachFishPerAquarium[8] = 2;
        }
        if (_eachFishPerAquarium[9] > 1) {
            _eachFishPerAquarium[9] = 1;
        }
    }
    public void FishGenerate() {
        GameObject tFish;
        for (int nType = 0; nType < _eachFishPerAquarium.Length; nType++) {
            for (int nFish = 0; nFish < _eachFishPerAquarium[nType]; nFish++) {
                tFish = (GameObject) Instantiate(FishesPrefab[nType]);
                m_FishesPool[nType].Add(tFish);
                tFish.transform.SetParent(transform);
            }
        }
    }
    public void ReGenerate() {
        GameObject tFish;
        for (int nType = 0; nType < _eachFishPerAquarium.Length; nType++) {
            for (int nFish = 0; nFish < _eachFishPerAquarium[nType]; nFish++) {
                if (m_FishesPool[nType].Count > nFish) {
                    m_FishesPool[nType][nFish].SetActive(true);
                } else {
                    tFish = (GameObject) Instantiate(FishesPrefab[nType]);
                    m_FishesPool[nType].Add(tFish);
                    tFish.transform.SetParent(transform);
                }
            }
        }
    }
    private void AllActiveOff() {
        for (int _eachType = 0; _eachType < _eachFishPerAquarium.Length; _eachType++) {
            for (int _eachFish = 0; _eachFish < _eachFishPerAquarium[_eachType]; _eachFish++) {
                m_FishesPool[_eachType][_eachFish].SetActive(false);
            }
        }
    }
    private void OnDisable() {
        AllActiveOff();
    }
    private void OnEnable() {
        LoadAndLimitFish();
        if (!_isGenerated) {
            FishGenerate();
            _isGenerated = true;
        } else {
            ReGenerate();
        }
    }
    private void Awake() {
        m_FishesPool = new Dictionary<int, List<GameObject>>();
        _eachFishPerAquarium = new int[10];
        m_FishesPool.Add(0, new List<GameObject>());
        m_FishesPool.Add(1, new List<GameObject>());
        m_FishesPool.Add(2, new List<GameObject>());
        m_FishesPool.Add(3, new List<GameObject>());
        m_FishesPool.Add(4, new List<GameObject>());
        m_FishesPool.Add(5, new List<GameObject>());
        m_FishesPool.Add(6, new List<GameObject>());
        m_FishesPool.Add(7, new List<GameObject>());
        m_FishesPool.Add(8, new List<GameObject>());
        m_FishesPool.Add(9, new List<GameObject>());
        _fishesAquariumInfo = DataMgr.Instance.m_DataFish;
        LoadAndLimitFish();
        _isGenerated = false;
    }
}
