/// <summary>
/// Holds the game's localized text and the data for its shop and progression as static tables.
/// Every localized table orders its slots Korean, Japanese, Chinese, English, so index 0 to 3 picks
/// the language. UiTextCatalog keeps one flat array per message, while the booster and mana pack
/// catalogs use [language, item] grids. The item columns of those grids line up with the per-item
/// flag arrays and the count fields. Several entries are fragments meant to be joined with a count
/// or an item name, and some embed line breaks or size and color tags, so a translation edit must
/// keep those pieces and the slot order intact.
/// </summary>
public class UiTextCatalog
{
    public static readonly string[] WatchAdManaLabels = { "동영상 보고 마나1개 얻기", "<size=26>動画を見てポーションを１個獲得</size>", "看视频拿药水一个", "Get a mana after\nwatch a ads" };
    public static readonly string[] VideoTwoLabels = { "동영상 2", "動画２", "视频２", "Video 2" };
    public static readonly string[] ChargingStationLabels = { "충전소", "充電所", "充电所", "Charging station" };
    public static readonly string[] ChargingStationNotices = { "충전소 이용시, 보상이 들어오지 않을 경우 충전소를 재방문해주세요.", "", "", "" };
    public static readonly string[] RateGameTitles = { "게임 평가", "ゲーム評価", "游戏评价", "Rate the game" };  //game rating
    public static readonly string[] RateGameMessages = { "평가해주시면 더욱 힘내서\n업데이트 하겠습니다!", "評価して頂ければ、\nもっと頑張って\nアップデートします！", "如果给评价的会更加油更新的！", "Please rate it and we'll update it even more!" };
    public static readonly string[] RateButtonLabels = { "평가하기", "評価する", "评价", "Rate" };
    public static readonly string[] PurchaseDescriptions = { "아이템, 마나 및 황금마나 구매", "アイテム、ポーション、ゴールドポーションの購入", "项目，药水和黄金药水购买", "Purchase items, Mana and gold mana." };
    /// <summary>
    /// The Korean and Japanese entries read as endings that follow an item name, while the Chinese
    /// and English ones read as lead-ins that come before it, so the item name belongs on a
    /// different side depending on the slot.
    /// </summary>
    public static readonly string[] ObtainedPrefixes = { "를 얻었습니다.", "を獲得しました。", "拿到了", "You got " };
    public static readonly string[] TenManaPaidMessages = { "마나 10개 지급완료", "ポーション10個支給完了", "药水十个支付完毕", "10 Manas payment completed" };
    public static readonly string[] HalfPaidMessages = { "50% 지급완료", "50%支給完了", "50％支付完毕", "50% payment completed" };
    public static readonly string[] TripleAttendanceTitles = { "출석보상 3배", "出席報酬 3倍", "出勤奖赏三倍", "3 times\nattendance rewards" };
    public static readonly string[] TripleAttendanceDescriptions = { "출석보상을 3배로 얻습니다.", "出席報酬を３倍もらいます。", "收到出勤奖赏三倍", "You can get 3 times the attendance rewards." };
    public static readonly string[] AppliedMarkers = { "(적용중)", "（適用中）", "(适用中)", "(Being applied)" };
    public static readonly string[] AutoClickTitles = { "자동클릭", "自動\nクリック", "自动点击", "Auto click" };
    public static readonly string[] AutoClickDescriptions = { "화면을 길게 누르고 있으면 자동으로 클릭합니다. (10회/초)", "画面を長く押していると\n自動でクリックします。 （１０回／秒）", "长时间按画面的话\n会自动点击 (10次/秒）", "Hold down the screen and\nit will click automatically.\n(10 times / sec)" };
    public static readonly string[] DanceSkinBulkLabels = { "댄스스킨\n일괄구매", "ダンススキン\n一括購入", "跳舞服装\n一揽子采购", "bulk\npurchase" };
    public static readonly string[] InquiryLabels = { "문의하기", "お問い合わせ", "咨询", "Ask" };
    /// <summary>
    /// The first three entries wrap the key sentence in a color tag and the English one has no tag,
    /// so the highlight shows only in those three languages.
    /// </summary>
    public static readonly string[] InquiryMessages = { "발신전용 메세지 문자메일(연락처로 보내는 메일)이 아닌, \n<color=yellow> 반드시 회신 받을 수 있는 ‘본인의 이메일’로 문의해 주세요。</color>\n문자 메일은 답변을 드릴 수 없습니다.", "発信転用のケータイのメールではなく \n<color=yellow>必ず返信を受ける「本人のe-mail」でご連絡ください。</color>\nケータイのメールは返信できません。", "发送专用短信邮件(发送到联络处的邮件),\n<color=yellow>一定要请用'本人的邮箱'进行咨询。</color>\n短信无法回复","Please contact us at the 'email of your own' that you can reply to,\nnot the text of the outgoing message (mail sent to the contact).\nWe can't answer your text."};

