/*
 * Supplies the text for the company screens as static tables that all share one language order:
 * slot 0 Korean, 1 Japanese, 2 Chinese, 3 English. The label arrays hold fragments that callers
 * join with numbers. Some fragments open a rich-text color tag or a parenthesis, and the caller
 * must close it. The message tables are [language, column] grids, and each grid's column count is
 * also stored in a separate int constant, so a caller can use any column from 0 to that count
 * minus one. No code here writes to the tables; they change only if a caller assigns to them.
 */
using UnityEngine;

/// <summary>
/// Has only static fields and no instance state, so everything is read through the class name. The
/// static initializers run before any field is first read. Any table given a language index outside
/// 0 to 3 throws IndexOutOfRangeException.
/// </summary>
public class CompanyTextTables
{
    /// <summary>
    /// Read as CompanyLabel[language]; for example, CompanyLabel[3] yields "Company", and
    /// CompanyLabel[0] yields the Korean heading in the same position.
    /// </summary>
    public static readonly string[] CompanyLabel = { "기 업", "企 業", "企 业", "Company" };
    /// <summary>
    /// Ends inside an opened &lt;color=#00C853FF&gt; tag, which is an opaque green in the RGBA hex
    /// form of Unity rich text. Whatever the caller appends next takes that color until a
    /// &lt;/color&gt; follows, so the caller supplies both the value and the closing tag.
    /// </summary>
    public static readonly string[] HoldingValueGreenLabel = { "보유 기업 총 가치 : <color=#00C853FF>", "保有企業の合計価値 : <color=#00C853FF>", "持有企业总价值 : <color=#00C853FF>", "Total value of holding company : <color=#00C853FF>" };
    /// <summary>
    /// Matches the green variant word for word but opens &lt;color=red&gt; instead, so choosing
    /// between the two changes only the color of the appended total. For example,
    /// HoldingValueRedLabel[3] + "1,000" + "&lt;/color&gt;" shows the English caption followed by
    /// 1,000 in red.
    /// </summary>
    public static readonly string[] HoldingValueRedLabel = { "보유 기업 총 가치 : <color=red>", "保有企業の合計価値 : <color=red>", "持有企业总价值 : <color=red>", "Total value of holding company : <color=red>" };
    /// <summary>
    /// A plain caption that ends in " : ", ready for a formatted number to be appended. Unlike the
    /// holding-value captions, it opens no color tag, so no closing tag is needed.
    /// </summary>
    public static readonly string[] CompanyPurchaseTotalLabel = { "기업 총 구매가 : ", "企業の合計購入価 : ", "企业 总购买价 : ", "Total purchases price of company : " };
    /// <summary>
    /// Follows the same pattern as the purchase-total caption: the caption plus " : ", with the
    /// formatted investment sum concatenated by the caller.
    /// </summary>
    public static readonly string[] CompanyInvestmentTotalLabel = { "기업 총 투자금 : ", "企業の合計投資金 : ", "企业 总投资金 : ", "Total investment of company : " };
    /// <summary>
    /// A self-contained rich-text note in which every opened color tag is closed inside the same
    /// entry. The Chinese and English entries contain \n breaks and the Korean and Japanese ones do
    /// not, so the number of lines differs by language. The text area must fit the tallest version.
    /// </summary>
    public static readonly string[] AssetVolatilityNote = { "일반자산과 달리 기업자산의 가치는 <color=yellow>상승 및 하락</color>하며, 1분에 한번씩 변동됩니다.  <color=red>( 비접속시 변동 안함 )</color>", "一般資産と違って企業資産の価値は<color=yellow>上昇や下落</color>し、１分に１回変動されます。<color=red>（非接続の時は変動されません）</color>", "与一般资产不同,企业资产价值<color=yellow>上升及下降</color>,\n每分钟变动一次。<color=red> (非链接时不变动)</color>", "The value of corporate assets rises and falls,\nand changes once a minute.\n<color=red>(Not changed when disconnected)</color>" };
    /// <summary>
    /// A complete sentence with no slot for a value and no tags; it is shown exactly as stored.
    /// </summary>
    public static readonly string[] CompanyUnlockHint = { "기업을 구매하면 상세 기능이 활성화 됩니다.", "企業を購入すれば詳細機能が活性化されます。", "购买企业的话 详细功能会激活", "When you buy a company, detailed function becomes active." };
    /// <summary>
    /// A button-style caption read by language index. It has no placeholder, and PurchaseLabel[3]
    /// yields "Purchase".
    /// </summary>
    public static readonly string[] PurchaseLabel = { "구 매", "購 入", "购 买", "Purchase" };
    /// <summary>
    /// Built the same way as PurchaseLabel, with the same four slots. SaleLabel[3] yields "Sale".
    /// </summary>
    public static readonly string[] SaleLabel = { "판 매", "販 売", "销 售", "Sale" };
    /// <summary>
    /// Ends in a colon with no trailing space, so an appended price sits right against it. For
    /// example, PurchasePriceLabel[3] + "500" gives "Purchase price:500".
    /// </summary>
    public static readonly string[] PurchasePriceLabel = { "구매가:", "購入価:", "购买价:", "Purchase price:" };
    /// <summary>
    /// Same format as the purchase-price caption. For example, CurrentPriceLabel[3] + "750" gives
    /// "Current price:750".
    /// </summary>
    public static readonly string[] CurrentPriceLabel = { "현재가:", "現在価:", "现在价:", "Current price:" };
    /// <summary>
    /// Ends with a space so that a level number can be appended directly. For example,
    /// InvestmentLevelLabel[3] + 3 gives "Investment level 3".
    /// </summary>
    public static readonly string[] InvestmentLevelLabel = { "투자 레벨 ", "投資レベル ", "投资 等级 ", "Investment level " };
    /// <summary>
    /// Opens a parenthesis but does not close it, so the caller appends the amount and then ")".
    /// For example, InvestmentAmountLabel[3] + "200" + ")" gives "(Investment : 200)".
    /// </summary>
    public static readonly string[] InvestmentAmountLabel = { "(투자금 : ", "（投資金 : ", "(投资金 : ", "(Investment : " };
    /// <summary>
    /// The first half of a two-part buff line. BuffPerSecondLabel begins with the "%" that follows
    /// this value, so the two fragments are joined around the click-buff number.
    /// </summary>
    public static readonly string[] ClickBuffLabel = { "클릭버프: ", "クリックアップ: ", "点击斗篷: ", "Clickbuff: " };
    /// <summary>
    /// Begins with "%" and a spaced slash, which completes the value placed after ClickBuffLabel.
    /// For slot 3: "Clickbuff: " + "10" + this + "4" gives "Clickbuff: 10%    /    Buff per second:
    /// 4". A percent sign after the second value has to come from the caller.
    /// </summary>
    public static readonly string[] BuffPerSecondLabel = { "%    /    초당버프: ", "%    /    秒アップ: ", "%    /    妙算斗篷: ", "%    /    Buff per second: " };
    /// <summary>
    /// A caption with a trailing space so that an appended cost value is separated from the colon.
    /// </summary>
    public static readonly string[] CostLabel = { "비용: ", "費用: ", "费用: ", "Cost: " };
    /// <summary>
    /// Starts with a newline, so text concatenated before it ends the current line and the header
    /// appears on its own line. Shown alone, it leaves an empty first line.
    /// </summary>
    public static readonly string[] InvestmentHeaderLabel = { "\n투자", "\n投資", "\n投资", "\nInvestment" };
    /// <summary>
    /// Like InvestmentAmountLabel, it opens a parenthesis that the caller closes after appending
    /// the remaining wait time.
    /// </summary>
    public static readonly string[] PurchaseWaitTimeLabel = { "(구매 대기시간 ", "（購入待機時間 ", "(购买 等待时间 ", "(Wait time for buy " };
    /// <summary>
    /// A complete status message with no slot for a value; it is displayed as stored.
    /// </summary>
    public static readonly string[] PurchasePreparingMessage = { "기업 구매를 준비하고 있습니다.", "企業の購入を準備しています。", "企业购买准备中", "u r preparing for a corporate purchase." };
    /// <summary>
    /// Every character except the last is followed by \n, so the title renders as a vertical
    /// column. The English entry stacks N, e, w, s one per line, which makes it four lines tall,
    /// while each other entry is two lines.
    /// </summary>
    public static readonly string[] NewsTitle = { "소\n식", "通\n信", "消\n息", "N\ne\nw\ns" };
    /// <summary>
    /// A [language, brand] grid with four rows in the shared language order and ten columns per
    /// row. For example, BrandNames[3, 0] is "Ikeyo", and BrandNames[1, 0] holds the Japanese name
    /// in that same column. C# requires every row of a rectangular initializer to have the same
    /// length, so adding a brand means adding a name to all four rows. The field is not readonly,
    /// so the array reference itself can be replaced at run time.
    /// </summary>
    public static string[,] BrandNames = {
        { "이케요", "스타박스", "우아디", "팝시", "질레투", "월화마트", "나이크", "벤츄", "디자니", "아마도존" },
        { "いけヨ", "スターボックス", "ウアディ", "パプシ", "ジレッタ", "月火マート", "ナイク", "ベンチュ", "ディザニー", "アマドゾン" },
        { "宜家", "星巴克", "瓦迪", "流行歌曲", "吉列图", "月火超市", "奈克", "本丘", "迪贾尼", "亚麻区" },
        { "Ikeyo", "Starbox", "Uadi", "Popsy", "Gillettu", "Wolhwamart", "Nike", "Benchu", "Dijani", "Amadozone" }
};

