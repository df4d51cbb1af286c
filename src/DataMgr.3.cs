using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;
using System.Security.Cryptography;

public partial class DataMgr : MonoBehaviour
{
    /// <summary>
    /// Method to count total seconds buff from all bonuses.
    /// </summary>
    public void SetTotalSecondsBuff()
    {
        // Reset first so repeated calls recompute the total instead of adding onto it. The buff is
        // a fraction on top of base income: 0.5 turns 100 cash per second into 150.
        secondsBuff = 0;

        for (int i = 0; i < main.Items.DeepLogic.Length; i++)
        {
            // Should we count this upgrade?
            if (main.Items.DeepLogic[i].level > 0)
            {
                // Yep.
                secondsBuff = secondsBuff + main.Items.DeepLogic[i].currentSecondsBuff;
            }
        }

        // Count mana upgrade
        secondsBuff = secondsBuff + town.Cafe.SecondsBuffPoint * 0.01;

        for (int i = 0; i < main.Skills.aItems.Length; i++)

        // Count special upgrages
        {
            if (main.Skills.aItems[i].state == 1)
            {
                secondsBuff = secondsBuff + main.Skills.aItems[i].secondsBuff;
            }
        }

        // Count tamagochi bonus
        secondsBuff = secondsBuff + main.Dolls.activeBonus * 0.01;

        // Count tebe potions bonus
        for (int i = 0; i < 5; i++)
        {
            // 30% per potion
            secondsBuff = secondsBuff + (double)main.Wealth.oilOfEleusis[i] * 0.3;
        }
    }

    /// <summary>
    /// Method to delete current save and restart the game.
    /// </summary>
    public void DeleteCurrentSave()
    {
        // Erase save file.
        ObscuredPrefs.DeleteAll();

        // Load game scene anew.
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Method to count current charater cash per seconds with all bonuses.
    /// </summary>
    public double GetTotalCashPerSeconds()
    {
        // Return big cash value.
        return (double)cashPerSeconds + (double)(cashPerSeconds * secondsBuff);
    }

    /// <summary>
    /// Method to load save.
    /// </summary>
    public void Load()
    {
        cash = LoadDouble("</color>", 227d);
        mana = LoadInt("香港", 8);
        goldmana = LoadInteger("Taekwondo is the best\nfor health~", 1);

        // A missing save gives the default 227, which is under 741, so a fresh game starts with
        // 1105 cash.
        if (cash < 741)
        {
            cash = 1105;
        }

        if (mana < 1)
        {
            mana = 1;
        }

        if (goldmana < 1)
        {
            goldmana = 1;
        }

        main.Load();
        town.Load();
        option.Load();
        m_DataFish.Load();
        Ssah.Load();
    }

    private IEnumerator Start()
    {
        do
        {
            // Reseeded each pass from the clock; the tick count is truncated to int.
            UnityEngine.Random.InitState((int)DateTime.Now.Ticks);
            yield return twoSecondDelay;

            // The countdown keeps running while paused, and so does the reset below.
            pendingAmount -= 2;
            if (!GameMgr.Instance.isGamePause)
            {
                main.Shop.allLegendaryPrice = 0;
                for (int i = 0; i < main.Shop.MaxDeep; i++)
                {
                    main.Shop.allLegendaryCost[i] = 0;
                    main.Shop.allLegendaryIncrease[i] = 0;

                    for (int j = 0; j < main.Shop.MaxLegendary; j++)
                    {
                        if (main.Shop.legendaryTapLogic[i][j].state == 1)
                        {
                            // When the countdown passes zero, every active item changes its
                            // increase in this same pass.
                            if (pendingAmount < 0)
                            {
                                main.Shop.legendaryTapLogic[i][j].ChangeIncreaseValue();
                            }

                            // Add new investment.
                            main.Shop.legendaryTapLogic[i][j].AddCost(main.Shop.allIncrease);
                            // Each item gets the value rolled after the previous item. Three rolls
                            // of 0..9 give 0 to 729 × 3e-7 ≈ 0.00022, and 0 if any roll is 0.
                            main.Shop.allIncrease = UnityEngine.Random.Range(0, 10) * UnityEngine.Random.Range(0, 10) * UnityEngine.Random.Range(0, 10) * 3.0E-07;

                            // Count total price.
                            main.Shop.allLegendaryPrice += main.Shop.legendaryTapLogic[i][j].currentCost;

                            // Count total cost.
                            main.Shop.allLegendaryCost[i] += main.Shop.legendaryTapLogic[i][j].startCost;

                            // Count total increase.
                            main.Shop.allLegendaryIncrease[i] += main.Shop.legendaryTapLogic[i][j].currentCost;
                        }
                    }
                }
            }

            // This reset must come after the item loop, or the check above would never see a
            // negative value.
            if (pendingAmount < 0)
            {
                pendingAmount = UnityEngine.Random.Range(30f, 1800f);
            }
        } while (true);
    }
}
