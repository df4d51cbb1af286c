/// <summary>
/// Supplies the text for the collection and status screen as static four-entry arrays in Korean,
/// Japanese, Chinese and English order. Most arrays are fragments rather than whole sentences.
/// Several open a rich-text size or color tag and leave it unclosed, and another array begins or
/// ends with the matching closing tag, so they only form valid markup when they are joined in that
/// order. Spacing and tags also differ between the languages of a single field, so an edit to one
/// entry may need checking against the fragment beside it.
/// </summary>
public class CollectionStatusTexts {
    public static readonly string[] BasicCategoryLabel = new string[]{"기본", "基本", "基本", "Basic"};
    /// <summary>
    /// The Chinese and English entries lack the leading space that the Korean and Japanese entries
    /// start with.
    /// </summary>
    public static readonly string[] RemainingPointsLabel = new string[]{" 남은 포인트 수 : ", " 残りポイント : ", "剩余积分数 : ", "Remaining points : "};
    /// <summary>
    /// Opens a size 22 tag and a parenthesis; PointsSuffix ends with ")&lt;/size&gt;", which closes
    /// both.
    /// </summary>
    public static readonly string[] TotalPointsPrefix = new string[]{"<size=22>(총 포인트 ", "<size=22>(合計ポイント ", "<size=22>(总积分数 ", "<size=22>(Total point "};
    /// <summary>
    /// The base of 10 is literal text in every entry; only the item amount, and after
    /// DonatePointsSuffix the donate amount, are left open at the end of the text.
    /// </summary>
    public static readonly string[] PointsFormulaItem = new string[]{" = 기본 10 + 아이템 ", " = 基本 10 + アイテム", "= 基本 10 + 商品 ", " = Basic 10 + item"};
    public static readonly string[] DonatePointsSuffix = new string[]{" + 기부포인트 ", " + 寄付ポイント ", " + 捐款积分", " + Donate point"};
    /// <summary>
    /// Leaves &lt;color=lime&gt; open; TapGoldEffectText begins with &lt;/color&gt;, so anything
    /// placed between the two renders lime.
    /// </summary>
    public static readonly string[] BossBeggarPowerLabel = new string[]{" 사장거지의 힘 : <color=lime>", " 社長ベガーの力 : <color=lime>", " 老板乞丐的力量 : <color=lime>", "Boss beggar's power : <color=lime>"};
    /// <summary>
    /// Closes the lime color and opens a yellow one that PercentBonusSuffix closes; only the
    /// Japanese entry also opens &lt;size=20&gt;, which only the Japanese PercentBonusSuffix entry
    /// closes.
    /// </summary>
    public static readonly string[] TapGoldEffectText = new string[]{" </color> \n <color=yellow>(효과 : 탭당 돈 ", " </color> \n <color=yellow><size=20>(効果 : タップ収入ゴールド ", "</color> \n <color=yellow>(效果 : 嗒算钱 ", "</color> \n <color=yellow>(Effect : gold per tab"};
    /// <summary>
    /// Follows the same lime-open pattern as BossBeggarPowerLabel and is closed by the leading
    /// &lt;/color&gt; of SecondGoldEffectText.
    /// </summary>
    public static readonly string[] PartTimerProtectorLabel = new string[]{" 알바의 수호자 : <color=lime> ", " バイトの守護者 : <color=lime> ", " 兼职的守护者 : <color=lime> ", " Protector of part timer : <color=lime> "};
    public static readonly string[] SecondGoldEffectText = new string[]{" </color> \n <color=yellow>(효과 : 초당 돈 ", " </color> \n <color=yellow><size=20>(効果 : 秒収入ゴールド ", " </color> \n <color=yellow>(效果 : 加秒算钱 ", " </color> \n <color=yellow>(Effect : add gold per sec "};
    /// <summary>
    /// Follows the same lime-open pattern and is closed by the leading &lt;/color&gt; of
    /// OfflineRewardEffectText.
    /// </summary>
    public static readonly string[] BeggingGodGiftLabel = new string[]{" 구걸신의 선물 : <color=lime> ", " 物乞いの神のお土産 : <color=lime> ", " 乞讨神的礼物 : <color=lime> ", "Gift of begging god : <color=lime>"};
    public static readonly string[] OfflineRewardEffectText = new string[]{" </color> \n <color=yellow>(효과 : 비접속보상 ", " </color> \n <color=yellow><size=20>(効果 : 非接続報酬 ", " </color> \n <color=yellow>(效果 : 加非连接奖赏 ", " </color> \n <color=yellow>(Effect : add offline reward "};
    /// <summary>
    /// Closes the yellow color opened by each of the three effect texts, and in Japanese also their
    /// size 20 tag; the Chinese entry has no word for "added".
    /// </summary>
    public static readonly string[] PercentBonusSuffix = new string[]{"% 추가)</color>", "% 追加)</size></color>", "% )</color>", "%)</color>"};
    public static readonly string[] ResetPointsButton = new string[]{"포인트 초기화", "ポイント初期化", "积分初始化", "Reset point"};
    public static readonly string[] NoPointsToResetMessage = new string[]{"초기화할 포인트가 없습니다.", "初期化するポイントがありません.", "没有可积分的初始化", "No points to reset"};
    public static readonly string[] ReinforceBossBeggarHint = new string[]{"마을에서 얻은 아이템으로 사장거지를 강화할 수 있습니다.", "タウンで獲得したアイテムで社長ベガーを強化できます。", "村里得到的商品老板乞丐强化了", "You can reinforce the boss beggar with items obtained from the village."};
    /// <summary>
    /// Opens size 22 and yellow; ItemCountLimitSuffix closes the color next to the 11700 total, and
    /// PointsSuffix closes the size.
    /// </summary>
    public static readonly string[] OwnedItemCountLabel = new string[]{"<size=22>보유 아이템 개수 :  <color=yellow>", "<size=22>保有アイテムの数 :  <color=yellow>", "<size=22>持有商品数 :  <color=yellow>", "<size=22>Items : <color=yellow>"};
    public static readonly string[] ItemCountLimitSuffix = new string[]{" </color>/11700개(", " </color>/11700個(", "</color>/11700个", " </color>/11700("};
    public static readonly string[] PointsSuffix = new string[]{"포인트)</size>", "ポイント)</size>", "积分)</size>", "point)</size>"};
    /// <summary>
    /// Only the English entry leaves the relic line without the yellow color that the other three
    /// entries use.
    /// </summary>
    public static readonly string[] ItemGuideText = new string[]{"• 아이템은 '한푼마을'의 여러 장소를 방문하시면, \n일정 확률 또는 출석 보상으로 획득할 수 있습니다.\n• 아이템당 얻을 수 있는 최대 개수는 300개 입니다.\n• <color=yellow>동일한 유물아이템은 획득할 때 마다 포인트가 누적되어 더해집니다.</color>", "• アイテムは「いちもんタウン」のいろんな場所へ訪れると、\n一定な確率や出席報酬で獲得できます。\n• 各アイテムは最大３００個まで獲得できます。\n• <color=yellow>同じ遺物アイテムは獲得するとポイントが\n累積されます。</color>", "• 商品“一分村”的很多场所访问\n一定的概率或出勤奖赏可拿到\n• 最大能拿到的商品数是300个\n• <color=yellow>获得相同的遗物图标时,每个积分\n都会累积增加</color>", "• Items can be obtained with schedule probabilities or  attendance rewards\nif you visit several places of village\n• Max number that can be obtained per item is 300\n• Whenever the same relic items are acquired, points\n are accumulated and added"};
    /// <summary>
    /// Only the English entry leaves out the size 28 tag; BackgroundCountLimitSuffix closes the
    /// color in every entry and the size in the other three.
    /// </summary>
    public static readonly string[] OwnedBackgroundCountLabel = new string[]{"<size=28>보유 배경 개수 :  <color=yellow>", "<size=28>保有背景の数 :  <color=yellow>", "<size=28>持有背景数 :  <color=yellow>", "Backgrounds : <color=yellow>"};
    public static readonly string[] BackgroundCountLimitSuffix = new string[]{"</color> /30 개</size>", "</color> /30 個</size>", "</color> /30 个</size>", "</color> / 30"};
    /// <summary>
    /// Mirrors the background pair with a limit of 10; ClothesCountLimitSuffix also leaves out
    /// &lt;/size&gt; only in English.
    /// </summary>
    public static readonly string[] OwnedClothesCountLabel = new string[]{"<size=28>보유 의류 개수 :  <color=yellow>", "<size=28>保有衣装の数 :  <color=yellow>", "<size=28>持有衣服数 :  <color=yellow>", "Clothes : <color=yellow>"};
    public static readonly string[] ClothesCountLimitSuffix = new string[]{"</color> /10 개</size>", "</color> /10 個</size>", "</color> /10 个</size>", "</color> / 10"};
    /// <summary>
    /// Only the Japanese entry wraps the whole text in a size 22 tag.
    /// </summary>
    public static readonly string[] ClothingGuideText = new string[]{"• 의류는 한푼마을의 <color=yellow>쇼핑몰</color>에서 얻을 수 있습니다.\n• 의류는 다시 되팔 수 없습니다.\n• 사장거지에게 옷을 입혀 새로운 사장거지를 만나보세요!", "<size=22>• 衣装は「いちもんタウン」の<color=yellow>「ショッピングモール」</color>で獲得できます。\n• 衣装は払い戻せません。\n•社長ベガーの着せ替えをして、新しい社長ベガーにお会いしましょう！</size>", "• 衣服在一分村的<color=yellow>购物中心</color>中能拿到\n• 衣服不可以在卖出去\n• 给老板乞丐穿衣服后见新的老板乞丐吧！", "• Clothing can be obtained from the shopping mall of village\n• Clothing cannot be resold\n• Dress up the boss beggar and meet a new boss!"};
    public static readonly string[] ConditionTabLabel = new string[]{"상태", "状態", "状态", "Condition"};
    public static readonly string[] ItemTabLabel = new string[]{"아이템", "アイテム", "商品", "Item"};
    public static readonly string[] BackgroundTabLabel = new string[]{"배경", "背景", "背景", "Background"};
    public static readonly string[] WardrobeTabLabel = new string[]{"옷장", "たんす", "衣服柜", "Wardrobe"};
    /// <summary>
    /// Holds the same four strings as ClothingStoreTexts.BossBeggarLabel, kept as a separate array.
    /// </summary>
    public static readonly string[] BossBeggarLabel = new string[]{"사장 거지", "社長ベガー", "老板乞丐", "Boss beggar"};

    public static readonly string[] HomeSweetHomeText = new string[]{"역시 집이 최고야", "やっぱり家が最高だ", "果然家最棒", "There is no place like home"};
}