    /// <summary>
    /// Holds ten ascending values, the same count as BrandNames has columns, so one index from 0 to
    /// 9 fits both arrays. The steps grow unevenly: from 2e13 to 1e14 in steps of 2e13, then 2e14,
    /// 3e14, 5e14, 1e15 and 5e15. For example, index 5 is 200000000000000. Every value is below
    /// 2^53, so each one is stored exactly as a double.
    /// </summary>
    public static double[] CompanyValueThresholds = { 20000000000000, 40000000000000, 60000000000000, 80000000000000, 100000000000000, 200000000000000, 300000000000000, 500000000000000, 1000000000000000, 5000000000000000 };

    /// <summary>
    /// Equals the number of columns in NegativeStaffMoodMessages, which is 48 per row. The compiler
    /// does not link this constant to the grid, so if columns are added to or removed from every
    /// row, this value must change to match. Otherwise, indices from 0 to this value minus one will
    /// no longer cover the grid exactly.
    /// </summary>
    public static readonly int StaffMoodMessageCount = 48;
    /// <summary>
    /// A [language, message] grid of four rows with 48 entries each. For example, [3, 0] is "Staffs
    /// are talking behind the boss beggar." and [3, 47], the last valid column, is "Some staffs
    /// burst into tears.". At run time, GetLength(1) returns the same 48 as StaffMoodMessageCount.
    /// </summary>
    public static string[,] NegativeStaffMoodMessages = {
{ "직원들이 뒤에서 사장 거지를 욕하고 있습니다.", "점심시간에 식사하는 직원들의 표정이 안 좋습니다.", "몇몇 직원들이 이유 없이 화를 내고 있습니다.", "몇몇 직원들이 좀비로 변하고 있습니다.", "직원들의 표정이 우울해 보입니다.", "직원들의 미래에 희망이 보이지 않습니다.", "회사에 사표를 내는 직원이 늘어나고 있습니다.", "몇몇 직원들이 갑자기 눈물을 흘립니다.", "한숨을 쉬는 직원들이 늘어나고 있습니다.", "몇몇 직원들이 이직을 준비하고 있습니다.", "몇몇 직원들이 사무실 바닥에 대자로 누워있습니다.", "직원들이 고개를 숙이고 다닙니다.", "지각하는 직원들이 늘어나고 있습니다.", "직원들이 분노에 가득 차 보입니다.", "직원들이 멍하니 하늘을 쳐다보고 있습니다.", "회사가 망할지도 모른다는 생각이 퍼지고 있습니다.", "회사로 출근하는 발걸음이 점점 무거워집니다.", "직원들이 땅을 치며 통곡을 하고 있습니다.", "직원들이 리듬에 맞춰 어깨춤을 추고 있지만, 눈에서 눈물이 흐릅니다.", "분노에 찬 투자자들이 회사 앞에서 시위를 벌이고 있습니다.", "직원 만족도 조사에서 낮은 순위를 달성했습니다.", "직원 만족도 조사에서 꼴찌를 달성했습니다.", "직원들이 열심히 일을 하고 있습니다.", "직원들이 대충 일을 하고 있습니다.", "직원들이 설렁설렁 일을 하고 있습니다.", "직원들이 놀고 있습니다.", "직원들이 거지키우기 게임을 하고 있습니다.", "직원들이 밥을 먹고 있습니다.","직원들이 회의를 하고 있습니다.", "직원들이 청소를 하고 있습니다.", "오늘은 회사에서 파티가 열렸습니다.", "오늘은 회식이 있는 날입니다.", "몇몇 직원들이 일은 안하고 게임을 하고 있습니다.", "몇몇 직원들이 허탈하게 웃고 있습니다.", "몇몇 직원들이 사장거지의 뒷담화를 하고 있습니다.", "직원들이 사장거지를 저주하고 있습니다.", "직원들이 사장거지를 불신하고 있습니다.", "사장 거지를 신봉하는 직원들이 줄어들고 있습니다.", "사장 거지를 미워하고 있습니다.", "사장 거지에게 싸늘한 시선을 보내고 있습니다.", "사장 거지의 경영에 직원들이 안타까워 합니다.", "직원들이 힘든 표정으로 일을 하고 있습니다.", "몇몇 직원이 인터넷 쇼핑 중입니다.", "몇몇 직원이 회사에서 졸고 있습니다.", "몇몇 직원이 어두운 표정으로 식사를 하고 있습니다.", "몇몇 직원이 일은 안하고 화장을 고치고 있습니다.", "몇몇 직원이 회사에서 뒷담화를 주고 받고 있습니다.", "몇몇 직원들이 몰래 회사를 빠져나가고 있습니다." },
{ "社員たちが裏で社長ベガーの悪口を言っています。", "昼休みの社員たちの顔が暗いです。", "ある社員たちはなぜか怒っています。", "ある社員たちはゾンビになっています。", "社員たちの顔が憂鬱です。", "社員たちの未来に希望が見えません。", "会社に辞表を出す社員が増えています。","ある社員たちがいきなり涙を流します。", "ため息をつく社員たちが増えています。", "ある社員たちは離職の準備をしています。", "社員たちが裏で社長ベガーの悪口を言っています。", "昼休みの社員たちの顔が暗いです。", "ある社員たちはなぜか怒っています。", "ある社員たちはゾンビになっています。", "社員たちの顔が憂鬱です。", "社員たちの未来に希望が見えません。", "会社に辞表を出す社員が増えています。","ある社員たちがいきなり涙を流します。", "ため息をつく社員たちが増えています。", "ある社員たちは離職の準備をしています。", "社員たちが裏で社長ベガーの悪口を言っています。", "昼休みの社員たちの顔が暗いです。", "ある社員たちはなぜか怒っています。", "ある社員たちはゾンビになっています。", "社員たちの顔が憂鬱です。", "社員たちの未来に希望が見えません。", "会社に辞表を出す社員が増えています。","ある社員たちがいきなり涙を流します。", "ため息をつく社員たちが増えています。", "ある社員たちは離職の準備をしています。", "社員たちが裏で社長ベガーの悪口を言っています。", "昼休みの社員たちの顔が暗いです。", "ある社員たちはなぜか怒っています。", "ある社員たちはゾンビになっています。", "社員たちの顔が憂鬱です。", "社員たちの未来に希望が見えません。", "会社に辞表を出す社員が増えています。","ある社員たちがいきなり涙を流します。", "ため息をつく社員たちが増えています。", "ある社員たちは離職の準備をしています。", "社員たちが裏で社長ベガーの悪口を言っています。", "昼休みの社員たちの顔が暗いです。", "ある社員たちはなぜか怒っています。", "ある社員たちはゾンビになっています。", "社員たちの顔が憂鬱です。", "社員たちの未来に希望が見えません。", "会社に辞表を出す社員が増えています。","ある社員たちがいきなり涙を流します。"},
{ "职员们在后面骂老板乞丐", "中午时间吃饭的职员们表情不好", "有些职员无故发火", "有些职员们变成了僵尸", "职员们的表情看起来很忧郁", "职员们的未来和希望看不见", "公司辞职的职员越来越多。", "有些职员们突然哭了起来", "叹气的职员们也增加了", "几名职员正准备跳槽", "职员们在后面骂老板乞丐", "中午时间吃饭的职员们表情不好", "有些职员无故发火", "有些职员们变成了僵尸", "职员们的表情看起来很忧郁", "职员们的未来和希望看不见", "公司辞职的职员越来越多。", "有些职员们突然哭了起来", "叹气的职员们也增加了", "几名职员正准备跳槽", "职员们在后面骂老板乞丐", "中午时间吃饭的职员们表情不好", "有些职员无故发火", "有些职员们变成了僵尸", "职员们的表情看起来很忧郁", "职员们的未来和希望看不见", "公司辞职的职员越来越多。", "有些职员们突然哭了起来", "叹气的职员们也增加了", "几名职员正准备跳槽", "职员们在后面骂老板乞丐", "中午时间吃饭的职员们表情不好", "有些职员无故发火", "有些职员们变成了僵尸", "职员们的表情看起来很忧郁", "职员们的未来和希望看不见", "公司辞职的职员越来越多。", "有些职员们突然哭了起来", "叹气的职员们也增加了", "几名职员正准备跳槽", "职员们在后面骂老板乞丐", "中午时间吃饭的职员们表情不好", "有些职员无故发火", "有些职员们变成了僵尸", "职员们的表情看起来很忧郁", "职员们的未来和希望看不见", "公司辞职的职员越来越多。", "有些职员们突然哭了起来" },
{ "Staffs are talking behind the boss beggar.", "Staffs at lunch don't look well.", "Some staffs are angry without reason.", "Some staffs are turning into zombies.", "Staffs look depressed.", "There is no hope for the future of the staffs.", "More staffs are handing in resignation to the company.", "Some staffs burst into tears.", "More staffs are sighing deeply.", "Some staffs are preparing to move.", "Staffs are talking behind the boss beggar.", "Staffs at lunch don't look well.", "Some staffs are angry without reason.", "Some staffs are turning into zombies.", "Staffs look depressed.", "There is no hope for the future of the staffs.", "More staffs are handing in resignation to the company.", "Some staffs burst into tears.", "More staffs are sighing deeply.", "Some staffs are preparing to move.", "Staffs are talking behind the boss beggar.", "Staffs at lunch don't look well.", "Some staffs are angry without reason.", "Some staffs are turning into zombies.", "Staffs look depressed.", "There is no hope for the future of the staffs.", "More staffs are handing in resignation to the company.", "Some staffs burst into tears.", "More staffs are sighing deeply.", "Some staffs are preparing to move.", "Staffs are talking behind the boss beggar.", "Staffs at lunch don't look well.", "Some staffs are angry without reason.", "Some staffs are turning into zombies.", "Staffs look depressed.", "There is no hope for the future of the staffs.", "More staffs are handing in resignation to the company.", "Some staffs burst into tears.", "More staffs are sighing deeply.", "Some staffs are preparing to move.", "Staffs are talking behind the boss beggar.", "Staffs at lunch don't look well.", "Some staffs are angry without reason.", "Some staffs are turning into zombies.", "Staffs look depressed.", "There is no hope for the future of the staffs.", "More staffs are handing in resignation to the company.", "Some staffs burst into tears."}
    };

