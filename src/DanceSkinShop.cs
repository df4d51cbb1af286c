/*
 * Holds localized text for the dance skin shop: titles, the moves each skin offers, purchase and
 * apply buttons, preview frames and mana payment prompts. Arrays take the language first, ordered
 * Korean, Japanese, Chinese, English, and two-dimensional ones take the entry second. The nineteen
 * move tables share one shape, four languages by three moves, with the basic dance in column 0. So
 * one [language, move] pair addresses the same slot in any of them. Prices appear only as digits
 * written inside the label and prompt strings.
 */
using UnityEngine; 
using System.Runtime.Serialization.Formatters.Binary; 

public class DanceSkinShop
{
	/// <summary>
	/// The spaces between letters in the Korean and Chinese titles are part of the strings
	/// themselves.
	/// </summary>
	public static readonly string[] DanceSkinTitle = {"댄 스 스 킨", "ダンススキン", "跳 舞 服 装", "Dance Skin"};

	/// <summary>
	/// Rows are languages and columns are moves. A C# rectangular array needs every row to be the
	/// same length, so a new move must be added to all four rows.
	/// </summary>
	public static readonly string[,] ClimbingLookAroundDances = { {"기본 춤", "계단오르기 춤", "두리번두리번 춤"}, {"基本ダンス", "階段上りダンス", "キョロキョロダンス"}, { "基本舞蹈", "跳楼梯舞", "偏偏起舞" }, { "Basic dance", "Climbing dance", "Look-around dance"} };

	public static readonly string[,] BackAndForthWriggleDances = { {"기본 춤", "왔다 갔다 춤", "꿈틀 춤"}, {"基本ダンス", "行ったり来たりダンス", "ピクリダンス"}, { "基本舞蹈", "游舞", "舞动" }, { "Basic dance", "Back and forth dance", "Wriggle dance" } };

	public static readonly string[,] StopStudyLimpDances = { { "기본 춤", "공부는 잠시 멈춤", "흐느적흐느적 춤" },{"基本ダンス", "勉強はアトダンス", "フニャフニャダンス"}, { "基本舞蹈", "学习暂停的舞", "摇摆舞" }, { "Basic dance", "Stop study dance", "Limp dance" } };

	public static readonly string[,] TturuRubbingDances = { {"기본 춤", "뚜루뚜루 춤", "비비적비비적 춤" }, {"基本ダンス", "トゥルトゥルダンス", "コスリコスリダンス"}, { "基本舞蹈", "嘟噜嘟噜\u3000舞", "扭扭捏捏的舞" }, { "Basic dance", "Tturutturu dance", "Rubbing and rubbing dance " } };

	public static readonly string[,] PatPatFascinatingDances = { {"기본 춤", "토닥토닥 춤", "필살 애교춤" }, {"基本ダンス", "トントンダンス", "必殺！カワイサダンス"}, { "基本舞蹈", "拍碰拍碰 舞", "必杀撒娇舞" }, { "Basic dance", "Pat-pat dance", "Fascinating dance"} };

	public static readonly string[,] RoundHereThereDances = { {"기본 춤", "둥글게 둥글게 춤", "이쪽저쪽 춤"}, { "基本ダンス", "回れ回れダンス", "アチコチダンス" }, { "基本舞蹈", "圆圆舞", "这边那边舞" }, { "Basic dance", "Round round dance", "Here and there dance" }};

	/// <summary>
	/// The line break in the last English move is written into the string as \n, so each language
	/// sets its own wrapping.
	/// </summary>
	public static readonly string[,] BloodstreamOldAgeDances = { {"기본 춤", "혈액순환 춤", "왕년엔 춤 좀 춤"},{"基本ダンス", "血液循環ダンス", "昔はすごかっダンス"}, { "基本舞蹈", "血液循环舞", "往年是跳了跳舞" }, { "Basic dance"," Bloodstream dance", "Good at dancing in the\nold age dance"}};

	public static readonly string[,] SirenDances = { {"기본 춤", "사이렌 춤", "1!1!2! 춤"},{"基本ダンス", "サイレンダンス", "１！１！０！ダンス" }, { "基本舞蹈", "汽笛舞", "1!1!2! 跳舞" }, { "Basic dance", "Siren dance", "1!1!2! dance" } };

	public static readonly string[,] BokbiRustlingDances = { {"기본 춤", "복비복비 춤", "살랑살랑 춤"}, {"基本ダンス", "福費福費ダンス", "ソヨソヨダンス"}, { "基本舞蹈", "双飞双飞舞", "飘飘舞" }, { "Basic dance", "Bokbibokbi dance", "Rustling dance" } };