    public static readonly string[] RestorePurchaseLabels = { "구매복원", "購入復元", "购买复原", "Restore purchase" };
    public static readonly string[] RestorePurchaseHelpMessages = { "정상 결제한 아이템이 미지급된 경우에는, \n구매복원 버튼 또는 해당 아이템의 구매버튼을\n다시 한번 눌러서 확인해주세요。\n구매복원은 한번에 하나의 아이템이 복원되므로,\n 여러개일 경우 여러번 확인해주세요.", "正常的に決済したアイテムが未支給された場合は \n「購入復元」ボタンや「該当アイテムの購入」ボタンを\nもう一度押してご確認ください。\n購入復元は１回に１つのアイテムが復元されますので、\n複数のアイテムを復元する場合は何度もご確認ください.", "未支付正常结算商品时,请按\n购买复员按钮或相应商品的购买按钮\n从新在按一遍","If the item you paid normally has not been paid,\nclick the Restore Purchase button or the Purchase button for that item\nagain to confirm.\nBecause one item is restored at a time for purchase restoration,\nplease check several times if it is multiple." };
    /// <summary>
    /// As in the next two arrays, the Korean and Japanese entries carry the obtained wording and
    /// expect a count before and a total after, while the Chinese and English entries hold only the
    /// total label. For example, English "You got " + "5" + "\n\nCurrent mana : " + "12" gives a
    /// two-line message with a blank line between.
    /// </summary>
    public static readonly string[] ObtainedGoldenManaMessagesWithTotal = { "개를 얻었습니다. \n\n현재 마나 : ", "個を獲得しました。 \n\n現在ポーション : ", " \n\n现在药水 : ", "\n\nCurrent mana : " };
    public static readonly string[] ObtainedManaMessages = { "개를 얻었습니다. \n현재 마나 : ", "個を獲得しました。 \n現在ポーション : ", " \n现在药水 : " , "\nCurrent mana : " };
    public static readonly string[] ObtainedGoldenManaMessages = { "개를 얻었습니다. \n현재 황금 마나 : ", "個を獲得しました。 \n現在ゴールドポーション : ", " \n现在黄金药水 : ", "\nCurrent golden mana : "};
    /// <summary>
    /// Holds text only in the Chinese and English slots, which have no obtained wording in the
    /// messages above and so need a lead-in before the count.
    /// </summary>
    public static readonly string[] ObtainedShortPrefixes = { "", "", "得到了 ", "You got "};
}

/// <summary>
/// Describes the small boosters as grids indexed [language, booster], with four booster columns
/// matching BoosterCount and BoosterFlags.
/// </summary>
public class BoosterCatalog
{

    /// <summary>
    /// Column position identifies the booster across the description, flag and amount tables below,
    /// so moving a booster means moving its column in all of them.
    /// </summary>
    public static readonly string[,] BoosterNames = {
        {"골드\n뻥튀기", "골드\n부스터", "최면", "좋아요"},
        {"ゴールド\n爆弾","ゴールド\nブースター","催眠","いいね"},
        {"黄金\n爆米花","黄金\n助推器","催眠","好"},
        {"Gold\ntab booster","Gold\nbooster","Hypnosis","Like"}
    };

