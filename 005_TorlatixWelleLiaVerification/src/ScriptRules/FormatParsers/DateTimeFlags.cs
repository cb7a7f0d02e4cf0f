using System;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	/// <summary>
	/// What a date/time format holds. The parser builds formats with one name of a pair and
	/// DateTimeFinder reads them with the other, so the pairs share a bit.
	/// </summary>
	[Flags]
	public enum DateTimeFlags
	{
		HasYear = 1,
		HasMonth = 2,
		HasDay = 4,
		HasDayOfWeek = 8,
		HasHours = 0x10,
		HasMinutes = 0x20,
		HasSeconds = 0x40,
		HasAmPmSuffix = 0x80,
		HasAmPmSign = HasAmPmSuffix,
		TwentyFourHours = 0x100,
		Is24HourFormat = TwentyFourHours,
		FourDigitsYear = 0x200,
		MonthByName = 0x400,
		HasMonthName = MonthByName,
		/// <summary>
		/// A month name written in full, which is looked up among full and genitive names.
		/// </summary>
		TwoDigitsOrFullNameMonth = 0x800,
		MonthIsGenitive = TwoDigitsOrFullNameMonth,
		HasMonthPrefix = 0x1000,
		HasYearPrefix = 0x2000,
		HasDayPostfix = 0x4000,
		HasDateFlags = HasYear | HasMonth | HasDay,
		HasTimeFlags = HasHours | HasMinutes | HasSeconds,
		DefaultDateTimeFlags = HasDateFlags | FourDigitsYear
	}
}
