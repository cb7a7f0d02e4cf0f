using System;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	/// <summary>
	/// Pieces of a date/time string. Date and Time cover the pieces of each part, so a splitter
	/// between two pieces of the same part is taken as that part's separator.
	/// </summary>
	[Flags]
	public enum DateTimeElement
	{
		Splitter = 0,
		Year = 1,
		YearPrefix = 2,
		MonthNumber = 4,
		MonthName = 8,
		MonthPrefix = 0x10,
		Day = 0x20,
		DayPostfix = 0x40,
		DayOfWeek = 0x80,
		Hour = 0x100,
		TwentyFourHour = 0x200,
		Minute = 0x400,
		Second = 0x800,
		AmPmSign = 0x1000,
		Date = Year | YearPrefix | MonthNumber | MonthName | MonthPrefix | Day | DayPostfix | DayOfWeek,
		Time = Hour | TwentyFourHour | Minute | Second | AmPmSign
	}
}
