/*
 * Turns money amounts into short localized strings and builds day and hour labels for the town
 * clock. Both cash formatters walk a descending table of unit sizes and take the whole count at
 * each unit. Each nonzero count is appended with that unit's name. The walk stops three slots
 * after the first unit that fits. Language indices 0–2 use units of 10^4, and every other index
 * uses units of 10^3.
 */
using UnityEngine;


public class NumberTextFormatter{
	
	/// <summary>
	/// This is the number of consecutive unit slots read once a unit fits, and smaller parts are
	/// dropped. For example, 1e12+5 in a 10^4 language gives 1 at 1e12, then zero at 1e8 and at
	/// 1e4, so the 5 never appears.
	/// </summary>
	public static int MaxIterations = 3;
	public static int RepeatLimit = 2;

	/// <summary>
	/// Parallel to ExtendedUnitValues. From index 6 onward the names carry Unity rich-text color
	/// tags, and the empty last entry labels the remainder below 1000.
	/// </summary>
	public static string[] ColoredUnitPrefixes = new string[] {   "Quat", "Tred", "Duod", "unde", "deci","noni",
		"<color=#00C853FF>octi</color>", 
		"<color=#00C853FF>sept</color>", 
		"<color=#00C853FF>sext</color>", 
		"<color=#00C853FF>quin</color>", 
		"<color=#00C853FF>quad</color>", 
		"<color=#00C853FF>tril</color>", 
		"<color=#00C853FF>bill</color>", 
		"<color=#00C853FF>mill</color>", 
		"<color=#00C853FF>thou</color>", 
		"" };
	public static string[] EnglishUnitPrefixes = new string[] {   "Quat", "Tred", "Duod", "unde", "deci","noni","octi", "sept","sext","quin","quad","tril","bill","mill","thou","" };
	
	/// <summary>
	/// Rows are language indices 0–2, and columns parallel LargeUnitValues.
	/// </summary>
	public static string[,] UnitNamesByLanguage= new string[,] {          {"극","재","정","간","구","양","자","해","경","조","억","만",""},
		{"極","載","正","澗","溝","穰","秭","垓","京","兆","億","萬",""},
		
		{"极","栽","正","间","姜","量","子","害","景","兆 ","亿","万",""}
	};
	public static double[] LargeUnitValues = new double[] { 1e48, 1e44, 1e40, 1e36, 1e32, 1e28, 1e24, 1e20, 1e16, 1e12, 1e8, 1e4, 0 };
	/// <summary>
	/// Reciprocals of LargeUnitValues, so each count is found by multiplying rather than dividing.
	/// The final 1 pairs with the 0 threshold so the leftover is taken whole.
	/// </summary>
	public static double[] LargeUnitInverses = new double[] { 1e-48, 1e-44, 1e-40, 1e-36, 1e-32, 1e-28, 1e-24, 1e-20, 1e-16, 1e-12, 1e-8, 1e-4, 1};
	
