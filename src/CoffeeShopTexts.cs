/// <summary>
/// Holds the coffee-shop labels as four-entry static arrays in Korean, Japanese, Chinese and
/// English order; all three drinks show the same cost text in every language.
/// </summary>
public class CoffeeShopTexts {
    /// <summary>
    /// The English entry is string.Empty, so an English count shows with no unit after it.
    /// </summary>
    public static readonly string[] StampCountUnit = new string[]{"회", "回", "次", string.Empty};
    public static readonly string[] AmericanoPurchaseButton = new string[]{"아메리카노 구입", "アメリカノ購入", "购买美式咖啡", "Buy americano"};
    public static readonly string[] AmericanoCostLabel = new string[]{"비용 : 10,000원", "費用 : 10,000円", "费用 : 10000元", "Cost : 10,000$"};
    public static readonly string[] CafeLattePurchaseButton = new string[]{"카페라떼 구입", "カフェラテ購入", "购买拿铁咖啡", "Buy cafe latte"};
    public static readonly string[] CafeLatteCostLabel = new string[]{"비용 : 10,000원", "費用 : 10,000円", "费用 : 10000元", "Cost : 10,000$"};
    public static readonly string[] CafeMochaPurchaseButton = new string[]{"카페모카 구입", "カフェモカ購入", "购买咖啡摩卡", "Buy cafe mocha"};
    public static readonly string[] CafeMochaCostLabel = new string[]{"비용 : 10,000원", "費用 : 10,000円", "费用 : 10000元", "Cost : 10,000$"};
    /// <summary>
    /// Every entry has three lines: a heading in brackets, a total of 10 stamps, and the reward;
    /// the English entry gives the 10 without a word for total.
    /// </summary>
    public static readonly string[] CouponStampRewardText = new string[]{"[쿠폰 도장]\n        / 총 10회\n보상  : 커피숍 아이템", "[スタンプカード]\n        / 合計１０回\n報酬  : カフェのアイテム", "[优惠券盖章]\n        / 总10次\n奖赏  : 咖啡厅商品", "[Coupon]\n        / 10 \nReward  : item of coffee shop"};

}
