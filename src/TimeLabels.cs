/// <summary>
/// Date and time fragments for composing time text. EmptyLabels has no entries, so reading it at
/// any index throws IndexOutOfRangeException.
/// </summary>
public class TimeLabels {
public static readonly string[] DayLabels = {"일" ,"日","日", "day"};
public static readonly string[] EmptyLabels = {};
public static readonly string[] NoonLabels = {"정오 " 			, "正午 ","中午", "noon"};
public static readonly string[] MorningLabels = {"오전 " 			, "午前 ","上午", "am"};
public static readonly string[] AfternoonLabels = {"오후 " 			, "午後 "	,"下午", "pm"};
public static readonly string[] HourLabels = {"시" 				, "時" ,"时", ""};
}