	public static double[] ExtendedUnitValues = new double[] { 1e45, 1e42, 1e39, 1e36, 1e33, 1e30, 1e27, 1e24, 1e21, 1e18, 1e15, 1e12, 1e9, 1e6, 1e3, 0 };
	public static double[] ExtendedUnitInverses = new double[] { 1e-45, 1e-42, 1e-39, 1e-36, 1e-33, 1e-30, 1e-27, 1e-24, 1e-21, 1e-18, 1e-15, 1e-12, 1e-9, 1e-6, 1e-3, 1};
	public static string[,] WeekdayNames = new string[,] { { "월", "화", "수", "목", "금", "토", "일" },
		{ "月", "火", "水", "木", "金", "土", "日" },
		{ "星期一", "星期二", "星期三", "星期四", "星期五", "星期六","星期日"},
		{ "Mon", "Tues", "Wed", "Thurs", "Fri", "Sat","Sun"}
	};
	
	
	public static string SetTownCurrentDay(int dayIndex)
	{
		// dayIndex must be 0–6 with Monday first, or the lookup throws.
		return "(" + WeekdayNames[Localization.CurrentLanguageIndex, dayIndex] + ")";
	}
	public static string SetUnitForCash(double value)
	{
		string result = string.Empty;
		int unitFound = 0;
		int count = 0;
		if (value < 1d)
		{
			return "0" + CurrencyUnits.CurrencySymbols[Localization.CurrentLanguageIndex];
		}
		if (value > 1e+60)
		{
			return "끝판왕달성";
		}
		int index = 0;
		if (Localization.CurrentLanguageIndex == 0 || Localization.CurrentLanguageIndex == 1 || Localization.CurrentLanguageIndex == 2)
		{
			// count rises only after unitFound is set, so units larger than the value use no
			// slots. For example, 123456789 gives 1 at 1e8, 2345 at 1e4 and 6789 at the 0
			// threshold.
			while (count < MaxIterations && index < LargeUnitValues.Length)
			{
				if (value >= LargeUnitValues[index])
				{
					// A zero count adds no text, so an empty middle unit is skipped.
					if (System.Math.Floor(value * LargeUnitInverses[index]).Equals(0d))
					{
						result += string.Empty;
					}
					else
					{
						result = result + System.Math.Floor(value * LargeUnitInverses[index]).ToString() + UnitNamesByLanguage[Localization.CurrentLanguageIndex, index];
					}
					// Subtracts the part just counted so the next smaller unit sees only the
					// remainder.
					value -= System.Math.Floor(value * LargeUnitInverses[index]) * LargeUnitValues[index];
					unitFound = 1;
				}
				count += unitFound;
				index++;
			}
		}
		else
		{
			 // Walks units of 10^3 instead. For example, 1234567 gives 1 at 1e6, 234 at 1e3 and
			 // 567.
			 while (count < MaxIterations && index < ExtendedUnitValues.Length)
			{
				if (value >= ExtendedUnitValues[index])
				{
					if (System.Math.Floor(value * ExtendedUnitInverses[index]).Equals(0d))
					{
						result += string.Empty;
					}
					else
					{
						result = result + System.Math.Floor(value * ExtendedUnitInverses[index]).ToString() + ColoredUnitPrefixes[index];
					}
					value -= System.Math.Floor(value * ExtendedUnitInverses[index]) * ExtendedUnitValues[index];
					unitFound = 1;
				}
				count += unitFound;
				index++;
			}
		}
		return result + CurrencyUnits.CurrencySymbols[Localization.CurrentLanguageIndex];
	}
	public static string SetTownCurrentTime(int hour)
	{
		if (hour == 12)
		{
			return TimeLabels.NoonLabels[Localization.CurrentLanguageIndex] + hour + TimeLabels.HourLabels[Localization.CurrentLanguageIndex];
		}
		if (hour == 24)
		{
			return "자정 " + (hour - 12) + TimeLabels.HourLabels[Localization.CurrentLanguageIndex];
		}
		if (hour < 12)
		{
			return TimeLabels.MorningLabels[Localization.CurrentLanguageIndex] + hour + TimeLabels.HourLabels[Localization.CurrentLanguageIndex];
		}
		if (hour > 12)
		{
			// Afternoon hours use a 12-hour clock, so 15 becomes 3.
			return TimeLabels.AfternoonLabels[Localization.CurrentLanguageIndex] + (hour - 12) + TimeLabels.HourLabels[Localization.CurrentLanguageIndex];
		}
		return "알수없는 시간";
	}

	/// <summary>
	/// Runs the same walk as SetUnitForCash, but the 10^3 branch uses EnglishUnitPrefixes, so no
	/// color tags appear.
	/// </summary>
	public static string SetUnitForCash_noncolor(double value)
	{
		string result = string.Empty;
		int unitFound = 0;
		int count = 0;
		if (value < 1d)
		{
			return "0" + CurrencyUnits.CurrencySymbols[Localization.CurrentLanguageIndex];
		}
		if (value > 1e+60)
		{
			return "끝판왕달성";
		}
		int index = 0;
		if (Localization.CurrentLanguageIndex == 0 || Localization.CurrentLanguageIndex == 1 || Localization.CurrentLanguageIndex == 2)
		{
			while (count < MaxIterations && index < LargeUnitValues.Length)
			{
				if (value >= LargeUnitValues[index])
				{
					if (System.Math.Floor(value * LargeUnitInverses[index]).Equals(0d))
					{
						result += string.Empty;
					}
					else
					{
						result = result + System.Math.Floor(value * LargeUnitInverses[index]).ToString() + UnitNamesByLanguage[Localization.CurrentLanguageIndex, index];
					}
					value -= System.Math.Floor(value * LargeUnitInverses[index]) * LargeUnitValues[index];
					unitFound = 1;
				}
				count += unitFound;
				index++;
			}
		}
		else
		{
			while (count < MaxIterations && index < ExtendedUnitValues.Length)
			{
				if (value >= ExtendedUnitValues[index])
				{
					if (System.Math.Floor(value * ExtendedUnitInverses[index]).Equals(0d))
					{
						result += string.Empty;
					}
					else
					{
						result = result + System.Math.Floor(value * ExtendedUnitInverses[index]).ToString() + EnglishUnitPrefixes[index];
					}
					value -= System.Math.Floor(value * ExtendedUnitInverses[index]) * ExtendedUnitValues[index];
					unitFound = 1;
				}
				count += unitFound;
				index++;
			}
		}
		return result + CurrencyUnits.CurrencySymbols[Localization.CurrentLanguageIndex];
	}
}