    //default_Company_Data
    public static readonly int NeutralOfficeEventCount = 56;
    /// <summary>
    /// A [language, message] grid of four rows by 56 columns. NeutralOfficeEventCount above holds
    /// that 56, so the valid columns run from 0 to 55. For example, NeutralOfficeEvents[3, 55] is
    /// "The new product presentation was successful.". As with every rectangular initializer here,
    /// all four rows must keep the same length.
    /// </summary>
    public static string[,] NeutralOfficeEvents = {
    { "오늘 구내식당에서 맛있는 반찬이 나왔습니다.", "오늘은 한 달에 한 번 있는 회식 날입니다.", "전 직원이 제주도로 워크숍을 떠났습니다.", "직원들이 회사 앞 운동장에서 축구를 합니다.", "오늘 생일을 맞은 직원을 축하해 주었습니다.", "신규 프로젝트에 대한, 열띤 회의가 열렸습니다.", "신제품 설명회가 성공적으로 진행되었습니다.", "사장거지 초청 강의 세미나가 열렸습니다.","유망한 신생업체와 새로운 제휴를 체결했습니다.", "직원들이 사회봉사활동에 다녀왔습니다.", "직원들이 산으로 야유회를 다녀왔습니다.", "팀 사이에 작은 다툼이 있었지만, 원만하게 해결되었습니다.", "관련 업체로부터 제휴 제안이 들어왔습니다.", "실패한 프로젝트를 거울삼아, 새로운 프로젝트를 진행하기로 합니다.", "이번 프로젝트는 기대에 못 미쳤지만, 의미 있는 성과를 거두었습니다.", "고객 만족도 설문 조사를 통해, 더욱 발전할 수 있는 시도를 합니다.", "열정 넘치는 신입사원이 들어왔습니다.", "경험 많고 유능한 경력사원을 채용했습니다.", "본받을만한 회사로 해외 연수를 다녀왔습니다.", "이번 워크숍은 훌륭하게 마무리되었습니다.", "직원들이 열심히 일을 하고 있습니다.", "직원들이 대충 일을 하고 있습니다.", "직원들이 웃으며 일을 하고 있습니다.", "직원들이 놀고 있습니다.", "직원들이 거지키우기 게임을 하고 있습니다.", "직원들이 밥을 먹고 있습니다.", "직원들이 회의를 하고 있습니다.", "직원들이 청소를 하고 있습니다.", "오늘은 회사에서 파티가 열렸습니다.", "오늘은 회식이 있는 날입니다.","월급을 받고 직원들이 기뻐합니다.", "신입 직원들의 환영 파티가 있었습니다.", "은퇴 하는 직원들의 파티가 있었습니다.", "몇몇 직원들이 게임을 하고 있습니다.", "몇몇 직원들이 이유 없이 웃고 있습니다.", "몇몇 직원들이 사장거지의 뒷담화를 하고 있습니다.", "직원들이 사장거지를 찬양하고 있습니다.", "직원들이 사장거지에게 무조건적인 신뢰를 보내고 있습니다.", "사장 거지를 신봉하는 직원들이 늘어나고 있습니다.", "사장 거지에게 감사하고 있습니다.", "사장 거지에게 고마워하고 있습니다.", "사장 거지의 경영에 직원들이 행복해 합니다.", "직원들이 무표정하게 일을 하고 있습니다.", "몇몇 직원이 인터넷 쇼핑 중입니다.", "몇몇 직원이 회사에서 축구를 하고 있습니다.", "몇몇 직원이 회사에서 농구를 하고 있습니다.", "몇몇 직원이 회사에서 야구를 하고 있습니다.", "몇몇 직원이 회사에서 주짓수를 하고 있습니다.", "몇몇 직원이 회사에서 잠을 자고 있습니다.", "몇몇 직원이 회사에서 식사를 하고 있습니다.", "몇몇 직원이 회사에서 화장을 고치고 있습니다.", "몇몇 직원이 회사에서 노래를 부르고 있습니다.", "몇몇 직원이 회사에서 춤을 추고 있습니다.", "몇몇 직원이 회사에서 농담을 주고 받고 있습니다.", "몇몇 직원들이 몰래 회사를 빠져나가고 있습니다.", "직원 만족도 조사에서 그저그런 순위를 달성했습니다." },
    { "今日は構内食堂でおいしいおかずが出ました。", "今日は１月に１回ある会食の日です。", "社員たちが会社前の運動場でサッカーをしています。", "今日がお誕生日の社員を祝いました。", "新しいプロジェクトの会議が行われました。", "新製品の説明会が成功的に進みました。", "社長ベガーの招請したセミナーが行われました。","社員たちがボランティア活動に行ってきました。", "社員たちが山に野遊会を行ってきました。", "熱情があふれる新入社員が入りました。", "今日は構内食堂でおいしいおかずが出ました。", "今日は構内食堂でおいしいおかずが出ました。", "今日は１月に１回ある会食の日です。", "社員たちが会社前の運動場でサッカーをしています。", "今日がお誕生日の社員を祝いました。", "新しいプロジェクトの会議が行われました。", "新製品の説明会が成功的に進みました。", "社長ベガーの招請したセミナーが行われました。","社員たちがボランティア活動に行ってきました。", "社員たちが山に野遊会を行ってきました。", "熱情があふれる新入社員が入りました。", "今日は１月に１回ある会食の日です。", "今日は構内食堂でおいしいおかずが出ました。", "今日は１月に１回ある会食の日です。", "社員たちが会社前の運動場でサッカーをしています。", "今日がお誕生日の社員を祝いました。", "新しいプロジェクトの会議が行われました。", "新製品の説明会が成功的に進みました。", "社長ベガーの招請したセミナーが行われました。","社員たちがボランティア活動に行ってきました。", "社員たちが山に野遊会を行ってきました。", "熱情があふれる新入社員が入りました。", "社員たちが会社前の運動場でサッカーをしています。","今日は構内食堂でおいしいおかずが出ました。" ,"今日は１月に１回ある会食の日です。", "社員たちが会社前の運動場でサッカーをしています。", "今日がお誕生日の社員を祝いました。", "新しいプロジェクトの会議が行われました。", "新製品の説明会が成功的に進みました。", "社長ベガーの招請したセミナーが行われました。","社員たちがボランティア活動に行ってきました。", "社員たちが山に野遊会を行ってきました。", "熱情があふれる新入社員が入りました。", "今日がお誕生日の社員を祝いました。", "今日は構内食堂でおいしいおかずが出ました。" ,"今日は１月に１回ある会食の日です。", "社員たちが会社前の運動場でサッカーをしています。", "今日がお誕生日の社員を祝いました。", "新しいプロジェクトの会議が行われました。", "新製品の説明会が成功的に進みました。", "社長ベガーの招請したセミナーが行われました。","社員たちがボランティア活動に行ってきました。", "社員たちが山に野遊会を行ってきました。", "熱情があふれる新入社員が入りました。", "新しいプロジェクトの会議が行われました。", "新製品の説明会が成功的に進みました。"},
    { "今天食堂里端来了好吃的菜。", "今天是一个月一次的聚餐日子", "职员们在会社前面的操场上踢足球", "祝贺今天过生日的职员。", "对新项目 召开了热烈的会议", "新产品说明会成功举行", "老板乞丐开了邀请演讲的研讨会","职员们参加了社会服务活动", "职员们去山里郊游了", "热情洋溢的新职员来了", "今天食堂里端来了好吃的菜。", "今天是一个月一次的聚餐日子", "职员们在会社前面的操场上踢足球", "祝贺今天过生日的职员。", "对新项目 召开了热烈的会议", "新产品说明会成功举行", "老板乞丐开了邀请演讲的研讨会","职员们参加了社会服务活动", "职员们去山里郊游了", "热情洋溢的新职员来了", "今天食堂里端来了好吃的菜。", "今天是一个月一次的聚餐日子", "职员们在会社前面的操场上踢足球", "祝贺今天过生日的职员。", "对新项目 召开了热烈的会议", "新产品说明会成功举行", "老板乞丐开了邀请演讲的研讨会","职员们参加了社会服务活动", "职员们去山里郊游了", "热情洋溢的新职员来了", "今天食堂里端来了好吃的菜。", "今天是一个月一次的聚餐日子", "职员们在会社前面的操场上踢足球", "祝贺今天过生日的职员。", "对新项目 召开了热烈的会议", "新产品说明会成功举行", "老板乞丐开了邀请演讲的研讨会","职员们参加了社会服务活动", "职员们去山里郊游了", "热情洋溢的新职员来了", "今天食堂里端来了好吃的菜。", "今天是一个月一次的聚餐日子", "职员们在会社前面的操场上踢足球", "祝贺今天过生日的职员。", "对新项目 召开了热烈的会议", "新产品说明会成功举行", "老板乞丐开了邀请演讲的研讨会","职员们参加了社会服务活动", "职员们去山里郊游了", "热情洋溢的新职员来了", "今天食堂里端来了好吃的菜。", "今天是一个月一次的聚餐日子", "职员们在会社前面的操场上踢足球", "祝贺今天过生日的职员。", "对新项目 召开了热烈的会议", "新产品说明会成功举行"},
    { "A delicious side dish came out at the cafeteria today.", "Today is a company dinner day once a month.", "Staffs play soccer in the playground in front of the company.", "I congratulated the staff on his(her) birthday today.", "A heated meeting was held on the new project.", "The new product presentation was successful.", "Boss beggar's invitation seminar was held.","The staffs went to community service.", "Staffs went to a picnic in the mountain.", "A passionate new staff came in.", "A delicious side dish came out at the cafeteria today.", "Today is a company dinner day once a month.", "Staffs play soccer in the playground in front of the company.", "I congratulated the staff on his(her) birthday today.", "A heated meeting was held on the new project.", "The new product presentation was successful.", "Boss beggar's invitation seminar was held.","The staffs went to community service.", "Staffs went to a picnic in the mountain.", "A passionate new staff came in.", "A delicious side dish came out at the cafeteria today.", "Today is a company dinner day once a month.", "Staffs play soccer in the playground in front of the company.", "I congratulated the staff on his(her) birthday today.", "A heated meeting was held on the new project.", "The new product presentation was successful.", "Boss beggar's invitation seminar was held.","The staffs went to community service.", "Staffs went to a picnic in the mountain.", "A passionate new staff came in.", "A delicious side dish came out at the cafeteria today.", "Today is a company dinner day once a month.", "Staffs play soccer in the playground in front of the company.", "I congratulated the staff on his(her) birthday today.", "A heated meeting was held on the new project.", "The new product presentation was successful.", "Boss beggar's invitation seminar was held.","The staffs went to community service.", "Staffs went to a picnic in the mountain.", "A passionate new staff came in.", "A delicious side dish came out at the cafeteria today.", "Today is a company dinner day once a month.", "Staffs play soccer in the playground in front of the company.", "I congratulated the staff on his(her) birthday today.", "A heated meeting was held on the new project.", "The new product presentation was successful.", "Boss beggar's invitation seminar was held.","The staffs went to community service.", "Staffs went to a picnic in the mountain.", "A passionate new staff came in.", "A delicious side dish came out at the cafeteria today.", "Today is a company dinner day once a month.", "Staffs play soccer in the playground in front of the company.", "I congratulated the staff on his(her) birthday today.", "A heated meeting was held on the new project.", "The new product presentation was successful."}
    };

