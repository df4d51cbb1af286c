/*
 * Holds the names of thirty scene locations as a language-by-location table, with LocationCount
 * giving the column count.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneLocationData
{ 

    public SceneLocationData() { }

    /// <summary>
    /// Equals the column count of LocationNames (30) but is a separate value. Adding a location
    /// means changing both. Index 0 holds the basic location.
    /// </summary>
    public static readonly int LocationCount = 30;
    /// <summary>
    /// Rows are Korean, Japanese, Chinese, English, each with 30 names. Column i names the same
    /// place in every row; for example, column 8 is the moon in all four rows.
    /// </summary>
    public static string[,] LocationNames = new string[,] {
        {"기본", "히말라야", "사하라사막", "불타는사막", "사랑게티초원", "한푼국립공원",
        "북극", "남극", "달", "캘리포니아 1/2 국도", "두푼 타운", "오솔길", "한푼대교" , "지붕",
        "아이슬란드 오로라", "남해안 모래사장", "낯선 동굴", "호주 해변가", "다보탑", "콜로세움", "독립문", "숭례문",
        "타워브릿지", "개선문", "그리피스 천문대" , "피라미드", "스핑크스", "러시모어 조각상", "부르즈 할리파", "경복궁"} ,
        {"基本", "ヒマラヤ", "サハラ砂漠", "燃える砂漠", "セランゲティ草原", "いちもん国立公園",
        "北極", "南極", "月", "カリフォルニア 州 道 1 号線", "いっせんタウン", "小道", "いちもん大橋", "屋根",
        "アイスランドのオーロラ", "南海岸の砂浜", "不慣れの洞窟", "オーストラリアの浜路", "多宝塔", "コロセウム", "独立門", "崇礼門",
        "タワーブリッジ", "凱旋門", "グリフィス天文台", "ピラミッド", "スフィンクス", "ラシュモア山", "ブルジュ・ハリファ", "景福宮"},
        {"基本", "喜马拉雅", "撒哈拉沙漠", "燃烧的沙漠", "爱的草原", "一分国立公园",
        "北极", "南极", "月亮", "加利福尼亚1/2国度", "双子城", "小径", "一分大桥", "屋顶",
        "冰岛奥罗兰", "南海岸沙市", "生洞", "澳大利亚海边", "多宝塔", "科罗赛姆", "独立们", "崇礼门",
        "塔桥", "凯旋门", "格里菲斯天文台", "金字塔", "狮身人面像", "拉什摩尔雕像", "布兹哈利法", "景福宫"},
        {"Basic", "Himalaya", "Sahara desert", "Burning desert", "Love-getty grassland", "One penny national park",
        "The North Pole", "The South Pole", "Moon", "California 1/2 national road", "Two-penny town", "Path", "One penny bridge", "Roof",
        "Iceland aurora", "South coast sandy beach", "Strange cave", "Australian beach", "Dabotap", "Colosseum", "Independence Gate", "Sungnyemun Gate",
        "Tower Bridge", "Triumphal arch", "Griffith Observatory", "Pyramid", "Sphinx", "Rushmore statue", "Burj Khalifa", "Gyeongbokgung Palace"} };
}
