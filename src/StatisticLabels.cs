/*
 * Holds statistic labels and achievement goal tables: a nine-column label grid, goal-reached and
 * payment-done texts, and five-step goal arrays per category. Each goal array rises from its
 * easiest step to its hardest.
 */
using UnityEngine;

public class StatisticLabels
{
    /// <summary>
    /// Each Korean entry ends with a trailing space, while the other rows mix their spacing.
    /// Anything appended directly after a label therefore lands differently per language.
    /// </summary>
    public static readonly string[,] StatLabels = new string[,] {
        {"사장거지 ", "보유 골드 ", "알바 레벨 합 ", "클릭 당 골드 ", "초당 골드 ", "자산보유 ", "한푼마을 시간 ", "한푼마을 아이템 ", "기부 금액 "} ,
        {"社長ベガー", "保有ゴールド", "バイトのレベル合計", "クリック収入ゴールド", "秒収入ゴールド", "資産保有の", "いちもんタウンの時間", "いちもんタウンのアイテム", "?" },
        {"老板乞丐", "持有黄金", " 兼职等级合 ", "点击算黄金 ", "秒算黄金 ", " 家产持有", " 一份村的时间", "一分村 物品", "捐款额"},
        {"Boss beggar", "Hold gold ", "Total part-timer Lv ", "Gold per click", "Gold per sec", "Asset holdings", "Village time ", "Village item ", "Donation amount"}
    };

    public static readonly string[] GoalAchievedTexts = new string[] { "목표 달성", "目標達成", "目标达成", "Achieve the goal" };

    public static readonly string[] PaymentCompletedTexts = new string[] { "지급 완료", "支給完了", "支付完毕", "Payment completed" };

    /// <summary>
    /// Every goal array below holds five ascending values. The int arrays cover counts and levels,
    /// and the double arrays cover amounts up to 1e+20, far beyond int range.
    /// </summary>
    public static readonly int[] AchievementGoals = new int[] { 300, 400, 500, 600, 1000 };
    public static readonly double[] AssetGoals = new double[] { 1e+9, 1e+11, 1e+14, 1e+16, 1e+20 };
    public static readonly int[] PartTimerGoals = new int[] { 100, 300, 400, 450, 1000 };
    public static readonly double[] GoldGoals = new double[] { 1e+5, 1e+7, 1e+9, 1e+11, 1e+13 };
    public static readonly double[] DonationGoals = new double[] { 1e+8, 1e+10, 1e+12, 1e+16, 1e+20 };

    /// <summary>
    /// There are five categories per row, in Korean, Japanese, Chinese, English order. The goal
    /// arrays below are named for the first four columns, in the same order.
    /// </summary>
    public static readonly string[,] CollectionCategoryLabels = new string[,] {
        {"모든 수집품", "모든 부동산", "모든 건축물", "모든 기업", "모든 국가"},
        {"すべてのコレクション", "すべての不動産", "すべての建築物", "すべての企業", "" },
        {"全部收集品", "全部房地产", "全部建筑物", "全部企业", "全部国家"},
        {"All collections", "All real estate", "All building", "All company", "All country"}
    };

    public static readonly int[] CollectionGoals = new int[] { 10, 30, 100, 500, 1000 };
    public static readonly int[] RealEstateGoals = new int[] { 10, 100, 500, 1000, 3000 };
    public static readonly double[] BuildingGoals = new double[] { 1e+8, 1e+9, 1e+10, 1e+11, 1e+12 };
    public static readonly int[] CompanyGoals = new int[] { 2, 4, 6, 8, 10 };



}