    /// <summary>
    /// Holds 59, the column count of the next grid. Keep it equal to
    /// PositiveStaffEvents.GetLength(1) when editing the rows; otherwise, indexing with this count
    /// as the bound either skips messages or throws.
    /// </summary>
    public static readonly int PositiveStaffMoodCount = 59;
    /// <summary>
    /// Four rows of 59 messages each. For example, [3, 0] is "The laughters flowed among the
    /// staffs.", and [3, 58], the last column, is "The number of staffs is increasing.".
    /// </summary>
    public static string[,] PositiveStaffEvents = {
    { "직원들의 얼굴에 웃음꽃이 피고 있습니다.", "기업 평가 순위가 상승하고 있습니다.", "최고 매출 달성을 기대해도 좋을 것 같습니다.", "모든 것이 순조롭게 진행되고 있습니다.", "고객 만족도가 올라가고 있습니다.", "수출이 계속 늘어나고 있습니다.", "시장 점유율이 점점 늘어나고 있습니다.", "가장 일하기 좋은 회사로 선정되었습니다.","직원수가 점점 늘어나고 있습니다.","새로운 신기술이 개발되어 기업가치가 올랐습니다.", "직원들이 갑자기 웃음을 터뜨립니다.","직원들이 사무실에서 춤을 추고 있습니다.","직원들이 댄스를 추며 출근하고 있습니다.","직원들이 댄스를 추며 퇴근하고 있습니다.","해외 지사의 수가 더욱 증가하고 있습니다.","직원 복지 시설을 더 늘리고 있습니다.","다른 기업에서 본보기로 견학을 오고 있습니다.","보너스 지급으로 직원들의 사기가 더욱 올라갔습니다.","정부에서 주최하는 행사에서 기업부분 대상을 수상했습니다.","직원 만족도 조사에서 1위를 달성했습니다.", "직원 만족도 조사에서 높은 순위를 달성했습니다.","정부에서 주최하는 행사에서 기업부분 장려상을 수상했습니다.","정부에서 주최하는 행사에서 기업부분 우수상을 수상했습니다.", "직원들이 행복한 표정으로 일을 하고 있습니다.", "직원들이 신나게 일을 하고 있습니다.", "직원들이 신나게 일을 하고 있습니다.", "직원들이 웃으며 일을 하고 있습니다.", "직원들이 즐겁게 놀고 있습니다.", "직원들이 거지키우기 게임을 하고 있습니다.", "직원들이 즐겁게 밥을 먹고 있습니다.", "직원들이 즐겁게 회의를 하고 있습니다.", "직원들이 즐겁게 청소를 하고 있습니다.", "오늘은 회사에서 파티가 열렸습니다.","직원들 모두가 참여한 즐거운 회식이 있었습니다.", "월급을 받고 직원들이 기뻐합니다.", "신입 직원들의 환영 파티가 있었습니다.", "은퇴 하는 직원들의 파티가 있었습니다.", "몇몇 직원이 게임을 하고 있습니다.", "몇몇 직원이 이유 없이 웃고 있습니다.", "몇몇 직원이 사장거지의 칭찬을 하고 있습니다.", "직원들이 사장거지를 찬양하고 있습니다.", "직원들이 사장거지에게 무조건적인 신뢰를 보내고 있습니다.", "사장 거지를 신봉하는 직원들이 늘어나고 있습니다.", "사장 거지에게 감사하고 있습니다.", "사장 거지에게 고마워하고 있습니다.", "사장 거지의 경영에 직원들이 행복해 합니다.", "직원들이 즐거운 표정으로 일을 하고 있습니다.", "몇몇 직원이 인터넷 쇼핑 중입니다.", "몇몇 직원이 즐겁게 축구를 하고 있습니다.", "몇몇 직원이 즐겁게 농구를 하고 있습니다.", "몇몇 직원이 즐겁게 야구를 하고 있습니다.", "몇몇 직원이 즐겁게 주짓수를 하고 있습니다.", "몇몇 직원이 행복한 표정으로 잠을 자고 있습니다.", "몇몇 직원이 맛있게 식사를 하고 있습니다.", "몇몇 직원이 웃으며 화장을 고치고 있습니다.", "몇몇 직원이 즐겁게 노래를 부르고 있습니다.", "몇몇 직원이 신나게 춤을 추고 있습니다.", "몇몇 직원이 회사에서 농담을 주고 받고 있습니다.", "우수한 경영으로 대통령 장관상을 수상했습니다." },
    { "社員たちが明るい顔をしています。", "企業の評価順位が上がっています。", "最高売り出し達成を期待してもよさそうです。", "すべてが順調に進んでいます。", "お客さんの満足度が上がっています。", "輸出がだんだん増えています。", "市場占有率がだんだん広がっています。", "最も働きたい会社で選定されました。","社員の人数がだんだん増えています。","新しい記述が開発され企業価値が上がりました。", "社員たちが明るい顔をしています。", "企業の評価順位が上がっています。", "最高売り出し達成を期待してもよさそうです。", "すべてが順調に進んでいます。", "お客さんの満足度が上がっています。", "輸出がだんだん増えています。", "市場占有率がだんだん広がっています。", "最も働きたい会社で選定されました。","社員の人数がだんだん増えています。","新しい記述が開発され企業価値が上がりました。", "社員たちが明るい顔をしています。", "企業の評価順位が上がっています。", "最高売り出し達成を期待してもよさそうです。", "すべてが順調に進んでいます。", "お客さんの満足度が上がっています。", "輸出がだんだん増えています。", "市場占有率がだんだん広がっています。", "最も働きたい会社で選定されました。","社員の人数がだんだん増えています。","新しい記述が開発され企業価値が上がりました。", "社員たちが明るい顔をしています。", "企業の評価順位が上がっています。", "最高売り出し達成を期待してもよさそうです。", "すべてが順調に進んでいます。", "お客さんの満足度が上がっています。", "輸出がだんだん増えています。", "市場占有率がだんだん広がっています。", "最も働きたい会社で選定されました。","社員の人数がだんだん増えています。","新しい記述が開発され企業価値が上がりました。", "社員たちが明るい顔をしています。", "企業の評価順位が上がっています。", "最高売り出し達成を期待してもよさそうです。", "すべてが順調に進んでいます。", "お客さんの満足度が上がっています。", "輸出がだんだん増えています。", "市場占有率がだんだん広がっています。", "最も働きたい会社で選定されました。","社員の人数がだんだん増えています。","新しい記述が開発され企業価値が上がりました。", "社員たちが明るい顔をしています。", "企業の評価順位が上がっています。", "最高売り出し達成を期待してもよさそうです。", "すべてが順調に進んでいます。", "お客さんの満足度が上がっています。", "輸出がだんだん増えています。", "市場占有率がだんだん広がっています。", "最も働きたい会社で選定されました。","社員の人数がだんだん増えています。" },
    { "职员们脸上满是笑容开花了", "企业评价顺位上升了", "可以期待最高销售额的达成", "一切都在顺利进行中", "客人们的满足度越来越上升中", "出售继续在增加", "市场占有率逐渐增加中", "被选为最好的上班的公司","职员数越来越增加了","新技术的开发提高了企业价值", "职员们脸上满是笑容开花了", "企业评价顺位上升了", "可以期待最高销售额的达成", "一切都在顺利进行中", "客人们的满足度越来越上升中", "出售继续在增加", "市场占有率逐渐增加中", "被选为最好的上班的公司","职员数越来越增加了","新技术的开发提高了企业价值", "职员们脸上满是笑容开花了", "企业评价顺位上升了", "可以期待最高销售额的达成", "一切都在顺利进行中", "客人们的满足度越来越上升中", "出售继续在增加", "市场占有率逐渐增加中", "被选为最好的上班的公司","职员数越来越增加了","新技术的开发提高了企业价值", "职员们脸上满是笑容开花了", "企业评价顺位上升了", "可以期待最高销售额的达成", "一切都在顺利进行中", "客人们的满足度越来越上升中", "出售继续在增加", "市场占有率逐渐增加中", "被选为最好的上班的公司","职员数越来越增加了","新技术的开发提高了企业价值", "职员们脸上满是笑容开花了", "企业评价顺位上升了", "可以期待最高销售额的达成", "一切都在顺利进行中", "客人们的满足度越来越上升中", "出售继续在增加", "市场占有率逐渐增加中", "被选为最好的上班的公司","职员数越来越增加了","新技术的开发提高了企业价值", "职员们脸上满是笑容开花了", "企业评价顺位上升了", "可以期待最高销售额的达成", "一切都在顺利进行中", "客人们的满足度越来越上升中", "出售继续在增加", "市场占有率逐渐增加中", "被选为最好的上班的公司","职员数越来越增加了" },
    { "The laughters flowed among the staffs.", "The ranking of corporate assessment is rising.", "You can expect to see the highest sales achievement.", "Everything is going well.", "Customer satisfaction is rising.", "Exports continue to increase.", "Market share is increasing.", "It was selected as the best company to work for.","The number of staffs is increasing.","A new technology has been developed and corporate value has increased.", "The laughters flowed among the staffs.", "The ranking of corporate assessment is rising.", "You can expect to see the highest sales achievement.", "Everything is going well.", "Customer satisfaction is rising.", "Exports continue to increase.", "Market share is increasing.", "It was selected as the best company to work for.","The number of staffs is increasing.","A new technology has been developed and corporate value has increased.", "The laughters flowed among the staffs.", "The ranking of corporate assessment is rising.", "You can expect to see the highest sales achievement.", "Everything is going well.", "Customer satisfaction is rising.", "Exports continue to increase.", "Market share is increasing.", "It was selected as the best company to work for.","The number of staffs is increasing.","A new technology has been developed and corporate value has increased.", "The laughters flowed among the staffs.", "The ranking of corporate assessment is rising.", "You can expect to see the highest sales achievement.", "Everything is going well.", "Customer satisfaction is rising.", "Exports continue to increase.", "Market share is increasing.", "It was selected as the best company to work for.","The number of staffs is increasing.","A new technology has been developed and corporate value has increased.", "The laughters flowed among the staffs.", "The ranking of corporate assessment is rising.", "You can expect to see the highest sales achievement.", "Everything is going well.", "Customer satisfaction is rising.", "Exports continue to increase.", "Market share is increasing.", "It was selected as the best company to work for.","The number of staffs is increasing.","A new technology has been developed and corporate value has increased.", "The laughters flowed among the staffs.", "The ranking of corporate assessment is rising.", "You can expect to see the highest sales achievement.", "Everything is going well.", "Customer satisfaction is rising.", "Exports continue to increase.", "Market share is increasing.", "It was selected as the best company to work for.","The number of staffs is increasing." }
    };

