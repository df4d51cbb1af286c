/// <summary>
/// Names of the town's menus. The [language, location] tables are indexed by language in the order
/// Korean (0), Japanese (1), Chinese (2), English (3), then by the TownLocation value (0 house to 20
/// main), so a new location needs a column in each row.
/// </summary>
public static class MenuTitles
{
    /// <summary>
    /// Object names of menuParent's children 0 to 19 (main keeps its own), "index_location", as the
    /// storage classes look them up ("1_donate", "5_bank", "15_mall", "16_farm").
    /// </summary>
    public static readonly string[] MenuNames = { "0_house", "1_donate", "2_todayAcademy", "3_todayLottery", "4_fortune", "5_bank", "6_pcCafe", "7_park", "8_airport", "9_superMarket", "10_cafe", "11_theater", "12_hospital", "13_martialGym", "14_library", "15_mall", "16_farm", "17_river", "18_school", "19_aquarium" };
    public static readonly string[,] Titles = {
        { "집", "기부", "학원", "복권", "점집", "은행", "PC방", "공원", "공항", "슈퍼마켓", "카페", "극장", "병원", "도장", "도서관", "쇼핑몰", "농장", "강", "학교", "수족관", "마을" },
        { "家", "寄付", "塾", "宝くじ", "占い屋", "銀行", "ネットカフェ", "公園", "空港", "スーパー", "カフェ", "劇場", "病院", "道場", "図書館", "モール", "農場", "川", "学校", "水族館", "町" },
        { "家", "捐款", "学院", "彩票", "算命馆", "银行", "网吧", "公园", "机场", "超市", "咖啡厅", "剧场", "医院", "武馆", "图书馆", "商场", "农场", "河边", "学校", "水族馆", "村子" },
        { "House", "Donation", "Academy", "Lottery", "Fortune teller", "Bank", "PC cafe", "Park", "Airport", "Supermarket", "Cafe", "Theater", "Hospital", "Martial arts gym", "Library", "Mall", "Farm", "River", "School", "Aquarium", "Town" } };
    /// <summary>
    /// The unlock popup names a menu by its title: the same table.
    /// </summary>
    public static readonly string[,] nickNamemeArr = Titles;
}
