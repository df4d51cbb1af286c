/*
 * Holds menu button captions, with one string array per menu and four entries in Korean, Japanese,
 * Chinese and English order.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuLabels
{
    /// <summary>
    /// Several captions embed \n for two-line buttons. Some English entries are wrapped in
    /// &lt;size=25&gt; so longer words get a smaller size.
    /// </summary>
    public static readonly string[] BossBeggarLabels = new string[] { "사장\n거지", "社長\nベガー", "老板\n乞丐", "<size=25>Boss\nbeggar</size>" };

    public static readonly string[] PartTimerLabels = new string[] { "알바", "バイト", "兼职", "Part\ntimer" };
    public static readonly string[] AssetLabels = new string[] { "자산", "資産", "家产", "Assets" };
    public static readonly string[] PotionShopLabels = new string[] { "마나 상점", "ポーション\nショップ", "药水商店", "Shop" };
    public static readonly string[] CompanyLabels = new string[] { "기업", "企業", "企业", "Company" };
    public static readonly string[] CountryLabels = new string[] { "국가", "国家", "国家", "Country" };
    public static readonly string[] OnePennyVillageLabels = new string[] { "한푼 마을", "いちもんタウン", "一分村", "One penny\nvillage" };
    /// <summary>
    /// Matches UpgradeMenuLabels.CanPowerTitles except for the casing of the English entry, so the
    /// two arrays have to be edited separately.
    /// </summary>
    public static readonly string[] CanUpgradeLabels = new string[] { "깡통\n강화", "カン\n強化", "强化\n罐头", "Can\nPower" };
    public static readonly string[] ClawMachineLabels = new string[] { "인형\n뽑기", "ガチャ\nガチャ", "抓娃\n娃机", "<size=25>Claw\nmachine</size>" };
    public static readonly string[] DanceSkinLabels = new string[] { "댄스\n스킨", "ダンス\nスキン", "跳舞\n时装", "Dance\nskin" };
}
