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
        // Reset first so that calling this again recomputes the total instead of adding onto the
        // previous result.
        secondsBuff = 0;

        for (int i = 0; i < main.Items.Albas.Length; i++)
        {
            // Should we count this upgrade?
            if (main.Items.Albas[i].level > 0)
            {
                // Yep.
                secondsBuff = secondsBuff + main.Items.Albas[i].currentSecondsBuff;
            }
        }

        // Count mana upgrade
        secondsBuff = secondsBuff + town.Cafe.SecondsBuffPoint * 0.01;

        // Only companies whose state is 1 contribute their secondsBuff.
        for (int i = 0; i < main.Skills.companies.Length; i++)

        // Count special upgrages
        {
            if (main.Skills.companies[i].state == 1)
            {
                secondsBuff = secondsBuff + main.Skills.companies[i].secondsBuff;
            }
        }

        // Count tamagochi bonus
        secondsBuff = secondsBuff + main.Dolls.TargetRate * 0.01;

        // Count tebe potions bonus
        for (int i = 0; i < 5; i++)
        {
            // 30% per potion
            secondsBuff = secondsBuff + (double)main.Wealth.Values[i] * 0.3;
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
    /// Runs forever as a coroutine, recomputing the shop's wealth grid totals once per wait and
    /// periodically changing each active cell's increase value.
    /// </summary>
    private IEnumerator WealthCostLoop()
    {
        do
        {
            // Reseeds Unity's random generator from the clock's ticks, truncated to int, before
            // every pass.
            UnityEngine.Random.InitState((int)DateTime.Now.Ticks);
            yield return twoSecondDelay;

            // Counts down even while the game is paused, so the next increase-value change still
            // comes due.
            pendingAmount -= 2;
            if (!GameMgr.Instance.isGamePause)
            {
                // Totals are cleared each pass, so they reflect only the cells that are active
                // now; while paused they keep their last values.
                main.Shop.accumulatedCost = 0;
                for (int i = 0; i < main.Shop.rowCount; i++)
                {
                    main.Shop.lastTotals[i] = 0;
                    main.Shop.pendingTotals[i] = 0;

                    for (int j = 0; j < main.Shop.columnCount; j++)
                    {
                        if (main.Shop.wealthGrid[i][j].state == 1)
                        {
                            // When the countdown has gone below zero, every active cell changes
                            // its increase value in this same pass, before its cost is added.
                            if (pendingAmount < 0)
                            {
                                main.Shop.wealthGrid[i][j].ChangeIncreaseValue();
                            }

                            // Add new investment.
                            main.Shop.wealthGrid[i][j].AddCost(main.Shop.costTolerance);
                            // Drawn after AddCost, so each active cell uses the value drawn after
                            // the previous one. Three draws of 0–9 give 0 to 729 times 3.0E-07, at
                            // most 0.0002187, and zero if any draw is 0.
                            main.Shop.costTolerance = UnityEngine.Random.Range(0, 10) * UnityEngine.Random.Range(0, 10) * UnityEngine.Random.Range(0, 10) * 3.0E-07;

                            // Count total price.
                            main.Shop.accumulatedCost += main.Shop.wealthGrid[i][j].currentCost;

                            // Count total cost.
                            main.Shop.lastTotals[i] += main.Shop.wealthGrid[i][j].startCost;

                            // Count total increase.
                            main.Shop.pendingTotals[i] += main.Shop.wealthGrid[i][j].currentCost;
                        }
                    }
                }
            }

            if (pendingAmount < 0)
            {
                // Restarts the countdown at a random value from 30 to 1800, reduced by 2 each
                // pass.
                pendingAmount = UnityEngine.Random.Range(30f, 1800f);
            }
        } while (true);
    }
}
