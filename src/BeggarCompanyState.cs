/*
 * Keeps a point pool, per-slot item counts and per-location wall flags as values persisted through
 * LoadInt/SaveInt under string keys with an index suffix. Assign must run first: it sizes Items
 * from the InventoryItem enum, binds each slot to a BeggarItem under a fixed UI path, and
 * allocates WallFlags from the location count. Load restores the four point values and the wall
 * flags but not item counts; CheckBug reads those counts from storage, caps them, and resets the
 * points if their sum differs from 10 plus the buff total. Save writes everything back.
 */
using System;
using UnityEngine;

public class BeggarCompanyState : ObscuredPrefsStorage
{
    /// <summary>
    /// Unspent points; Load defaults it to 10 when nothing is stored, the same base that CheckBug
    /// adds to the buff total.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt ExtraPoint;

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt TabBuffPoint;

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt SecondsBuffPoint;

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt RewardBuffPoint;

    public Transform ItemParent;

    public BeggarItem[] Items;

    public int ItemCount;

    public int[] WallFlags;

    public int WallCount;

    /// <summary>
    /// Reloads item counts from storage, caps each at 300 and rebuilds the expected point total.
    /// The four points together must equal 10 plus that total. Any mismatch either way clears the
    /// spent points and puts everything into ExtraPoint. Example: counts 3 and 2 with donate points 0
    /// give 6+3=9, so ExtraPoint becomes 19.
    /// </summary>
    public void CheckBug()
    {
        int total = 0;
        for (int index = 0; index < this.ItemCount; index++)
        {
            this.Items[index].count =
                (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)this.LoadInt(("beggarItemCount" + index), 0);
            if ((int)this.Items[index].count > 300)
            {
                this.Items[index].count = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)300;
            }

            // Per-item contribution grows quadratically through GetBuffPoint, so the 300 cap
            // limits one item to 45150 points.
            total += this.GetBuffPoint((int)this.Items[index].count);
        }

        total += (int)DataMgr.Instance.town.Shop.DonatePoint;
        if (((int)this.ExtraPoint + (int)this.TabBuffPoint + (int)this.SecondsBuffPoint + (int)this.RewardBuffPoint - 10) >
            total)
        {
            this.TabBuffPoint = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)0;
            this.SecondsBuffPoint = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)0;
            this.RewardBuffPoint = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)0;
            this.ExtraPoint = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)(10 + total);
        }
        else if (((int)this.ExtraPoint + (int)this.TabBuffPoint + (int)this.SecondsBuffPoint + (int)this.RewardBuffPoint - 10) <
                 total)
        {
            this.TabBuffPoint = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)0;
            this.SecondsBuffPoint = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)0;
            this.RewardBuffPoint = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)0;
            this.ExtraPoint = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)(10 + total);
        }

        // Written on every path, including when the sum already matched and nothing changed.
        this.SaveInt("extraPoint", (int)this.ExtraPoint);
        this.SaveInt("tabBuffPoint", (int)this.TabBuffPoint);
        this.SaveInt("secondsBuffPoint", (int)this.SecondsBuffPoint);
        this.SaveInt("rewardBuffPoint", (int)this.RewardBuffPoint);
    }

    public override void Save()
    {
        this.SaveInt("extraPoint", (int)this.ExtraPoint);
        this.SaveInt("tabBuffPoint", (int)this.TabBuffPoint);
        this.SaveInt("secondsBuffPoint", (int)this.SecondsBuffPoint);
        this.SaveInt("rewardBuffPoint", (int)this.RewardBuffPoint);
        // Item and wall keys use the array index as a suffix, so reordering the InventoryItem enum
        // or the UI children changes which stored count a slot reads.
        for (int index = 0; index < this.ItemCount; index++)
        {
            this.SaveInt("beggarItemCount" + index, (int)this.Items[index].count);
        }

        for (int total = 0; total < this.WallCount; total++)
        {
            this.SaveInt("isWallArr" + total, (int)this.WallFlags[total]);
        }
    }

    public int GetTotalItemCount()
    {
        int total = 0;
        // Iterates Items.Length, which equals ItemCount once Assign has run.
        for (int index = 0; index < this.Items.Length; index++)
        {
            total += (int)this.Items[index].count;
        }

        return total;
    }

    public override void Init()
    {
    }

    public BeggarCompanyState()
    {
    }

    public int GetTotalBuffPoint()
    {
        int total = 0;
        for (int index = 0; index < this.Items.Length; index++)
        {
            total += this.GetBuffPoint((int)this.Items[index].count);
        }

        // Uses the same formula as the total in CheckBug, without reloading or capping counts.
        return total + (int)DataMgr.Instance.town.Shop.DonatePoint;
    }

    /// <summary>
    /// Returns the triangular number 1+2+...+itemCount; for example, 4 gives 10, and zero or a
    /// negative count gives 0.
    /// </summary>
    public int GetBuffPoint(int itemCount)
    {
        int total = 0;
        for (int index = 1; index <= itemCount; index++)
        {
            total += index;
        }

        return total;
    }

    public override void Assign()
    {
        this.ItemCount = Enum.GetNames(typeof(InventoryItem)).Length;
        // Child 0 of beggarItemParent is skipped and slot i is child i+1, so the hierarchy needs
        // at least ItemCount+1 children in enum order.
        this.ItemParent = UIManager.Instance.transform.Find("sceneTown").Find("menuParent").GetChild(0).Find("scroll_house")
            .Find("beggarItemParent");
        this.Items = new BeggarItem[this.ItemCount];
        for (int index = 0; index < this.ItemCount; index++)
        {
            this.Items[index] = this.ItemParent.GetChild(index + 1).GetComponent<BeggarItem>();
        }

        this.WallCount = SceneLocationData.LocationCount;
        // A new int array is all zeros, matching the default Load uses for absent wall keys.
        this.WallFlags = new int[this.WallCount];
    }

    public override void Load()
    {
        this.ExtraPoint = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)this.LoadInt("extraPoint", 10);
        this.TabBuffPoint = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)this.LoadInt("tabBuffPoint", 0);
        this.SecondsBuffPoint = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)this.LoadInt("secondsBuffPoint", 0);
        this.RewardBuffPoint = (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)this.LoadInt("rewardBuffPoint", 0);
        // Depends on WallCount and WallFlags set by Assign; item counts are not read here.
        for (int index = 0; index < this.WallCount; index++)
        {
            this.WallFlags[index] =
                this.LoadInt(("isWallArr" + index), 0);
        }
    }
}
