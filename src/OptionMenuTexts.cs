/// <summary>
/// Captions for the options menu, four entries per array in Korean, Japanese, Chinese, English
/// order, including paired on/off labels for music and sound effects.
/// </summary>
public class OptionMenuTexts {
public static readonly string[] OptionsTitles =  {"옵 션","オプション","装 备","Option"};

/// <summary>
/// The ON and OFF states are separate arrays with no shared base string, so changing the wording of
/// one state leaves the other unchanged.
/// </summary>
public static readonly string[] BgmOnLabels =  {"배경음 ON"	,"BGM ON"	,"背景音乐ON","BGM ON"};
public static readonly string[] BgmOffLabels =  {"배경음 OFF","BGM OFF"	,"背景音乐OFF","BGM OFF"};

public static readonly string[] SoundEffectOnLabels =  {"효과음 ON"	,"効果音 ON"	,"效果音ON" 	,"Sound effect ON"};
public static readonly string[] SoundEffectOffLabels =  {"효과음 OFF","効果音 OFF"	,"效果音OFF" 	,"Sound effect OFF"};

public static readonly string[] EvaluateGameLabels =  {"평가하기","評価する","评价","Evaluate Game"};
/// <summary>
/// The Japanese, Chinese and English entries hold the same text; only the Korean one differs.
/// </summary>
public static readonly string[] FacebookLabels =  {"페이스북","Facebook","Facebook","Facebook"};
public static readonly string[] InquiryLabels =  {"문의하기","お問い合わせ","询问","Ask"};

public static readonly string[] CloudSaveLoadLabels =  {"클라우드 저장/불러오기","クラウド保存／読み込む","存cloud/打开","Cloud save/import"};

public static readonly string[] QuitLabels =  {"나가기","出る","出去","Quit"};

public static readonly string[] LanguageLabels =  {"언어변경","言語変更","选择语言","Language"};
}