    /// <summary>
    /// The first two columns are phrases that continue after a duration, which is why they open
    /// with the seconds word or, in English, a leading space; for example, a duration of 30 gives
    /// "30 sec of gold per second for 10 times". The last two columns are complete sentences.
    /// </summary>
    public static readonly string[,] BoosterDescriptions = {
        {"초 동안 클릭당 골드 10배","초 동안 초당 골드 10배","보유금액의 50%를 공짜로 받고, 친구에게 이 게임을 소개하고 싶어집니다","좋아요 누르고\n마나 10개 얻기"},
        {"秒の間\nクリック収入ゴールド10倍","秒の間\n秒収入ゴールド10倍","保有金額の５０％をもらって友達にこのゲームを紹介したくなります。","「いいね」を押して\nポーションを１０個獲得"},
        {"秒中\u3000点击算黄金 10倍","秒中妙算黄金10倍","持有金额50％免费拿，想给朋友介绍这个游戏", "点击好拿药水十个"},
        {" sec of click per for 10 times "," sec of gold per second for 10 times","I will get 50 % of my money for free, and I want to introduce this game to my friend.","Click like and get 10 Manas." }
    };
    /// <summary>
    /// One integer per booster column, set to 1 for the two duration-based boosters in columns 0
    /// and 1 and 0 for the other two; its length must stay equal to BoosterCount.
    /// </summary>
    public static readonly int[] BoosterFlags = { 1, 1, 0, 0 };
    /// <summary>
    /// The duration-based boosters show a quantity with a leading space so it can follow other
    /// text, while the last two columns hold action labels instead.
    /// </summary>
    public static readonly string[,] BoosterAmountLabels = {
      { " 1개", " 1개", "50% 받기", "좋아요" },
      { " 1個", " 1個", "５０％をもらう", "いいね" },
      { " 1个", " 1个", "拿５０％", "好" },
      { " 1", " 1", "Receive 50%", "Like" }
    };
    /// <summary>
    /// Stored separately from the arrays, so adding a booster means updating this value, every grid
    /// column and the flag entry together.
    /// </summary>
    public static readonly int BoosterCount = 4;
}
/// <summary>
/// Same layout as BoosterCatalog but with two columns, and the ten-second duration is already
/// written into the descriptions.
/// </summary>
public class BigBoosterCatalog
{
    public static readonly string[,] BigBoosterNames = {
        {"골드\n큰뻥튀기", "골드\n큰부스터"},
        {"ゴールド\n大きい爆弾","<size=22>ゴールド\n大きいブースター</size>"},
        {"黄金\n大爆米花","黄金\n大助推器",},
        {"Gold\nbig tab booster","Gold\nbig booster"}
    };

    /// <summary>
    /// These are complete phrases, so no duration should be placed in front of them.
    /// </summary>
    public static readonly string[,] BigBoosterDescriptions = {
        {"10초 동안 클릭당 골드 100배","10초 동안 초당 골드 100배"},
        {"10秒の間\nクリック収入ゴールド１００倍","10秒の間\n秒収入ゴールド１００倍"},
        {"10秒中\u3000点击算黄金 100倍","10秒中妙算黄金 100倍"},
        {"100 times gold per click for 10 second","100 times gold per click for 10 second"}
    };
    /// <summary>
    /// Parallel to BoosterFlags, with both columns set to 1 and its length equal to
    /// BigBoosterCount.
    /// </summary>
    public static readonly int[] BigBoosterFlags = { 1, 1 };
    public static readonly string[,] BigBoosterAmountLabels = {
       { " 1개", " 1개" },
        { " １個", " １個"},
        { " 1个", " 1个" },
        { " 1", " 1" }
    };
    /// <summary>
    /// Must equal the column count of each grid above.
    /// </summary>
    public static readonly int BigBoosterCount = 2;
}

