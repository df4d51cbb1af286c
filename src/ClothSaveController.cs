/*
 * Stores each mall cloth item's state and the selected cloth index in prefs storage. Assign
 * creates Cloths, so it must run before Init, Save or Load; Init records the ids of items whose
 * state is 1.
 */
using System.Collections.Generic;
using UnityEngine;

public class ClothSaveController : ObscuredPrefsStorage
{
    public ClothItem[] Cloths;
    public List<int> UnlockedClothIds;

    public int ClothCount = 10;

    public override void Assign() {
        ClothParent = UIManager.Instance.transform.Find("sceneTown").Find("menuParent").Find("15_mall").Find("scroll_mall").Find("clothParent").GetComponent<Transform>();
        UnlockedClothIds = new List<int>();
        Cloths = new ClothItem[ClothCount];
        for (int i = 0; i < ClothCount; i++)
        {
            // Children must be named cloth0 through cloth(ClothCount-1); a missing one makes Find
            // return null and GetComponent throw.
            Cloths[i] = ClothParent.transform.Find("cloth" + i).GetComponent<ClothItem>();
        }
    }

    public override void Init() {
        // The bound is read through DataMgr.Instance.town.MiniGame, which is this same store, so
        // it is this ClothCount.
        for (int i = 0; i < DataMgr.Instance.town.MiniGame.ClothCount; i++)
        {
            Cloths[i].Init(i);
            // UnlockedClothIds is only cleared in Assign, so a second Init adds duplicate ids.
            if (Cloths[i].state == 1)
                UnlockedClothIds.Add(Cloths[i].id);
        }
    }

    public override void Save()
    {
        for (int i = 0; i < ClothCount; i++)
            SaveInt("clothState" + i, Cloths[i].state);
        SaveInt("selectCloth", SelectedClothIndex);
    }

    public override void Load()
    {
        for (int i = 0; i < ClothCount; i++)
            Cloths[i].state = LoadInt("clothState" + i, 0);
        // With no saved key the index is -1, which matches no array position.
        SelectedClothIndex = LoadInt("selectCloth", -1);
    }

    public int SelectedClothIndex;

    public Transform ClothParent;
}
