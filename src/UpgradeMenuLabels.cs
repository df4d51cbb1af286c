/*
 * Holds upgrade menu titles, with one four-language array per menu in Korean, Japanese, Chinese
 * and English order.
 */
using UnityEngine;

public class UpgradeMenuLabels
{
    public static readonly string[] BossBeggarTitles = new string[] { "사장거지", "社長ベガー", "老板乞丐", "Boss beggar" };
    public static readonly string[] PartTimerHireLabels = new string[] { "알바 고용", "バイト雇用", "雇佣兼职", "Part-timer" };
    public static readonly string[] AssetTitles = new string[] { "자산", "資産", "家产", "Assets" };
    /// <summary>
    /// Unlike MenuLabels.PotionShopLabels, the Japanese title here has no \n, so it stays on one
    /// line.
    /// </summary>
    public static readonly string[] PotionShopTitles = new string[] { "마나 상점", "ポーションショップ", "药水商店", "Shop" };
    public static readonly string[] CompanyTitles = new string[] { "기업", "企業", "企业", "Company" };
    public static readonly string[] CountryTitles = new string[] { "국가", "国家", "国家", "Country" };
    /// <summary>
    /// The English title has no \n, unlike the one in MenuLabels.OnePennyVillageLabels.
    /// </summary>
    public static readonly string[] OnePennyVillageTitles = new string[] { "한푼 마을", "いちもんタウン", "一分村", "One penny village" };
    public static readonly string[] CanPowerTitles = new string[] { "깡통\n강화", "カン\n強化", "强化\n罐头", "Can\npower" };
    /// <summary>
    /// Same strings as MenuLabels.ClawMachineLabels, except that the English entry here has no size
    /// tag.
    /// </summary>
    public static readonly string[] ClawMachineTitles = new string[] { "인형\n뽑기", "ガチャ\nガチャ", "抓娃\n娃机", "Claw\nmachine" };
    public static readonly string[] DanceSkinTitles = new string[] { "댄스\n스킨", "ダンス\nスキン", "跳舞\n时装", "Dance\nskin" };
}
