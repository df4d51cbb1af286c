/// <summary>
/// Counter suffixes and labels, indexed Korean, Japanese, Chinese, English. The English entry of
/// each counter array is string.Empty, so appending it to a number in English leaves the number
/// unchanged.
/// </summary>
public class UnitSuffixes {
public static readonly string[] UnitCounterSuffixes = {"개"				,"個"					,"个",string.Empty};
public static readonly string[] SpacedUnitCounterSuffixes = {" 개"			," 個"					," 个",string.Empty};
public static readonly string[] UnitCounterNewlineSuffixes = {"개\n"			,"個\n"				,"个\n",string.Empty};
public static readonly string[] ReceiveLabels = {"받기"			,"ゲット"				 ,"收" ,"Get "};
public static readonly string[] ItemLabels = {"항목"			,"個"					,"项目","item"};
}
