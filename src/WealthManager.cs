/*
 * Builds a 3-by-20 grid of Wealth components found under the scene's wealth menu, saves and
 * restores each cell's state and current cost, and sums costs over cells whose state is 1. Assign
 * must run first, because Save, Load and every sum read the grid it builds. Load restores each row
 * and then adds that row's current-cost sum onto accumulatedCost.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

//
// 재산 게임 오브젝트를 여러 개 가지고 있고
//
public class WealthManager : ObscuredPrefsStorage
{

    private Transform trWealthes;

    //
    //[society][wealth_id]
    //
    public Wealth[][] wealthGrid;

    /// <summary>
    /// Grows by each row's current-cost sum during Load.
    /// </summary>
    public double accumulatedCost;

    public ObscuredDouble costTolerance = 0.0001;

    public readonly int rowCount = 3;
    public readonly int columnCount = 20;

    public double[] lastTotals = new double[3];
    public double[] pendingTotals = new double[3];

    public override void Assign()
    {
        trWealthes = UIManager.Instance.transform.Find("sceneMain").Find("menuParent").Find("wealth");
        wealthGrid = new Wealth[rowCount][];

        for (int i = 0; i < rowCount; i++)
        {
            wealthGrid[i] = new Wealth[columnCount];
            for (int j = 0; j < columnCount; j++)
            {
                // Row i is the i-th child of the wealth node, and column j skips that child's
                // first two children, so column 0 is child index 2; a child without a Wealth
                // component leaves a null cell.
                wealthGrid[i][j] = trWealthes.GetChild(i).GetChild(j + 2).GetComponent<Wealth>();
            }
        }
    }
    public override void Init()
    {

    }
    public override void Save()
    {
        for (int i = 0; i < rowCount; i++)
        {
            for (int j = 0; j < columnCount; j++)
            {
                // Keys join row and column with an underscore, so row 1, column 12 gives
                // "wealthState1_12"; Load must build its keys the same way.
                SaveInt("wealthState" + i + "_" + j, wealthGrid[i][j].state);
                SaveDouble("wealthCurrentCost" + i + "_" + j, wealthGrid[i][j].currentCost);
            }
        }
    }
    public override void Load()
    {
        for (int i = 0; i < rowCount; i++)
        {
            for (int j = 0; j < columnCount; j++)
            {
                // A missing key yields 0 for both values.
                wealthGrid[i][j].state = LoadInt("wealthState" + i + "_" + j, 0);
                wealthGrid[i][j].currentCost = LoadDouble("wealthCurrentCost" + i + "_" + j, 0);
            }
            // The row's sum is added to whatever accumulatedCost already holds.
            accumulatedCost += GetTotalCurrentCost(i);
        }
    }

    /// <summary>
    /// 구매한 기업(j) 모든 재산의 현재비용(가치)을 반환
    /// </summary>
    /// <param name="j"></param>
    /// <returns></returns>
    public double GetTotalCurrentCost(int j)
    {
        double ret = 0;
        for (int i = 0; i < wealthGrid[j].Length; i++)
        {
            // Only cells with state 1 count: costs 5 and 7 with states 1 and 0 give 5.
            if (wealthGrid[j][i].state == 1)
                ret += wealthGrid[j][i].currentCost;
        }
        return ret;
    }

    /// <summary>
    /// 구매한 모든 재산의 최초가격 반환
    /// </summary>
    /// <returns></returns>
    public double GetTotalStartCost()
    {
        double ret = 0;
        // Covers every row, unlike the overload that takes a row index.
        for (int i = 0; i < wealthGrid.Length; i++)
        {
            for (int j = 0; j < wealthGrid[i].Length; j++)
            {
                if (wealthGrid[i][j].state == 1)
                    ret += wealthGrid[i][j].startCost;
            }
        }
        return ret;
    }
    /// <summary>
    /// 구매한 기업(j) 모든 재산의 최초가격 반환
    /// </summary>
    /// <param name="j"></param>
    /// <returns></returns>
    public double GetTotalStartCost(int j)
    {
        double ret = 0;
        for (int i = 0; i < wealthGrid[j].Length; i++)
        {
            if (wealthGrid[j][i].state == 1)
                ret += wealthGrid[j][i].startCost;
        }
        return ret;
    }
}
