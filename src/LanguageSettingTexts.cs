/// <summary>
/// Holds localized text for the language settings dialog: its title and prompt, a warning that
/// changing language moves to the loading screen while saving progress, and a note naming the
/// available languages.
/// </summary>
public class LanguageSettingTexts
{
	public static readonly string[] LanguageSettingTitles = new string[]
	{
		"언 어 설 정",
		"言 語 設 定",
		"语 言 设 置",
		"Language"
	};

	public static readonly string[] LanguagePromptTexts = new string[]
	{
		"사용할 언어를 선택해주세요",
		"使用する言語を選んでください。",
		"请选择使用的语言",
		"Please select language"
	};

	public static readonly string[] LanguageChangeWarnings = new string[]
	{
		"언어를 변경하려면 로딩화면으로 이동합니다.\n현재까지 진행중인 게임은 저장됩니다.",
		"言語を変更するため、ローディング画面に移動します。\n現在までのゲームデータは保存されます。",
		"如果想变更语言,可移动至罗定画面。 \n到目前为止正在进行的游戏将被保存。",
		"To change the language, go to the loading screen\nGame in progress is saved"
	};

	/// <summary>
	/// The four languages named here match the four entries that each text array carries.
	/// </summary>
	public static readonly string[] AvailableLanguagesNotes = new string[]
	{
		"(현재 변경 가능한 언어는, 일본어, 중국어, 영어, 한국어 입니다)",
		"（現在変更できる言語は日本語、中国語、英語、韓国語でございます。）",
		"(现在可以变的语言是，日语，中文，英语，韩语.)",
		"(Currently available languages are kor,cn,jp,eng)"
	};
}
