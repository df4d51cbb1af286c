/*
 * Returns fish from the in-game slot array to per-name pool lists, moving each to fixed
 * coordinates, setting its active state and clearing its slot. The single-slot methods pass the
 * freed index on to a follow-up method, while StopMoving and StartMoving empty every slot and call
 * GoingDown or GoingUp on each fish.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class FishPool : MonoBehaviour
{
    public static FishPool Instance()
    {
        return instance;
    }

    //新增編號到物件池
    public void AddIntoPool(int fishIndex)
    {
        //把陣列中被發射到場上的魚丟回物件池中
        //同時把它的位置歸原到一開始的位置
        m_FishesPool[m_InGameFish[fishIndex].name].Add(m_InGameFish[fishIndex]);
        // Each method uses its own fixed anchored position: here (39, 1402), then (1067, 1925) and
        // (1523, 1914) below.
        m_InGameFish[fishIndex].GetComponent<RectTransform>().anchoredPosition = new Vector2(39.0f, 1402.0f);
        m_InGameFish[fishIndex].SetActive(false);
        m_InGameFish[fishIndex] = null;
        // The slot is already null when RandomFishes runs with this index.
        RandomFishes(fishIndex);
    }

    //第二關編號到物件池
    public void Secend(int fishIndex)
    {
        //把陣列中被發射到場上的魚丟回物件池中
        //同時把它的位置歸原到一開始的位置
        m_FishesPool[m_InGameFish[fishIndex].name].Add(m_InGameFish[fishIndex]);
        m_InGameFish[fishIndex].GetComponent<RectTransform>().anchoredPosition = new Vector2(1067.0f, 1925.0f);
        m_InGameFish[fishIndex].SetActive(true);
        m_InGameFish[fishIndex] = null;
        RandomFishes1(fishIndex);
    }

    //轉抽
    public void AddIntoPool1(int fishIndex)
    {
        //把陣列中被發射到場上的魚丟回物件池中
        //同時把它的位置歸原到一開始的位置
        m_FishesPool[m_InGameFish[fishIndex].name].Add(m_InGameFish[fishIndex]);
        m_InGameFish[fishIndex].GetComponent<RectTransform>().anchoredPosition = new Vector2(1523.0f, 1914.0f);
        m_InGameFish[fishIndex].SetActive(false);
        m_InGameFish[fishIndex] = null;
        TurnTheFish(fishIndex);
    }

    //針對InGame
    public void StopMoving()
    {
        if (m_InGameFish[0] == null)
            return;
        // Only slot 0 is checked, so every other slot must hold a fish, or reading its name
        // throws.
        for (int i = 0; i < m_InGameFish.Length; ++i)
        {
            m_FishesPool[m_InGameFish[i].name].Add(m_InGameFish[i]);
            m_InGameFish[i].GetComponent<Fish>().GoingDown();
            m_InGameFish[i].SetActive(true);
            m_InGameFish[i] = null;
        }
    }
    //開始移動
    public void StartMoving()
    {
        // Here slot 1 is the guard, with the same all-filled expectation for the loop.
        if (m_InGameFish[1] == null)
            return;
        for (int i = 0; i < m_InGameFish.Length; ++i)
        {
            m_FishesPool[m_InGameFish[i].name].Add(m_InGameFish[i]);
            m_InGameFish[i].GetComponent<Fish>().GoingUp();
            m_InGameFish[i].SetActive(false);
            m_InGameFish[i] = null;
        }
    }
}
