/*
 * Stores static tables for ten clothing items: names and descriptions as language-by-item grids,
 * plus parallel price, threshold and bonus arrays, and per-language label fragments. Column k of
 * each grid and index k of each numeric array all describe the same item. An item therefore has to
 * be added, removed or reordered in every table together.
 */
using UnityEngine;

public class ClothingItems
{
    public ClothingItems() { }

    /// <summary>
    /// Rows run Korean, Japanese, Chinese, English. Each row holds ten names in the same item order
    /// as ClothingDescriptions.
    /// </summary>
    public static string[,] ClothingNames = new string[,] {
        {"메리야스", "체육복", "청바지 세트", "김삿갓", "원시인", "양복", "마법사", "가죽 세트", "전사", "한복"} ,
        {"メリヤス", "ジャージ", "ジーパンセット", "金サッカッ", "遠視の人", "洋服", "魔法使い", "皮セット", "戦士", "ハンボク"},
        {"玛利亚斯", "体育服", "牛仔裤套装", "金笠", "原始人", "西服", "魔法使", "皮套装", "战士", "韩服"},
        {"Meriyas", "Gym suit", "Jeans set", "Kim Satgat", "Primitive man", "Suit", "Wizard", "Leather set", "Warrior", "Hanbok"}
    };


    public static string[,] ClothingDescriptions = new string[,] {
        {
            "찢어지지 않는 특수 강화 섬유로 만든 메리야스",
            "불에 타지 않는 특수 강화 섬유로 만든 체육복",
            "물에 뜨는 특수 합성 섬유로 만든 청바지 세트",
            "삿갓을 던지면 부메랑이 되어 돌아오는 김삿갓",
            "찢어지지 않는 특수 강화 섬유로 만든 원시인",
            "찢어지지 않는 특수 강화 섬유로 만든 양복",
            "찢어지지 않는 특수 강화 섬유로 만든 마법사",
            "찢어지지 않는 특수 강화 섬유로 만든 가죽 세트",
            "찢어지지 않는 특수 강화 섬유로 만든 전사",
            "찢어지지 않는 특수 강화 섬유로 만든 한복"
        },
        {
            "破れない特殊な強化繊維で作ったメリヤス",
            "燃えらない特殊な強化繊維で作ったジャージ",
            "水に浮かぶ特殊な強化繊維で作ったジーパンセット",
            "投げたらブーメランのように戻ってくる金サッカッ",
            "破れない特殊な強化繊維で作った遠視の人",
            "破れない特殊な強化繊維で作った洋服",
            "破れない特殊な強化繊維で作った魔法使い",
            "破れない特殊な強化繊維で作った皮セット",
            "破れない特殊な強化繊維で作った戦士",
            "破れない特殊な強化繊維で作ったハンボク"
        },
        {
            "用不会撕裂的特殊强化纤维制成的玛利亚斯",
            "不被火烧的特殊钢化纤维制成的体育服",
            "用浮在水面上的特殊合成纤维制成的牛仔裤套装",
            "冷掉斗笠的话会变成飞镖回来的时候是金斗笠",
            "不会撕裂的特殊钢化纤维制做的原始人",
            "不会撕裂的特殊钢化纤维制做的西服",
            "不会撕裂的特殊钢化纤维制做的魔法师",
            "不会撕裂的特殊钢化纤维制做的皮 套装",
            "不会撕裂的特殊钢化纤维制做的战士",
            "不会撕裂的特殊钢化纤维制做的韩服"
        },
        {
            "Meriyas made of special reinforcing fibers that don't tear",
            "Gym suit made from special reinforcing fibers that don't burn",
            "Jeans set made of special synthetic fibers floating in water",
            "When you throw a satgat, Kim satgat, who becomes a boomerang and comes back.",
            "Primitive man made of special reinforcing fibers that don't tear",
            "Suits made of special reinforcing fibers that don't tear",
            "Wizard made of special reinforcing fibers that don't tear",
            "Leather set made of special reinforcing fibers that don't tear",
            "Warrior made of special reinforcing fibers that don't tear",
            "Hanbok made of special reinforcing fibers that don't tear"
        }
    };


    /// <summary>
    /// Each entry closes a size tag without opening one. It only forms balanced Unity rich text
    /// when it follows text that opens &lt;size=…&gt;.
    /// </summary>
    public static readonly string[] PurchasedTags = new string[] { " 구입완료</size>", " 購入完了</size>" , " 购买完毕</size>", "purchased complete</size>" };

    /// <summary>
    /// Each entry opens &lt;size=28&gt; and ends with the level label itself, leaving the size tag
    /// open.
    /// </summary>
    public static readonly string[] LockedConditionLabels = new string[] {
        "<size=28>???\n활성화 조건 : 사장거지 레벨",
        "<size=28>???\n活性化条件 : 社長ベガーレベル",
        "<size=28>???\n活性化 条件 : 老板乞丐等级",
        "<size=28>???\nActivation condition : boss beggar Lv"
    };

    public static readonly string[] PriceLabels = new string[] {
        "\n구입가격 : ", "\n購入価格 : ", "\n购买价钱 : ", "\nprice : "
    };

    /// <summary>
    /// Prices rise tenfold per item, from 1e+11 at index 0 to 1e+20 at index 9. The last two values
    /// exceed long.MaxValue (about 9.2e+18), so a long could not hold them.
    /// </summary>
    public static double[] ClothingPrices = new double[]
    { 1e+11, 1e+12, 1e+13, 1e+14, 1e+15, 1e+16, 1e+17, 1e+18, 1e+19, 1e+20 };

    /// <summary>
    /// Ten ascending values, one per item index, rising from 10 at index 0 to 1000 at index 9.
    /// </summary>
    public static int[] ClothingThresholds = new int[] { 10, 50, 100, 150, 200, 250, 300, 400, 500, 1000 };

    /// <summary>
    /// Items 0 through 5 have zero here; only items 6 to 9 carry a value, from 500 upward in steps
    /// of 50.
    /// </summary>
    public static int[] ClothingBonuses = new int[] { 0, 0, 0, 0, 0, 0, 500, 550, 600, 650 };




}