    //default_Acquisition_Data    
    public static readonly int WelcomeEventCount = 18;
    /// <summary>
    /// Eighteen columns per row, matching WelcomeEventCount above. For example, [3, 13] is "Boss
    /// beggar has taken over the company.", and the valid columns run from 0 to 17.
    /// </summary>
    public static string[,] BossWelcomeMessages = {
    { "직원들 모두가 사장 거지를 환영합니다.", "직원들이 사장거지를 형식적으로 환영합니다.", "직원들이 사장거지를 가식적으로 환영합니다.", "직원들이 사장거지를 열렬히 환영합니다.", "직원들이 사장거지를 시큰둥하게 환영합니다.", "직원들이 사장거지를 겉으로만 환영합니다.", "직원들이 사장거지를 가슴 깊이 환영합니다.", "직원들이 사장거지를 기뻐하며 환영합니다.", "직원들이 사장거지를 우러러보며 환영합니다.", "직원들이 사장거지를 찬양하며 환영합니다.", "직원들이 사장 거지를 웃는 얼굴로 쳐다보며 손뼉을 칩니다.", "사장 거지의 알바 친구들이 몰려와서 축하해주고 있습니다.", "사장 거지가 확신에 찬 표정을 짓고 있습니다.", "사장 거지가 기업을 전격 인수 하였습니다.", "사장 거지의 인수 결정이 확정되었습니다.", "사장거지의 인수 소식에 기업의 성장기대가 높아지고 있습니다.", "기업의 인수가 매듭지어졌습니다.", "사장거지의 인수에 따라 기업의 매출이 상승세를 띠고있습니다." },
    { "社員たちが社長ベガーを歓迎します。", "社員たちが社長ベガーを形式的に歓迎します。", "社員たちが社長ベガーを見せかけばかりで歓迎します。", "社員たちが社長ベガーを熱烈に歓迎します。", "社員たちが社長ベガーを生意気な態度で歓迎します。", "社員たちが社長ベガーをうわべだけで歓迎します。", "社員たちが社長ベガーを胸底深く歓迎します。", "社員たちが社長ベガーを喜びながら歓迎します。", "社員たちが社長ベガーを仰ぎ見ながら歓迎します。", "社員たちが社長ベガーをたたえながら歓迎します。", "社員たちが社長ベガーを微笑み掛けながら手をたたきます。", "社長ベガーのバイトの友達が来て祝ってくれています。", "社長ベガーが自信に満ちた表情をしています。", "社長ベガーが企業を引き受けました。", "社長ベガーの引き受け決定が確定されました。", "社長ベガーの引き受けの通信で企業の成長期待が高くなっています。", "企業の引き受けが決まりました。", "社長ベガーの引き受けで企業の売り出しが上がっています。" },
    { "职员们都欢迎老板乞丐", "职员们形式上欢迎老板乞丐", "职员们虚情假意的欢迎老板乞丐", "职员们热烈欢迎的老板乞丐", "职员们不乐意的欢迎老板乞丐", "职员们表面上欢迎老板乞丐", "职员们深表欢迎老板乞丐", "职员们高兴得欢迎老板乞丐","职员们敬仰欢迎老板乞丐", "职员们赞扬着欢迎老板乞丐",  "职员们笑着看着老板乞丐鼓掌" ,"老板乞丐的兼职朋友们聚过来祝贺", "老板乞丐一脸确信的表情", "老板乞丐全面收购了企业", "老板乞丐确定收购了", "听到总经理收购消息 企业的成长期待在提高", "企业的收购结束了", "随着老板乞丐的收购企业的销售上升了" },
    { "All the staffs welcome the boss beggar.", "Staffs welcome formally the boss beggar.", "Staffs welcome pretentiously the boss beggar pretentiously.", "Staffs welcome warmly the boss beggar.", "Staffs welcome apathetically the boss beggar.", "Staffs welcome superficially the boss beggar.", "Staffs welcome the boss beggar deep in their heart.", "Staffs welcome the boss beggar with great joy.","Staffs look up and welcome the boss beggar.", "Staffs welcome admiring the boss beggar.",  "Staffs clap their hands with a smile at the boss beggar." ,"Boss beggar's part-timers, are pouring in to congratulate him.", "Boss beggar has a confident look on his face.", "Boss beggar has taken over the company.", "Boss beggar's decision on the takeover has been finalized.", "The company's growth expectations for the news of boss beggar's takeover are increasing.", "The company takeover  was closed.", "The company's sales have been on the rise as a result of the boss beggar's takeover." }
    };