	public static readonly string[,] BboomJumpingDances = { {"기본 춤", "뿜칫뿜칫 춤", "폴짝폴짝 춤"},{"基本ダンス", "BBOOMチッダンス", "ピョンピョンダンス" }, { "基本舞蹈", "翩起翩起 舞", "跳双跳双 舞" }, { "Basic dance", "BBOOM dance", "Jumping jumping dance" } };

	public static readonly string[,] CoolKickingDances = { {"기본 춤", "폼생품새 춤", "발로 차 춤"}, { "基本ダンス", "品品ダンス", "キックキックダンス" }, { "基本舞蹈", "物鸟物鸟 舞", "踢脚 舞" }, { "Basic dance", "Cool posture dance", "Kicking dance" }};

	public static readonly string[,] OneTwoSsyukDances = { {"기본 춤", "원투원투 춤", "슉슉슉슉 춤"}, {"基本ダンス", "ワンツーワンツーダンス", "シュッシュシュッダンス"}, { "基本舞蹈", "一二一二舞", "咻咻咻咻舞" }, { "Basic dance", "One two dance", "Ssyukssyuk dance" }};

	public static readonly string[,] StraightHoiDances = { {"기본 춤", "쭉쭉쭉 춤", "호이호이 춤"}, {"基本ダンス", "ノビノビダンス", "ホイホイダンス"}, { "基本舞蹈", "直直直 舞", "吼一吼一 舞" }, { "Basic dance", "Straight straight dance", "Hoi-hoi dance" } };

	public static readonly string[,] ParcelArrivalDances = { {"기본 춤", "택배요 춤", "택배와쪄염☆ 춤"}, {"基本ダンス", "宅配でーすダンス", "宅配きたよ☆ダンス"}, { "基本舞蹈", "快递 舞", "老快递☆舞" }, { "Basic dance", "Is parcel dance", "Arrive parcel service dance"}};

	public static readonly string[,] CoverageStandbyDances = { {"기본 춤", "취재취재 춤", "취재 스탠 바이 춤"}, {"基本ダンス", "取材取材ダンス", "取材スタンバイダンス"}, { "基本舞蹈", "采访采访舞", "采访 开始舞" }, { "Basic dance", "Coverage coverage dance", "Coverage standby dance" } };

	public static readonly string[,] BounceBeltDances = { {"기본 춤", "팔딱팔딱 춤", "허리띠 춤"}, { "基本ダンス", "パッパッダンス", "ベルトダンス" }, { "基本舞蹈", "吧嗒吧嗒 舞", "腰带舞" }, { "Basic dance", "Bounce bounce dance", "Belt dance" }};

	public static readonly string[,] SongDingDances = { { "기본 춤", "내 노래를 들어줘 춤", "딩가딩가 춤" }, {"基本ダンス", "私の歌を聴いてダンス", "デンデケデンデケダンス"}, { "基本舞蹈", "请听我唱歌跳舞", "丁加丁加 舞" }, { "Basic dance", "Listen to my song dance", "Sing and sing dance" } };

	public static readonly string[,] EnergyStepDances = { {"기본 춤", "박력 춤", "스텝 바이 스텝 춤"}, { "基本ダンス", "迫力ダンス", "ステップバイステップダンス" }, { "基本舞蹈", "魄力舞", "开始 准备 舞" }, { "Basic dance", "Energy dance", "Step by Step dance"} };

	public static readonly string[,] AroundAroundDances = { {"기본 춤", "빙글빙글 춤", "아이 신나! 춤"}, {"基本ダンス", "くるくるダンス", "たーのしいー！ダンス"}, { "基本舞蹈", "转圈舞", "哎呀 真兴奋！舞" }, { "Basic dance", "Around and Around dance", "So excited! dance" } };
	/// <summary>
	/// The text says a bought skin takes effect only after Apply; it pairs with ApplyLabel and
	/// AppliedLabel, the texts for applying a skin and for a skin in use.
	/// </summary>
	public static readonly string[] DanceSkinDescription = { "댄스 스킨을 구매하면, 각 알바들의 춤동작이 변경됩니다.\n( ※ 구매후에 적용하기 버튼을 눌러주세요)", "ダンススキンを購入すると、各バイトのダンスが変更されます。\n（ ※ 購入後に「適用する」ボタンを押してください)", "购买跳舞服装,每个打工者的舞蹈动作都会变更。\n( ※ 请按下购买后使用按钮. )", "When you purchase a dance skin, each part-timer's dance moves change.\n(※ Click the Apply button after purchase.)" };
	public static readonly string[] BulkPurchaseLabel = { "댄스스킨\n일괄구매", "ダンススキン\n一括購入", "跳舞服装\n一揽子采购", "bulk\npurchase" };
	/// <summary>
	/// The count 19 is written into every language's text and matches the nineteen move tables
	/// above. The red note is Unity rich text, and only the Japanese version also shrinks it with a
	/// size tag.
	/// </summary>
	public static readonly string[] BulkPurchaseDescription = { "19명의 댄스스킨을\n일괄구매합니다.\n<color=red>( ※ 칼군무 댄스는 제외)</color>", "１９人のダンススキンを\n一括購入します。\n<color=red><size=18>( ※ 群舞ダンスは除外されます。)</size></color>", "19名的 跳舞服装\n一揽子采购.\n<color=red>( ※ 除了刀群舞 )</color>", "Purchase 19 dance skins\nin bulk.\n<color=red>( ※ Exclude of sharp group dance )</color>" };
	/// <summary>
	/// Only the Japanese and English entries use size tags, and they keep the word on one line. The
	/// Korean and Chinese entries split it over two lines instead.
	/// </summary>
	public static readonly string[] PreviewLabel = { "미리\n보기", "<size=20>プレビュー</size>", "提前\n看", "<size=22>Example</size>" };