/// <summary>
/// Lists seven purchasable packs as [language, pack] grids, with mana-only packs in columns 0 to 3
/// and golden mana packages in 4 to 6. Unlike the booster catalogs these fields are not readonly,
/// so an assignment elsewhere can replace them.
/// </summary>
public class ManaPackCatalog
{
    public static string[,] ManaPackNames = {
    { "마나 50개", "마나 100개", "마나 500개", "마나 1000개", "황금마나\n패키지 A","황금마나\n패키지 B","황금마나\n패키지 C"},
     { "ポーション５０個","ポーション１００個","ポーション５００個","ポーション１０００個","<size=22>ゴールド\nポーション\nパッケージA</size>","<size=22>ゴールド\nポーション\nパッケージB</size>","<size=22>ゴールド\nポーション\nパッケージC</size>"},
        { "药水５０个","药水１００个","药水５００个","药水\n１０００个","黄金药水\n包装 A","黄金药水\n包装 B","黄金药水\n包装 C"},
         { "50 Manas","100\nManas","500\nManas","1000\nManas","Golden mana\npackage A","Golden mana\npackage B","Golden mana\npackage C"}
    };
    /// <summary>
    /// The descriptions spell out the full grant: column 1 gives 100 plus 20 bonus, so 120 mana,
    /// and column 6 gives 500 plus 500 golden mana along with 1000 mana.
    /// </summary>
    public static string[,] ManaPackDescriptions = {
        { "마나 50개", "마나 100개\n+ 보너스 20개 추가지급", "마나 500개\n+ 보너스 200개 추가지급", "마나 1000개\n+ 보너스 500개 추가지급","황금마나 50개\n+ 보너스 황금마나 10개 \n+ 마나 50개 추가지급","황금마나 250개\n+ 보너스 황금마나 100개 \n+ 마나 300개 추가지급","황금마나 500개\n+ 보너스 황금마나 500개 \n+ 마나 1000개 추가지급"},
        { "ポーション５０個","ポーション１００個\n＋ボーナス２０個追加支給","ポーション５００個\n＋ボーナス２００個追加支給","ポーション１０００個\n＋ボーナス５００個追加支給","ゴールドポーション５０個\n＋ボーナスゴールドポーション１０個\n＋ポーション５０個追加支給","ゴールドポーション２５０個\n＋ボーナスゴールドポーション１００個\n＋ポーション３００個追加支給","ゴールドポーション５００個\n＋ボーナスゴールドポーション５００個\n＋ポーション１０００個追加支給"},
        { "药水５０个","药水１００个\n＋再追加２０个奖金","药水５００个\n＋再追加２００个奖金","药水１０００个\n＋再追加５００个奖金","黄金药水５０个\n＋再追加黄金药水１０个奖金\n＋药水５０个再追加","黄金药水２５０个\n＋再追加黄金药水１００个奖金\n＋药水３００个再追加","黄金药水５００个\n＋再追加黄金药水５００个奖金\n＋药水１０００个再追加"},
        {"50 Manas","100 Manas +\nbonus 20 Manas","500 Manas +\nbonus 200 Manas","1000 Manas +\n bonus 500 Manas","50 Golden Manas +\n bonus 10 Golden Manas +\n additional 50 Manas", "250 Golden Manas +\nbonus 100 Golden Manas +\nadditional 300 Manas","500 Golden Manas +\nbonus 500 Golden Manas +\nadditional 1000 Manas"}
    };

    /// <summary>
    /// Prices are display text, not numbers. Row 2 repeats the dollar prices of row 3, so the
    /// Chinese slot shows dollar amounts.
    /// </summary>
    public static string[,] ManaPackPrices = {
        { "1,100원", "2,200원", "11,000원","22,000원","11,000원","49,500원","90,000원" },
        { "100円", "190円", "980円","1,950円","980円","4,400円","8,800円" },
        { "$0.99", "$1.99", "$8.99","$17.99","$8.99","$39.99","$79.99"},
        { "$0.99", "$1.99", "$8.99","$17.99","$8.99","$39.99","$79.99"}
    };
    /// <summary>
    /// Holds the same seven strings as row 3 of ManaPackPrices in one dimension, so a price change
    /// has to be made in both places.
    /// </summary>
    public static string[] UsdManaPackPrices = { "$0.99", "$1.99", "$8.99","$17.99","$8.99","$39.99","$79.99" };

