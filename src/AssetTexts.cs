/*
 * Holds the asset screen's localized strings as static readonly arrays. Each array has four
 * entries in the order Korean, Japanese, Chinese, English, so one language index picks the
 * matching entry from every array. The class has no behaviour: readers index a field directly. A
 * new language has to be appended at the same position in every array, or the indices stop lining
 * up.
 */
using UnityEngine;

public class AssetTexts
{
	/// <summary>
	/// The public parameterless constructor creates an object with no state; every text member is
	/// static, so no instance is needed to read them.
	/// </summary>
	public AssetTexts() { }
	public static readonly string[] AssetTitle = new string[] { "자 산", "資 産", "家 产", "Assets" };
	public static readonly string[] AssetDescriptions = new string[] { "구입한 자산의 가치는 하락하지 않고 상승합니다.\n단, 상승속도의 차이가 다소 있습니다.", "購入した資産の価値は下落せず、上昇します。\n但し上昇速度の違いは少しあります。", "购买的资产价值不会下降会上升。\n但是上升速度多少有些差异。", "The value of purchased assets only increases.\nHowever, there are some differences in the rise rate." };
	public static readonly string[] CollectionCategory = new string[] { "수 집 품", "     コレクション", "收 集 品", "Collections" };
	public static readonly string[] RealEstateCategory = new string[] { "부 동 산", "不 動 産", "房 地 产", "Real estate" };
	public static readonly string[] StructureCategory = new string[] { "건 축 물", "建 築 物", "建 筑 物", "Structure" };
	/// <summary>
	/// These totals labels end in ": " and expect the amount to be appended straight after them.
	/// The per-item price labels further down end in ":" with no space.
	/// </summary>
	public static readonly string[] TotalPurchaseLabel = new string[] { "총구매가: ", "合計購入価: ", "总购买价: ", "Total purchases price: " };
	public static readonly string[] TotalAssetsLabel = new string[] { "총자산: ", "合計資産: ", "总部家产: ", "Total assets: " };
	public static readonly string[] CollectionPurchaseLabel = new string[] { "수집품 총구매가 : ", "コレクションの合計購入価 : ", "收集品 总购买价 : ", "Total purchased price of collections : " };
	public static readonly string[] RealEstatePurchaseLabel = new string[] { "부동산 총구매가 : ", "不動産の合計購入価 : ", "房地产 总购买价 : ", "Total purchased price of real estate : " };
	public static readonly string[] StructurePurchaseLabel = new string[] { "건축물 총구매가 : ", "建築物の合計購入価 : ", "建筑物 总购买价 : ", "Total purchased price of structure : " };
	public static readonly string[] CollectionAssetsLabel = new string[] { "수집품 총자산 : ", "コレクションの合計資産 : ", "收集品 总家产 : ", "Total assets of collections : " };
	public static readonly string[] RealEstateAssetsLabel = new string[] { "부동산 총자산 : ", "不動産の合計資産 : ", "房地产 总家产 : ", "Total assets of Real estate : " };
	public static readonly string[] StructureAssetsLabel = new string[] { "건축물 총자산 : ", "建築物の合計資産 : ", "建筑物 总家产 : ", "Total assets of structure : " };
	/// <summary>
	/// readonly only fixes which array each field refers to. Its elements can still be reassigned
	/// at runtime, and that would change the text for every reader.
	/// </summary>
	public static readonly string[] SellAllConfirmMessage = new string[] { "자산을 모두 판매하시겠습니까?", "すべての資産を販売しますか？", "全部家产都要销售吗？", "Would you sell all of your assets?" };
	public static readonly string[] NoAssetsToSellMessage = new string[] { "판매할 자산이 없습니다.", "販売できる資産がありません。", "没有信心销售", "No assets to sell" };
	public static readonly string[] PurchaseButtonLabel = new string[] { "구 매", "購 入", "购 买", "Purchase" };
	public static readonly string[] SaleButtonLabel = new string[] { "판 매", "販 売", "销 售", "Sale" };
	public static readonly string[] PurchasePriceLabel = new string[] { "구매가:", "購入価:", "购买价:", "Purchase price:" };
	public static readonly string[] CurrentPriceLabel = new string[] { "현재가:", "現在価:", "现在价:", "Current price:" };
	/// <summary>
	/// The first three entries start with a space and contain a closing &lt;/color&gt; tag, so they
	/// expect to follow a name opened with a &lt;color&gt; rich-text tag. The English entry starts
	/// with a newline and has no closing tag.
	/// </summary>
	public static readonly string[] BackgroundObtainedMessage = new string[] { " 배경</color>을 얻었습니다.", " 背景</color>を獲得しました。", " 得了背景</color>奖赏", "\nGet the background" };
	public static readonly string[] ViewButtonLabel = new string[] { "보 기", "見 る", "看", "View" };
	public static readonly string[] BackgroundRewardTitle = new string[] { "배경보상", "背景報酬", "背景奖赏", "Background reward" };

}