	public static readonly string[] PurchaseLabel = { "구 매", "購 入", "购 买", "<size=22>Purchase</size>" };

	public static readonly string[] ApplyLabel = { "적용\n하기", "適用\nする", "使用", "Apply" };
	public static readonly string[] AppliedLabel = { "적용중", "適用中", "使用中", "Using" };

	/// <summary>
	/// Each row repeats the same word, and its three columns differ only in the trailing dots, one,
	/// two and three, so index 2 is the longest text in every language.
	/// </summary>
	public static readonly string[,] PreviewingLabels = { { "미 리 보 기 중 .", "미 리 보 기 중 . .", "미 리 보 기 중 . . ." },{ "プレビュー中 .", "プレビュー中 . . ", "プレビュー中 . . ." }, { "在提前看中 .", "在提前看中 . .", "在提前看中 . . ."}, { "Previewing .", "Previewing . .", "Previewing . . ."} };

	/// <summary>
	/// The costs of 50 mana and 5 golden mana are literal digits in every language. Changing a cost
	/// means editing all four strings here and the matching confirm texts together.
	/// </summary>
	public static readonly string[] PurchaseWithManaLabel = { "마나 50개로\n구매하기", "<size=18>ポーション５０個を\n使って購入する</size>", "药水50个\n购买", "Purchase\nwith 50 Manas" };
	public static readonly string[] PurchaseWithGoldenManaLabel = { "황금마나 5개로\n구매하기", "<size=18>ゴールドポーション５個を\n使って購入する</size>", "黄金药水5个\n购买", "Purchase\nwith 5 golden Manas" };

	public static readonly string[] ConfirmManaPurchaseText = { "마나 50개로\n구매하시겠습니까?", "<size=40>ポーション５０個を使って\n購入しますか？</size>", "药水50个\n购买吗？", "Will you purchase\nwith 50 Manas?" };
	public static readonly string[] ConfirmGoldenManaPurchaseText = { "황금마나 5개로\n구매하시겠습니까?", "<size=40>ゴールドポーション５個を使って\n購入しますか？</size>", "黄金药水5个\n购买吗？", "Will you purchase\nwith 5 golden Manas?" };

	/// <summary>
	/// This follows the same pattern at ten times the price, 500 mana or 50 golden mana, and pairs
	/// with Confirm500ManaPurchaseText and Confirm50GoldenManaPurchaseText.
	/// </summary>
	public static readonly string[] PurchaseWith500ManaLabel = { "마나 500개로\n구매하기", "<size=17>ポーション500個を\n使って購入する</size>", "药水500个\n购买", "Purchase\nwith 500 Manas" };
	public static readonly string[] PurchaseWith50GoldenManaLabel = { "황금마나 50개로\n구매하기", "<size=17>ゴールドポーション50個を\n使って購入する</size>", "黄金药水50个\n购买", "Purchase\nwith 50 golden Manas" };

	public static readonly string[] Confirm500ManaPurchaseText = { "마나 500개로\n구매하시겠습니까?", "<size=40>ポーション500個を使って\n購入しますか？</size>", "药水500个\n购买吗？", "Will you purchase\nwith 500 Manas?" };
	public static readonly string[] Confirm50GoldenManaPurchaseText = { "황금마나 50개로\n구매하시겠습니까?", "<size=40>ゴールドポーション50個を使って\n購入しますか？</size>", "黄金药水50个\n购买吗？", "Will you purchase\nwith 50 golden Manas?" };
}
