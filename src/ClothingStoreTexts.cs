/// <summary>
/// Holds the clothing-store text as static read-only arrays of four entries each, in Korean,
/// Japanese, Chinese and English order, so one language index picks a matching translation from
/// every field.
/// </summary>
public class ClothingStoreTexts {
    public static readonly string[] ShoppingTodayPrompt = new string[]{"오늘은 무엇을 사볼까?", "今日は何を買おうか？", "今天要买什么呢？", "What am i going to buy today?"};
    public static readonly string[] BossBeggarLabel = new string[]{"사장 거지", "社長ベガー", "老板乞丐", "Boss beggar"};
    public static readonly string[] ClothingStoreTitle = new string[]{"의류 매장", "衣類売り場", "衣服卖场", "Clothing store"};
    /// <summary>
    /// A multi-line guide text in which only the Korean and Japanese entries put the house name
    /// inside a yellow rich-text color tag.
    /// </summary>
    public static readonly string[] ClothingPurchaseGuideText = new string[]{"• 구매한 옷은 <color=yellow>사장거지 집</color>에서 확인 가능 합니다.\n• 옷은 구매 후 되팔수 없습니다.\n• 옷을 구매하면 사장거지의 이미지 또한 달라집니다.\n새로운 사장거지를 만나보세요!", "• 購入した衣装は<color=yellow>「社長ベガーの家」</color>でご確認できます。\n• 衣装は購入した後、払い戻せません。\n• 衣装を購入すると社長ベガーのイメージも変わります。\n新しい社長ベガーにお会いしましょう！", "• 购买的衣服在老板乞丐家可确认\n• 衣服购买后叛卖不了\n• 衣服购买的话老板乞丐的样子也会变\n见新的老板乞丐吧！", "• Purchased clothes can be checked at the house\n• Clothing cannot be resold\n• Buying clothes will also change the boss beggar's image.\nMeet the new boss beggar!"};

}
