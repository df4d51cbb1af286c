/// <summary>
/// Texts, prices and points of the town's donations. Every string[] holds one entry per language in
/// the order Korean (0), Japanese (1), Chinese (2), English (3); the [language, i] tables hold the 11
/// one-time donations. Each donation costs ten times the one before, from 1e9 (the free donation
/// starts at 5e11) to 1e19, and gives 10 more points than the one before, from 10 to 110.
/// </summary>
public static class DonateTexts
{
    public static readonly string[,] texts = {
        { "기부 1", "기부 2", "기부 3", "기부 4", "기부 5", "기부 6", "기부 7", "기부 8", "기부 9", "기부 10", "기부 11" },
        { "寄付 1", "寄付 2", "寄付 3", "寄付 4", "寄付 5", "寄付 6", "寄付 7", "寄付 8", "寄付 9", "寄付 10", "寄付 11" },
        { "捐款 1", "捐款 2", "捐款 3", "捐款 4", "捐款 5", "捐款 6", "捐款 7", "捐款 8", "捐款 9", "捐款 10", "捐款 11" },
        { "Donation 1", "Donation 2", "Donation 3", "Donation 4", "Donation 5", "Donation 6", "Donation 7", "Donation 8", "Donation 9", "Donation 10", "Donation 11" } };
    /// <summary>
    /// The bought slot names its donation as the unbought slot does: the same table.
    /// </summary>
    public static readonly string[,] DonateNames = texts;
    public static readonly double[] cost = { 1e9, 1e10, 1e11, 1e12, 1e13, 1e14, 1e15, 1e16, 1e17, 1e18, 1e19 };
    /// <summary>
    /// The points a donation adds when bought (level), when the total is counted again (DonatePoint)
    /// and on its slot (DonatePoints) must agree, so the three names share one table.
    /// </summary>
    public static readonly int[] level = { 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110 };
    public static readonly int[] DonatePoint = level;
    public static readonly int[] DonatePoints = level;
    /// <summary>
    /// Indexed by chapter (the donation) alone, so the same in every language.
    /// </summary>
    public static readonly string[] ChapterNames = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11" };
    public static readonly string[] EpisodeClearPrefix = { "기부 이야기 ", "寄付の話 その", "捐款故事第", "Donation story " };
    public static readonly string[] EpisodeClearSuffix = { "편을 다 봤습니다!", " を見終わりました！", "集已看完！", " finished!" };
    public static readonly string[] RankButton = { "랭킹", "ランキング", "排行榜", "Ranking" };
    public static readonly string[] Info = { "기부하면 기부 포인트를 받습니다.", "寄付すると寄付ポイントがもらえます。", "捐款可以获得捐款积分。", "Donating earns donation points." };
    public static readonly string[] FreeDonateName = { "자유 기부", "自由寄付", "自由捐款", "Free donation" };
    /// <summary>
    /// The slot adds the donation's points and closes the colour tag opened here.
    /// </summary>
    public static readonly string[] DonateDoneLabel = { " 완료\n<color=yellow>+", " 完了\n<color=yellow>+", " 完成\n<color=yellow>+", " done\n<color=yellow>+" };
    public static readonly string[] TotalDonateLabel = { "총 기부금: ", "寄付金の合計: ", "捐款总额: ", "Total donated: " };
    /// <summary>
    /// Opens a colour tag that the caller closes after the points.
    /// </summary>
    public static readonly string[] DonatePointLabel = { "\n기부 포인트: <color=yellow>", "\n寄付ポイント: <color=yellow>", "\n捐款积分: <color=yellow>", "\nDonation points: <color=yellow>" };
    public static readonly string[] CostLabels = { "돌려받을 기부금: ", "返金される寄付金: ", "可退还的捐款: ", "Donations to refund: " };
    /// <summary>
    /// [language, message]: the free donation shows one at random, then the amount and the suffix.
    /// </summary>
    public static readonly string[,] FreeDonateMessages = {
        { "고맙습니다!", "따뜻한 마음이 전해졌습니다.", "좋은 곳에 쓰겠습니다." },
        { "ありがとうございます！", "温かい気持ちが届きました。", "大切に使わせていただきます。" },
        { "谢谢！", "温暖的心意已送到。", "我们会好好使用的。" },
        { "Thank you!", "Your kindness has arrived.", "It will be put to good use." } };
    public static readonly int FreeDonateMessageCount = 3;
    public static readonly string[] DonateCostSuffix = { " 기부</color>", " 寄付</color>", " 捐款</color>", " donated</color>" };
    public static readonly string[] DonatePointGainPrefix = { "천사가 기부 포인트 ", "天使から寄付ポイント ", "天使给了你捐款积分 ", "An angel gave you " };
    public static readonly string[] DonatePointGainSuffix = { "점을 주었습니다!", " をもらいました！", " 分！", " donation points!" };
}
