/// <summary>
/// Supplies category headings for the card list, one four-entry array per heading in Korean,
/// Japanese, Chinese, English order. Entries starting with a diamond mark name top-level groups,
/// and entries starting with a dash name subcategories. A list built from them shows a two-level
/// outline purely through these prefixes; the arrays carry no grouping data themselves.
/// </summary>
public class CardCategories {
public static readonly string[] CardLabels =  {"카드"     ,"カード"               ,"卡"       ,"Card"};
/// <summary>
/// The diamond or dash and the following space are stored inside each entry; nothing in this class
/// adds them at display time. Editing a heading therefore means keeping the prefix.
/// </summary>
public static readonly string[] IntroCategoryLabels =  {"◆ 인트로"   ,"◆ プロローグ"        ,"◆ 导入"    ,"◆ Intro"};
public static readonly string[] PartTimerCardLabels =  {"◆ 알바 카드","◆ バイトのカード"   ,"◆ 打工卡" ,"◆ Part-timer's Card"};
public static readonly string[] AssetCardLabels =  {"◆ 자산 카드","◆ 資産のカード"    , "◆ 家产卡" ,"◆ Asset card"};
public static readonly string[] CollectionLabels =  {"‐ 수집품","‐ コレクション"       , "‐ 收集品" ,"‐ Collections"};
public static readonly string[] RealEstateLabels =  {"‐ 부동산","‐ 不動産"             , "‐ 房地产" ,"‐ Real estate"};
public static readonly string[] BuildingLabels =  {"‐ 건축물","‐ 建築物"             , "‐ 建筑物" ,"‐ Building"};
public static readonly string[] CompanyLabels =  {"‐ 기업"  ,"‐ 企業"               , "‐ 企业"   ,"‐ Company"};
public static readonly string[] CountryCardLabels =  {"◆ 국가 카드","◆ 国家のカード"    , "◆ 国家卡" ,"◆ Country Card"};
public static readonly string[] DonationCardLabels =  {"◆ 기부 카드","◆ 寄付のカード"    , "◆ 捐款卡" ,"◆ Donation Card"};
/// <summary>
/// Top-level heading followed by the subcategory arrays declared after it. Declaration order has no
/// effect at run time; only the values read by index matter.
/// </summary>
public static readonly string[] PennyVillageCardLabels =  {"◆ 한푼 마을카드", "◆ 一文タウンのカード", "◆ 一份村卡", "◆ A penny village card"};

public static readonly string[] TodayAcademyLabels =  {"‐ 오늘 학원", "‐ 今日の塾", "‐ 今天学院", "‐ Today Academy"};
public static readonly string[] LuckyCanRoomLabels =  {"‐ 행운 깡통방","‐ ラッキーなカン", "‐ 幸运罐头房", "‐ Lucky can room"};
public static readonly string[] FortuneHouseLabels =  {"‐ 다 맞춰 점집", "‐ 百発百中占い屋", "‐ 都对点集", "‐ Fortune house"};
public static readonly string[] PennyBankLabels =  {"‐ 한푼 은행","‐ いちもん銀行", "‐ 一分银行", "‐ A penny bank"};
/// <summary>
/// The Japanese entry contains a newline, so this heading takes two lines in Japanese and one line
/// in the other languages.
/// </summary>
public static readonly string[] PennyInternetCafeLabels =  {"‐ 한푼 PC방","‐ いちもん\nインターネットカフェ", "‐ 一份网吧", "‐ A penny Internet Cafe"};
public static readonly string[] PennyParkLabels =  {"‐ 한푼 공원","‐ いちもん公園", "‐ 一分公园", "‐ A penny park"};
public static readonly string[] PennyAirportLabels =  {"‐ 한푼 공항","‐ いちもん空港", "‐ 一分机场", "‐ A penny airport"};
public static readonly string[] PennyConvenienceStoreLabels =  {"‐ 한푼 편의점","‐ いちもんコンビニ", "‐ 一分便利店", "‐ A penny convenience store"};

public static readonly string[] CoffeeShopLabels =  {"‐ 커피숍","‐ カフェ", "‐ 咖啡厅", "‐ Coffee shop"};
public static readonly string[] TheaterLabels =  {"‐ GGV" ,"‐ 映画館", "‐ 映画館", "‐ Theater"};

public static readonly string[] HospitalLabels =  {"‐ 병원"   ,"‐ 病院", "‐ 医院", "‐ Hospital"};

public static readonly string[] TaekwondoStudioLabels =  {"‐ 태권도장","‐ テコンドー道場", "‐ 跆拳道馆", "‐ Taekwondo studio"};

public static readonly string[] SleepyLibraryLabels =  {"‐ 졸려 도서관","‐ おやすみ図書館", "‐ 困 图书馆", "‐ Sleepy library"};
/// <summary>
/// A top-level heading again, marked by the diamond, after the run of dash subcategories above it.
/// </summary>
public static readonly string[] BuyingFoodLabels =  {"◆ 밥사주기","◆ 食事を賄う", "◆ 给买饭" , "◆ Buying food"};
}
