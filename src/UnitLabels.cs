/*
 * Holds per-language unit suffixes for rates and durations. PerSecondUnitsWrapped is
 * PerSecondUnits with a closing parenthesis appended. Only the Korean and Japanese hour and minute
 * labels end with a space.
 */
using UnityEngine;

public class UnitLabels
{
    public static readonly string[] PerClickUnits = new string[] {"/클릭", "/クリック", "/点击", "/click"};
    public static readonly string[] PerSecondUnits = new string[] {"/초", "/秒", "/秒", "/sec"};
    public static readonly string[] PerSecondUnitsWrapped = new string[] { "/초)", "/秒)", "/秒)", "/sec)" };
    public static readonly string[] SecondLabels = new string[] { "초", "秒", "秒", "sec" };
    public static readonly string[] HourLabels = new string[] { "시간 ", "時間 ", "时间", "h" };
    public static readonly string[] MinuteLabels = new string[] { "분 ", "分 ", "分", "min" };
}