    /// <summary>
    /// Must equal the column count of the grids above and the length of UsdManaPackPrices.
    /// </summary>
    public static int ManaPackCount = 7;
    /// <summary>
    /// The bundle price arrays are indexed by language only, with the last two slots sharing the
    /// dollar price; they are declared in the order small, large, medium.
    /// </summary>
    public static string[] SmallBundlePrices = { "3,300원", "290円", "$2.49", "$2.49" };
    public static string[] LargeBundlePrices = { "9,900원", "880円", "$7.99", "$7.99" };
    public static string[] MediumBundlePrices = { "5,500원", "490円", "$4.49", "$4.49" };
}

/// <summary>
/// Holds three tiers of twenty steps each, kept as one [tier, step] grid per language rather than a
/// single language-indexed grid. Label [t, s] in any of the four grids pairs with WealthValues[t,
/// s], so all five arrays must keep the same 3 by 20 shape.
/// </summary>
public class WealthLadder
{
    //우표, 부동산, 건물
    public static string[,] WealthLabelsKorean = {
    {"사장거지 우표", "엽전", "옛날 화폐", "도자기", "수석(돌)", "공룡 화석", "희귀 레코드판", "한석붕 붓글씨", "희귀 만화책", "조돈 운동화", "만수르 사인", "만년산 와인", "한정판 만년필", "보석장식 드레스", "유명인의 홈런볼", "희귀 바이올린", "고급 알바시계", "명검 한푼줍슈검", "한푼 요트", "전설의 황금깡통"},
    {"오피스텔", "단독주택", "30평 아파트", "펜션", "커피숍", "영화관", "대형마트", "천문대", "미술관", "10층 빌딩", "30층 주상복합건물", "아울렛 쇼핑몰", "백화점", "종합 병원", "제주도 리조트", "하와이 리조트", "스키장", "아쿠아리움", "워터파크", "테마파크"},
    {"에펠탑", "피사의 사탑", "모아이상", "자유의 여신상", "다보탑", "첨성대", "콜로세움", "타지마할", "독립문", "숭례문", "타워브릿지", "개선문", "그리피스 천문대", "피라미드", "스핑크스", "남산타워", "만리장성", "러시모어 조각상", "부르즈 할리파", "경복궁"} };

    /// <summary>
    /// A few long Japanese labels add line breaks, and every cell must stay aligned with the same
    /// position in the Korean grid.
    /// </summary>
    public static string[,] WealthLabelsJapanese = {
    {"社長ベガーの\n郵便切手", "古い銅銭", "古銭", "陶磁器", "水石", "恐竜の化石", "珍しいレコード", "すごい書芸", "珍しい漫画の本", "ジョードン運動靴", "マンスールのサイン", "万年産ワイン", "限定版万鉛筆", "宝石飾りのドレス", "有名人のホームランボール", "珍貴なバイオリン", "高級バイト時計", "名剣いちもんください剣", "いちもんヨット", "伝説の黄金カン"},
    {"オフィステル", "一戸建て住宅", "マンション", "ペンション", "カフェ", "映画館", "大型マート", "天文台", "美術館", "１０階ビル", "３０階住商複合建物", "ショッピングモール", "デパート", "総合病院", "チェジュリゾート", "ハワイリゾート", "スキー場", "アクアリウム", "ウォーターパーク", "テーマパーク"},
    {"エッフェル塔", "ピサの斜塔", "モアイ像", "自由の女神像", "多宝塔", "瞻星台", "コロセウム", "タージマハル", "独立門", "崇礼門", "タワーブリッジ", "凱旋門", "グリフィス天文台", "ピラミッド", "スフィンクス", "南山タワー", "万里の長城", "ラシュモア山", "ブルジュ・ハリファ", "景福宮"}
    };