    /// <summary>
    /// Holds 11, the column count of InvestmentEvents, so the valid columns are 0 to 10. Keep it in
    /// step with the grid when its rows change.
    /// </summary>
    public static readonly int InvestmentEventCount = 11;
    /// <summary>
    /// Four rows of eleven messages each. The last column, [3, 10], is "The boss beggar's
    /// investment is a record.", and a column of 11 or more throws IndexOutOfRangeException.
    /// </summary>
    public static string[,] InvestmentEvents = {
    { "사장 거지의 투자로 회사는 더욱 발전할 것입니다.", "사장 거지의 용기 있는 투자 결단에 직원들이 감탄합니다.", "몇몇 직원들이 사장 거지의 용기에 깜짝 놀랍니다.", "사장 거지의 투자로 결국 더 나은 미래가 펼쳐질 것입니다.", "사장 거지의 투자 소식에 주가가 폭등하고 있습니다.", "사장 거지의 투자로 사업확장이 본격화되었습니다.", "기업의 규모가 세계적으로 도약해나가고 있습니다.", "기업의 직원들이 새로운 투자에 기뻐하고 있습니다.", "사장 거지의 직접 투자가 본격화되었습니다.","기업의 투자가 대폭 늘어났습니다.","사장거지의 투자는 기록적입니다." },
    { "社長ベガーの投資で会社は発展するはずです。", "社長ベガーの勇気ある投資決断に社員たちが感心します。", "ある社員たちは社長ベガーの勇気にびっくりします。", "社長ベガーの投資でもっと素敵な未来があるはずです。",  "社長ベガーの投資の話で株価が暴騰しています。" ,"社長ベガーの投資で事業の拡張が本格化しはじめました。", "企業の規模が世界的に広がっています。", "企業の社員たちが新しい投資に喜んでいます。", "社長ベガーの直接投資が本格化しました。","企業の投資が大幅に増えました。","社長ベガーの投資は記録的です。" },
    { "在老板乞丐的投资下公司得到更大的发展", "老板乞丐勇敢的投资结论职员们赞叹不已", "几个职员被老板乞丐的勇气吓了一跳", "老板乞丐投资结果能更创好未来", "老板乞丐公司投资消息使股价暴涨" ,"由于老板乞丐的投资事业全面扩张", "企业的规模正在走向世界", "企业的职员们因为新的投资而高兴着呢", "老板乞丐亲自投资正式开始了","企业的投资大幅增加","老板乞丐投资是有记录的"  },
    { "The company will be further developed with the boss beggar's investment.", "Staffs are impressed with the courageous investment decision of the boss beggar.", "Some staffs are surprised by the boss beggar's courage.", "The boss beggar's investment will lead to a better future.", "Stock prices are skyrocketing because of the news of the boss beggar's investment.", "The expansion of the business has begun in earnest with the investment of the boss beggar.", "The size of the company is making a leap globally.", "The company staffs are delighted with the new investment." , "The boss beggar's direct investment has begun in earnest.","The company investment has increased dramatically.","The boss beggar's investment is a record." }
    };

