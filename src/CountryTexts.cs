/// <summary>
/// Texts and prices of the country screen and of its tax popup. Every string[] holds one entry per
/// language in the order Korean (0), Japanese (1), Chinese (2), English (3). countryNameList is
/// [language, country] for the 100 countries, and countryCostList gives each country's price: it
/// rises in steps of the leading digit, from 1e15 (below the dearest company's 5e15) to 1e26; a
/// country's tax is 2e-6 of its price each second.
/// </summary>
public static class CountryTexts
{
    /// <summary>
    /// Rows are languages and columns are countries, so countryNameList[3, 0] is "Country 1" and
    /// column i names country i + 1. GetLength(1) is 100.
    /// </summary>
    public static readonly string[,] countryNameList = {
        {"나라 1", "나라 2", "나라 3", "나라 4", "나라 5", "나라 6", "나라 7", "나라 8", "나라 9", "나라 10", "나라 11", "나라 12", "나라 13", "나라 14", "나라 15", "나라 16", "나라 17", "나라 18", "나라 19", "나라 20", "나라 21", "나라 22", "나라 23", "나라 24", "나라 25", "나라 26", "나라 27", "나라 28", "나라 29", "나라 30", "나라 31", "나라 32", "나라 33", "나라 34", "나라 35", "나라 36", "나라 37", "나라 38", "나라 39", "나라 40", "나라 41", "나라 42", "나라 43", "나라 44", "나라 45", "나라 46", "나라 47", "나라 48", "나라 49", "나라 50", "나라 51", "나라 52", "나라 53", "나라 54", "나라 55", "나라 56", "나라 57", "나라 58", "나라 59", "나라 60", "나라 61", "나라 62", "나라 63", "나라 64", "나라 65", "나라 66", "나라 67", "나라 68", "나라 69", "나라 70", "나라 71", "나라 72", "나라 73", "나라 74", "나라 75", "나라 76", "나라 77", "나라 78", "나라 79", "나라 80", "나라 81", "나라 82", "나라 83", "나라 84", "나라 85", "나라 86", "나라 87", "나라 88", "나라 89", "나라 90", "나라 91", "나라 92", "나라 93", "나라 94", "나라 95", "나라 96", "나라 97", "나라 98", "나라 99", "나라 100"},
        {"国 1", "国 2", "国 3", "国 4", "国 5", "国 6", "国 7", "国 8", "国 9", "国 10", "国 11", "国 12", "国 13", "国 14", "国 15", "国 16", "国 17", "国 18", "国 19", "国 20", "国 21", "国 22", "国 23", "国 24", "国 25", "国 26", "国 27", "国 28", "国 29", "国 30", "国 31", "国 32", "国 33", "国 34", "国 35", "国 36", "国 37", "国 38", "国 39", "国 40", "国 41", "国 42", "国 43", "国 44", "国 45", "国 46", "国 47", "国 48", "国 49", "国 50", "国 51", "国 52", "国 53", "国 54", "国 55", "国 56", "国 57", "国 58", "国 59", "国 60", "国 61", "国 62", "国 63", "国 64", "国 65", "国 66", "国 67", "国 68", "国 69", "国 70", "国 71", "国 72", "国 73", "国 74", "国 75", "国 76", "国 77", "国 78", "国 79", "国 80", "国 81", "国 82", "国 83", "国 84", "国 85", "国 86", "国 87", "国 88", "国 89", "国 90", "国 91", "国 92", "国 93", "国 94", "国 95", "国 96", "国 97", "国 98", "国 99", "国 100"},
        {"国家 1", "国家 2", "国家 3", "国家 4", "国家 5", "国家 6", "国家 7", "国家 8", "国家 9", "国家 10", "国家 11", "国家 12", "国家 13", "国家 14", "国家 15", "国家 16", "国家 17", "国家 18", "国家 19", "国家 20", "国家 21", "国家 22", "国家 23", "国家 24", "国家 25", "国家 26", "国家 27", "国家 28", "国家 29", "国家 30", "国家 31", "国家 32", "国家 33", "国家 34", "国家 35", "国家 36", "国家 37", "国家 38", "国家 39", "国家 40", "国家 41", "国家 42", "国家 43", "国家 44", "国家 45", "国家 46", "国家 47", "国家 48", "国家 49", "国家 50", "国家 51", "国家 52", "国家 53", "国家 54", "国家 55", "国家 56", "国家 57", "国家 58", "国家 59", "国家 60", "国家 61", "国家 62", "国家 63", "国家 64", "国家 65", "国家 66", "国家 67", "国家 68", "国家 69", "国家 70", "国家 71", "国家 72", "国家 73", "国家 74", "国家 75", "国家 76", "国家 77", "国家 78", "国家 79", "国家 80", "国家 81", "国家 82", "国家 83", "国家 84", "国家 85", "国家 86", "国家 87", "国家 88", "国家 89", "国家 90", "国家 91", "国家 92", "国家 93", "国家 94", "国家 95", "国家 96", "国家 97", "国家 98", "国家 99", "国家 100"},
        {"Country 1", "Country 2", "Country 3", "Country 4", "Country 5", "Country 6", "Country 7", "Country 8", "Country 9", "Country 10", "Country 11", "Country 12", "Country 13", "Country 14", "Country 15", "Country 16", "Country 17", "Country 18", "Country 19", "Country 20", "Country 21", "Country 22", "Country 23", "Country 24", "Country 25", "Country 26", "Country 27", "Country 28", "Country 29", "Country 30", "Country 31", "Country 32", "Country 33", "Country 34", "Country 35", "Country 36", "Country 37", "Country 38", "Country 39", "Country 40", "Country 41", "Country 42", "Country 43", "Country 44", "Country 45", "Country 46", "Country 47", "Country 48", "Country 49", "Country 50", "Country 51", "Country 52", "Country 53", "Country 54", "Country 55", "Country 56", "Country 57", "Country 58", "Country 59", "Country 60", "Country 61", "Country 62", "Country 63", "Country 64", "Country 65", "Country 66", "Country 67", "Country 68", "Country 69", "Country 70", "Country 71", "Country 72", "Country 73", "Country 74", "Country 75", "Country 76", "Country 77", "Country 78", "Country 79", "Country 80", "Country 81", "Country 82", "Country 83", "Country 84", "Country 85", "Country 86", "Country 87", "Country 88", "Country 89", "Country 90", "Country 91", "Country 92", "Country 93", "Country 94", "Country 95", "Country 96", "Country 97", "Country 98", "Country 99", "Country 100"} };
    /// <summary>
    /// Entry i costs (i % 9 + 1) * 10^(15 + i / 9): index 9 is 1e16, index 13 is 5e16 and index 99
    /// is 1e26. Index i prices the country in column i of countryNameList. From index 36 (1e19) the
    /// prices pass long's maximum of about 9.2e18, which is why they are doubles. At 2e-6 a second,
    /// index 0 pays 2e9 a second.
    /// </summary>
    public static readonly double[] countryCostList = { 1e15, 2e15, 3e15, 4e15, 5e15, 6e15, 7e15, 8e15, 9e15, 1e16, 2e16, 3e16, 4e16, 5e16, 6e16, 7e16, 8e16, 9e16, 1e17, 2e17, 3e17, 4e17, 5e17, 6e17, 7e17, 8e17, 9e17, 1e18, 2e18, 3e18, 4e18, 5e18, 6e18, 7e18, 8e18, 9e18, 1e19, 2e19, 3e19, 4e19, 5e19, 6e19, 7e19, 8e19, 9e19, 1e20, 2e20, 3e20, 4e20, 5e20, 6e20, 7e20, 8e20, 9e20, 1e21, 2e21, 3e21, 4e21, 5e21, 6e21, 7e21, 8e21, 9e21, 1e22, 2e22, 3e22, 4e22, 5e22, 6e22, 7e22, 8e22, 9e22, 1e23, 2e23, 3e23, 4e23, 5e23, 6e23, 7e23, 8e23, 9e23, 1e24, 2e24, 3e24, 4e24, 5e24, 6e24, 7e24, 8e24, 9e24, 1e25, 2e25, 3e25, 4e25, 5e25, 6e25, 7e25, 8e25, 9e25, 1e26 };
    /// <summary>
    /// The trailing space keeps the label apart from a price written right after it.
    /// </summary>
    public static readonly string[] startLocalizationList = { "가격: ", "価格: ", "价格: ", "Price: " };
    public static readonly string[] investmentLocalizationList = { "투자 완료", "投資済み", "已投资", "Invested" };
    /// <summary>
    /// These one-row lists use the same language index as the rows of countryNameList, so index 3
    /// of each is the English text.
    /// </summary>
    public static readonly string[] Title = { "국가", "国家", "国家", "Countries" };
    public static readonly string[] Info = { "나라를 사면 매초 세금이 들어옵니다.", "国を買うと毎秒税金が入ります。", "购买国家后每秒都会收到税金。", "Each country you buy pays tax every second." };
    public static readonly string[] GetMoney = { "세금 받기", "税金を受け取る", "领取税金", "Collect tax" };
    public static readonly string[] TotalTax = { "모인 세금", "たまった税金", "累计税金", "Tax collected" };
    /// <summary>
    /// The suffix's 100 matches the 100 countries in countryNameList and countryCostList; changing
    /// the number of countries means changing this text in all four languages.
    /// </summary>
    public static readonly string[] HappyCountryPrefix = { "행복한 나라: ", "幸せな国: ", "幸福的国家: ", "Happy countries: " };
    public static readonly string[] HappyCountrySuffix = { " / 100", " / 100", " / 100", " / 100" };
    /// <summary>
    /// The popup opens size and colour tags before the amount; the suffix closes them, and stays
    /// readable whether the amount comes before it or after it.
    /// </summary>
    public static readonly string[] CollectPromptTexts = { "나라에서 모인 세금을 받을까요?", "国からたまった税金を受け取りますか？", "要领取各国的税金吗？", "Collect the tax from your countries?" };
    /// <summary>
    /// The tags close color before size, so the text they follow must open size first and color
    /// second for the rich-text nesting to match.
    /// </summary>
    public static readonly string[] CollectSuffixTexts = { "</color></size>", "</color></size>", "</color></size>", "</color></size>" };
    /// <summary>
    /// Label of the first yes button, in the same four languages.
    /// </summary>
    public static readonly string[] YesOptionLabels0 = { "받기", "受け取る", "领取", "Collect" };
    /// <summary>
    /// The popup's three yes buttons collect alike, so they share one label and one message.
    /// </summary>
    public static readonly string[] YesOptionLabels1 = YesOptionLabels0;
    /// <summary>
    /// YesOptionLabels1 and YesOptionLabels2 refer to the same array object as YesOptionLabels0.
    /// readonly fixes only the reference, so setting an element through any of the three names
    /// changes all three.
    /// </summary>
    public static readonly string[] YesOptionLabels2 = YesOptionLabels0;
    /// <summary>
    /// Label of the button that closes the popup without collecting.
    /// </summary>
    public static readonly string[] NoOptionLabels = { "닫기", "閉じる", "关闭", "Close" };
    /// <summary>
    /// Each message takes the collected amount straight after it.
    /// </summary>
    public static readonly string[] GetCashMessages = { "세금을 받았습니다.\n", "税金を受け取りました。\n", "已领取税金。\n", "Tax collected.\n" };
    /// <summary>
    /// Same array object as GetCashMessages, so every name gives identical text; the trailing \n
    /// puts the amount on the line below the message.
    /// </summary>
    public static readonly string[] CollectedTexts = GetCashMessages;
    /// <summary>
    /// A third name for the same array, with the same shared-element rule as the yes labels.
    /// </summary>
    public static readonly string[] CashCollectedMessages = GetCashMessages;
}
