/*
 * Gathers general pop-up and status messages as four-entry string arrays, all indexed the same
 * way: 0 Korean, 1 Japanese, 2 Chinese, 3 English. Several arrays are meant to be joined with
 * numbers or names rather than shown alone. Many embed Unity rich-text size and color tags, with
 * sizes that sometimes differ per language, so the receiving text component must render rich text.
 * The fields are static readonly arrays, so their elements can still be overwritten, and such a
 * change reaches every reader.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class MainMessages {

	/// <summary>
	/// Each entry ends with a colon and a space, so an amount appended after it reads as "label :
	/// amount".
	/// </summary>
	public static readonly string[] MoneyHeldLabels =  {"보유금액 : ","保有金額 : ","持有金额 : ","My money : "};
	/// <summary>
	/// Opens a yellow color span that no entry here closes; CurrentMoneyLabels begins with the
	/// matching closing tag. The pair works as header + offline amount + CurrentMoneyLabels[i] +
	/// current amount. For example, with i = 3 the earned figure shows in yellow and "Current
	/// money" returns to the default color. The Japanese and English entries also contain a size
	/// tag that closes within the header.
	/// </summary>
	public static readonly string[] OfflineEarningsHeaders =  {"\n <color=yellow>< 당신이 없는 동안 알바가 벌어온돈 > \n","\n <color=yellow><size=27>< あなたがいない間、バイトがお金を稼いでくれました ＞</size> \n","\n <color=yellow>< 没有你的时候兼职给挣的钱 > \n","\n <color=yellow><size=23><Money earned by Convenience store part-timer while offline></size> \n"};
	/// <summary>
	/// Starts with the closing color tag, so it belongs right after an OfflineEarningsHeaders entry
	/// and its amount.
	/// </summary>
	public static readonly string[] CurrentMoneyLabels =  {"</color>\n 현재 금액 : ","</color>\n 現在金額 : ","</color>\n 现在金额 : ","</color>\n Current money : "};
	/// <summary>
	/// Font size differs by language: 37 for the first three entries and 35 for English.
	/// </summary>
	public static readonly string[] AttendanceLoadingMessages =  {"<size=37>출석체크를 불러오는 중입니다.</size>","<size=37>出席チェックの読み込み中です。</size>","<size=37>现在出勤点名中</size>","<size=35>Attendance check is being called</size>"};
	public static readonly string[] NetworkDisconnectedMessages =  {"네트워크가 연결되어 있지 않습니다.","ネットワークに繋がってません。","网络没有连接","The network is not connected"};
	public static readonly string[] NotEnoughManaMessages =  {"마나가 부족합니다.","ポーションが足りません。","药水不够了","There is not enough Mana"};
	public static readonly string[] NotEnoughGoldenManaMessages =  {"황금마나가 부족합니다.","ゴールドポーションが足りません。","黄金药水不够了","There is not enough Golden mana"};
	public static readonly string[] SkillInUseMessages =  {"스킬이 사용중입니다.","スキルが使われてます。","时装使用中","Skill is in use."};
	public static readonly string[] ItemInUseMessages =  {"아이템이 사용중입니다.","アイテムが使われてます。","物品使用中","Item is in use."};
	public static readonly string[] NotEnoughMoneyMessages =  {"돈이 부족합니다.","お金が足りません。","钱不够","Money is scarce."};
	/// <summary>
	/// The four booster-in-use arrays differ only in the item name. All of them break the line with
	/// \n before the "already in use" part.
	/// </summary>
	public static readonly string[] GoldTabBoosterInUseMessages =  {"골드 뻥튀기 아이템이 \n이미 사용중입니다.","ゴールド爆弾アイテムが\nすでに使われてます。","黄金爆米花单品\n已经使用中","Gold tab booster item\nis already in use."};
	public static readonly string[] GoldBigTabBoosterInUseMessages =  {"골드 큰뻥튀기 아이템이 \n이미 사용중입니다.","ゴールド大きい爆弾アイテムが\nすでに使われてます。","黄金大爆米花单品\n已经使用中。","Gold big tab booster item\nis already in use."};
	public static readonly string[] GoldBoosterInUseMessages =  {"골드 부스터 아이템이 \n이미 사용중입니다.","ゴールドブースターアイテムが\nすでに使われてます。","黄金助推器单品\n已经使用中。","Gold booster item\nis already in use."};
	public static readonly string[] GoldBigBoosterInUseMessages =  {"골드 큰부스터 아이템이 \n이미 사용중입니다.","ゴールド大きいブースターアイテムが\nすでに使われてます。","黄金大助推器单品\n已经使用中。","Gold big booster item\nis already in use."};
	/// <summary>
	/// The first three entries use size 50 and English uses size 45; ItemOrSkillInUseMessages
	/// follows the same split.
	/// </summary>
	public static readonly string[] AdViewFailedMessages =  {"<size=50>광고보기를 실패했습니다.</size>","<size=50>動画の再生に失敗しました。</size>","<size=50>看广告失败</size>","<size=45>Failed to view ads.</size>"};
	public static readonly string[] GachaLimitMessages =  {"더 이상 뽑을 수 없습니다.","これ以上はガチャできません。","不可以在抓了","You can't pick any more."};
	/// <summary>
	/// The single-unit reward messages here are wrapped in size 50 in every language.
	/// ManaObtainedTenMessages has no tags and shows at the label's default size.
	/// </summary>
	public static readonly string[] ManaObtainedOneMessages =  {"<size=50>마나 1개획득</size>","<size=50>ポーション1個を獲得</size>","<size=50>药水获得1个</size>","<size=50>Get 1 Mana</size>"};
	public static readonly string[] GoldenManaObtainedOneMessages =  {"<size=50>황금 마나 1개획득</size>","<size=50>ゴールドポーション1個を獲得</size>","<size=50>获得黄金药水1个</size>","<size=50>Get 1 Golden mana</size>"};
	public static readonly string[] ManaObtainedTenMessages =  {"마나 10개를 얻었습니다.","ポーション１０個を獲得しました。","获得药水1个","Got 10 Mana"};
	public static readonly string[] HypnosisConfirmMessages =  {"최면을 사용하시겠습니까?","催眠を使いますか？","使用催眠吗？","Will you use hypnosis?"};
	public static readonly string[] RestorePurchaseEmptyMessages =  {"구매복원할 아이템이 없습니다.","購入復元するあいてむがありません。","没有购买复原商品","No item to restore purchase"};
	public static readonly string[] AquariumFishShortageMessages =  {"수족관에 전시할 물고기가 부족합니다. 하천에서 물고기를 잡으세요!","アクアリウムに展示する魚が足りません。 川で魚釣りしましょう！","水族馆里展示的鱼不够. 在河川里捕鱼吧!","There is not enough fish to display in the aquarium."};
	public static readonly string[] PaymentFailedMessages =  {"결제에 실패했습니다.","決済に失敗しました。","结账失败","Payment failed."};
	public static readonly string[] PaymentInProgressMessages =  {"결제중입니다.","決済中です。","结账中","Payment is in progress."};
	public static readonly string[] PaymentLoginFailedMessages =  {"결제 로그인에 실패했습니다.","決済ログインに失敗しました。","结账登录失败","Payment log-in failed."};
	public static readonly string[] TripleAttendanceItemMessages =  {"출석보상 3배 아이템을 얻었습니다.","出席報酬３倍アイテムを獲得しました。","出勤奖赏拿到3倍商品","You got 3 times the item of attendance reward."};
	public static readonly string[] AutoClickItemMessages =  {"자동클릭 아이템을 얻었습니다.","自動クリックアイテムを獲得しました。","自动点击得到了商品","You got an automatic click item."};
	public static readonly string[] DanceSkinBulkPurchaseMessages =  {"댄스스킨을 일괄구매 하였습니다.","ダンススキンを一括購入しました。","跳舞服装一揽子采购了","You purchased the dance skins in bulk."};
	public static readonly string[] NoVisitNeededMessages =  {"오늘은 또 갈 필요는 없겠지.","今日また行く必要はないよ。","今天没有必要又去吧。","There's no need to go again today."};
	/// <summary>
	/// The Korean, Japanese and Chinese entries start with a particle or line break and read as a
	/// suffix after a place name. The English entry ends with "the " and reads as a prefix before
	/// it. One fixed join order therefore does not fit every entry.
	/// </summary>
	public static readonly string[] EnterConfirmPrefixes =  {"에 \n 입장하시겠습니까?","に \n 入場しますか？","\n 入场吗？","Will you enter\nthe "};
	public static readonly string[] NothingToDoMessages =  {"더이상 할일은 없겠지","もう行くか。","再也没有什么事干了吧","There's nothing more to do."};
	/// <summary>
	/// Every entry breaks lines with \n. The 25~30 figure is literal text, not a value taken from
	/// any counter.
	/// </summary>
	public static readonly string[] VideoWatchLimitMessages =  {"동영상 시청이 안될 경우 \n잠시 후에 시도해주세요. \n(동영상은 하루 24시간 기준으로\n 약 25~30 회 가능합니다.)","動画の視聴ができない場合\nしばらくの後、やり直してください。 \n（動画は一日２４時間基準で\n約２５～３０回視聴できます。）","视屏观看不了的话\n请稍后重试 \n（视频在24小时标准\n可以25~30次.)","If you can't watch the video\nplease try after a while\n(The video is available about 25 ~ 30 times per 24 hours a day.)"};
	public static readonly string[] RankingLoadFailedMessages =  {"랭킹 불러오기 실패","ランキング読み込み失敗","带来排名失败","Failed to retrieve ranking"};
	public static readonly string[] AchievementLoadFailedMessages =  {"업적 불러오기 실패","業績読み込み失敗","带来业绩失败","Failed to retrieve achievement"};
	public static readonly string[] UpdateRequiredMessages =  {"최신버젼으로 업데이트 해주세요.","最新バージョンでアップデートしてください。","请用最新版本升级","Please update to the latest version"};
	/// <summary>
	/// Covers the item and skill cases in one message. Unlike SkillInUseMessages and
	/// ItemInUseMessages it is size-tagged: 50 for the first three languages and 45 for English.
	/// </summary>
	public static readonly string[] ItemOrSkillInUseMessages =  {"<size=50>아이템이나 스킬이 사용중입니다.</size>","<size=50>アイテムやスキルが使われてます。</size>","<size=50>物品使用中或时装使用中</size>","<size=45>You are using item or skill</size>"};
}