    /// <summary>
    /// Cell positions mirror the Korean grid, so reordering one tier means reordering it in all
    /// four label grids.
    /// </summary>
    public static string[,] WealthLabelsChinese = {
    {"老板乞丐邮票", "铜钱", "以前华币", "陶瓷", "水石", "恐龙化石", "稀有唱片", "韩石鹏毛笔字", "稀有漫画书", "赵墩 运动鞋", "曼苏尔签名", "万年产葡萄酒", "限量版钢笔", "宝石装饰礼服", "名人本垒打球", "稀有的小提琴", "高级兼职表", "名剑 给一分剑", "一分游艇", "传说的黄金罐头"},
    {"高楼大厦", "单独住宅", "30坪公寓", "民宿", "咖啡厅", "电影院", "大型超市", "天文台", "美术馆", "10层大厦", "30层商住两用建筑", "直销店", "百货商店", "综合医院", "济州岛度假村", "夏威夷度假村", "滑雪场", "水族馆", "水上乐园", "主题公园"},
    {"埃菲尔铁塔", "比萨斜塔", "母婴异常", "自由女神像", "多宝塔", "瞻星台", "科洛塞姆", "泰姬陵", "独立们", "崇礼门", "塔桥", "凯旋门", "格里菲斯天文台", "金字塔", "狮身人面像", "南山塔", "万里长城", "拉什摩尔雕像", "布兹哈利法", "景福宫"}
    };

    /// <summary>
    /// Some English labels are shortened or generalized, but each still sits in the same cell as
    /// its Korean counterpart.
    /// </summary>
    public static string[,] WealthLabelsEnglish = {
    {"Boss beggar stamp", "Brass coin", "old bill", "Pottery", "stone", "Dinosaur fossil", "Rare record", "calligraphy", "Rare comic book", "air sneakers", "Mansur's sign", "Mt. Manyeon wine", "Limited edition pen", "Jeweled dress", "Celebrity's Home Run Ball", "Rare violin", "High-end Alba watch", "Famous sword", "yacht", "Golden can of legend"},
    {"Efficiency apartment", "Detached house", "Large apartment", "Pension", "Coffee shop", "Movie theater", " Big mart", "Observatory", "Art gallery", "10-story building", "multipurpose building", "Outlet shopping mall", "Department store", "General hospital", "Resort", "Hawaii Resort", "Ski resort", "Aquarium", "Water park", "Theme Park"},
    {"The Eiffel Tower", "The Leaning Tower of Pisa", "Moai statues", "The Statue of Liberty","Tower","Stone tower","The Colosseum","The Taj Mahal","Dongnimmun Gate","Sungnyemun Gate","Tower Bridge","Triumphal arch","Griffith Observatory","Pyramid","Sphynx","The Namsan Tower","The Great Wall of China","Rushmore statues","Burj Khalifa","Gyeongbokgung Palace"}
    };

    /// <summary>
    /// Stored as double because most entries, up to 100000000000000, exceed the int range, and
    /// integer literals of this size convert to double exactly. Values rise within each row but not
    /// across rows: row 1 ends at 10000000000000 while row 2 starts at 600000000000, so the sixty
    /// cells read end to end do not form one ascending sequence.
    /// </summary>
    public static double[,] WealthValues = {
    { 10000000, 20000000, 30000000, 40000000, 50000000, 100000000, 200000000, 300000000, 400000000, 500000000, 1000000000, 2000000000, 3000000000, 4000000000, 5000000000, 10000000000, 20000000000, 30000000000, 50000000000, 100000000000 },
    { 200000000, 500000000, 1000000000, 1500000000, 2000000000, 3000000000, 4000000000, 5000000000, 10000000000, 20000000000, 30000000000, 40000000000, 50000000000, 100000000000, 200000000000, 300000000000, 400000000000, 500000000000, 1000000000000, 10000000000000 },
    {600000000000, 700000000000, 800000000000, 900000000000, 1000000000000, 2000000000000, 3000000000000, 4000000000000, 5000000000000, 6000000000000, 7000000000000, 8000000000000, 9000000000000, 10000000000000, 15000000000000, 20000000000000, 25000000000000, 30000000000000, 50000000000000, 100000000000000}
    };
}