    /// <summary>
    /// Holds 7, matching the column count of CompanySaleEvents, so the valid columns run from 0 to
    /// 6.
    /// </summary>
    public static readonly int SaleEventCount = 7;
    /// <summary>
    /// Four rows of seven messages each. The first six columns describe staff reactions, and the
    /// last column, [3, 6], is a question about the company's fate. Any column from 0 to 6 returns
    /// a complete sentence, with no slot for a value.
    /// </summary>
    public static string[,] CompanySaleEvents = {
    { "직원들이 담담한 표정으로 받아들입니다.", "직원들이 당황해합니다.", "직원들이 계속 이 회사를 맡아달라고 시위합니다.", "직원들이 눈물을 흘립니다.", "직원들이 좌절하고 있습니다.", "직원들이 사장거지 집 앞에 몰려와 시위합니다.", "사장 거지 기습 매각 기업의 운명은?" },
    { "社員たちが淡々と受け入れてます。", "社員たちがあわてています。", "社員たちがずっとこの会社を引き受けてほしいと示威します。", "社員たちが涙を流します。", "社員たちが挫折しています。", "社員たちが社長ベガーの家の前で示威します。", "社長ベガーの奇襲売却、企業の運命は？" },
    { "职员们平静的接受了", "职员们很惊慌", "职员们示威要求继续经营这家公司。", "职员们流泪了", "职员们正在沮丧", "职员们聚集在老板乞丐住宅前面示威。", "老板乞丐突袭出售企业的命运?" },
    { "Staffs take it with a calm look.", "Staffs are embarrassed.", "Staffs continue to protest to take charge of the company." , "Staffs shed tears.", "Staffs are frustrated.", "Staffs rush to the front of the boss's house and demonstrate." , "What is the fate of the company after the sudden sale of the boss beggar?" }
    };
}
