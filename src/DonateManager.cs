/*
 * Tracks the eleven Donate components under the town donate menu, plus a free-donation level whose
 * price grows 3% per level and a point total. Assign must run first, since it fills Donates, which
 * Init, Save, Load and the totals all index. Save and Load go through the inherited prefs calls,
 * and ResetDonate refunds and saves through DataMgr.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class DonateManager : ObscuredPrefsStorage
{
    public readonly int DonateCount = 11;

    public bool BuyFood;

    public ObscuredInt FreeLevel = 0;
    public ObscuredInt DonatePoint = 0;

    public bool NeedsSave = true;

    private Transform donateParent;

    public Donate[] Donates;

    public ObscuredDouble NextCost;

    public void CalculateFree()
    {
        // Price of the next free level: with FreeLevel 2 it is 5e11 × 1.03² ≈ 5.3045e11, with the
        // power computed in float.
        NextCost = 500000000000d * Mathf.Pow(1.03f, FreeLevel);
    }

    public override void Assign() 
    {
        donateParent = UIManager.Instance.transform.Find("sceneTown").Find("menuParent").Find("1_donate");
        Donates = new Donate[DonateCount];
        for (int index = 0; index < DonateCount; index++)
        {
            // Children 0–2 of the menu are skipped, so child index+3 holds Donate index.
            Donates[index] = donateParent.GetChild(index + 3).GetComponent<Donate>();
        }

    }

    public override void Save()
    {
        SaveBool("buyFood", BuyFood);
        for (int index = 0;index < DonateCount;index++)
        {
            SaveInt("donateLevel" + index, Donates[index].level);
        }
        SaveInt("donatePoint", DonatePoint);
        SaveInt("freeLevel", FreeLevel);
    }

    public void CheckPoint()
    {
        // Rebuilt from zero on each call, so repeated calls don't double-count.
        DonatePoint = 0;
        for (int index = 0;index < DonateCount;index++)
        {
            if (Donates[index].level > 0)
            {
                DonatePoint += DonateTexts.DonatePoint[index];
            }
        }
    }

    public override void Init() 
    {
        for (int index = 0; index < DonateCount; index++)
        {
            Donates[index].Init(index);
        }
    }

    public void ResetDonate()
    {
        for (int index = 0;index < DonateCount;index++)
        {
            Donates[index].Reset();
        }
        // The free donations are refunded too, as the refund popup counts them.
        DataMgr.Instance.AddCash(GetTotalFree());
        FreeLevel = 0;
        CalculateFree();
        NeedsSave = true;
        DataMgr.Instance.Save();
    }

    public double GetTotalFree()
    {
        double total = 0;
        for (int index = 0; index < FreeLevel; index++)
        {
            // Sums the price of every bought level: FreeLevel 2 gives 5e11 + 5.15e11 = 1.015e12.
            total += 500000000000d * Mathf.Pow(1.03f, index);
        }
        return total;
    }

    public double GetTotalDonate()
    {
        double total = 0;
        for (int index = 0; index < Donates.Length; index++)
        {
            total += Donates[index].totalCost;
        }
        return total + GetTotalFree();
    }

    public bool IsDonateEmpty
    {
        get { return GetTotalDonate() == 0; }
    }

    public override void Load()
    {
        BuyFood = LoadBool("buyFood", false);
        for (int index = 0;index < DonateCount;index++)
        {
            Donates[index].level = LoadInt("donateLevel" + index, 0);
            // Any stored level above zero is loaded as 1.
            if (Donates[index].level > 0) Donates[index].level = 1;
        }

        DonatePoint = LoadInt("donatePoint", 0);
        FreeLevel = LoadInt("freeLevel", 0);

        CalculateFree();
    }

}
