/// <summary>
/// Level label; index 0 to 3 selects Korean, Japanese, Chinese, English.
/// </summary>
public class LevelLabels {
public static readonly string[] LevelNameLabels = {"레벨","レベル","等级", "Lv"};
}
