/// <summary>
/// Holds localized text for the group dance skin panel: its title, its preview, purchase, apply and
/// cancel buttons, and its effect descriptions. Entries follow the same four-language order as the
/// other text classes.
/// </summary>
public class GroupDanceTexts
{
	public static readonly string[] GroupDanceLabels = new string[]
	{
		"[ 칼군무 ]",
		"[ 群舞 ]",
		"[ 刀群舞 ]",
		"[Group dance]"
	};

	public static readonly string[] PreviewButtonLabels = new string[]
	{
		"미리보기",
		"プレビュー",
		"提前看",
		"Example"
	};

	public static readonly string[] PurchaseButtonLabels = new string[]
	{
		"구 매",
		"購入",
		"购买",
		"Purchase"
	};

	public static readonly string[] ApplyButtonLabels = new string[]
	{
		"적용하기",
		"適用する",
		"使用",
		"Apply"
	};

	public static readonly string[] CancelButtonLabels = new string[]
	{
		"적용취소",
		"適用キャンセル",
		"取消使用",
		"Cancel applied"
	};

	public static readonly string[] DanceEffectTitles = new string[]
	{
		"칼군무 댄스 효과",
		"群舞ダンスの効果",
		"刀群舞 效果",
		"Effect of group dance"
	};

	/// <summary>
	/// Only the Korean and Japanese entries have text, and the Chinese and English entries are
	/// empty strings.
	/// </summary>
	public static readonly string[] DanceEffectDescriptions = new string[]
	{
		"- 피버타임때 모든 캐릭터가 칼군무 댄스를 춥니다.",
		"- フィーバータイムの時、群舞ダンスを踊ります。",
		string.Empty,
		string.Empty
	};

	/// <summary>
	/// Describes the fever-time tap gold multiplier rising from 1.2 to 2.0.
	/// </summary>
	public static readonly string[] TabGoldEffectDescriptions = new string[]
	{
		"- 피버타임때 탭당골드가 1.2배 -> 2.0배로 증가합니다.",
		"- フィーバータイムの時、クリック収入ゴールドが 1.2倍ー＞ 2.0倍に増加します。",
		"- 效果：嗒算黄金1.2x->2.0x",
		"Effect: Gold 1.2x per tab -> 2.0x"
	};

	/// <summary>
	/// As above, only Korean and Japanese carry the note; the Japanese entry also shrinks its font
	/// with a size tag.
	/// </summary>
	public static readonly string[] CancelNoteTexts = new string[]
	{
		"(군무스킨 적용취소를 눌러도, 상향된 탭당골드 능력(2배)은 그대로 적용됩니다.)",
		"<size=13>（群舞スキンの「適用キャンセル」を押しても、増加されたクリック収入ゴールドの能力（２倍）はそのまま適用されます。）</size>",
		string.Empty,
		string.Empty
	};

	/// <summary>
	/// Only the Korean entry carries the full note, and the other three entries share the same
	/// English words.
	/// </summary>
	public static readonly string[] AllCharactersNotes = new string[]
	{
		"※ 모든 캐릭터에 (알바19명+사장거지) 적용됩니다.",
		"All Character",
		"All Character",
		"All Character"
	};
}
