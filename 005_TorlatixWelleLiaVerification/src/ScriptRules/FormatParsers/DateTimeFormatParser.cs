/*
 * Turns free-form date and time text into a UTC DateTime plus a normalized string, and renders
 * DateTime values back into text in the format of an earlier string. For each of the three
 * component orders it builds many candidate DateTimeFormat flag sets. It then separates letters
 * from digits, inserts delimiters into bare digit runs, and has DateTimeFinder try each format in
 * the allowed languages; per order, the first format and language that yields a valid container
 * wins. The candidates from all orders are merged by parsed date: none gives a type-mismatch
 * error, several give suggestion strings, and exactly one is range-checked and normalized.
 * Normalizing builds a .NET custom format mask from the format flags and the delimiters found in
 * the input. The injected DatetimeValidator is read-only shared state that supplies the languages,
 * date/time inclusion, interval bounds and the segment order used in messages.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.Models.Document.Validators;
using Newtonsoft.Json;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
    /// <summary>
    /// Разбирает строку с датой.<para/>
    /// Поддерживаемые форматы даты: DD.MM.YYYY, MM.DD.YYYY, YYYY.MM.DD, DDMMYY, 06December18, Sat 12/06/2018, 2018年 6月12日土曜日.
    /// Цифры между разделителями могут быть без ведущих нулей, например 01.03.2016 и 1.3.2016 эквивалентны.
    /// </summary>
    [TextFieldType(TextFieldType.Date)]
    [TextFieldType(TextFieldType.Time)]
    [TextFieldType(TextFieldType.DateTime)]
    public class DateTimeFormatParser : AbstractFormatParser, IFormatParser<DateTimeValue>
    {
        #region Consts
        /// <summary>
        /// These are .NET custom format specifiers. The Get*Mask methods join them with delimiter
        /// characters into the pattern passed to DateTime.ToString, so dd, MM and HH always render
        /// two digits, e.g. day 1 becomes 01.
        /// </summary>
        private const string DayOfWeekFormatString = "dddd";
        private const string DayFormatString = "dd";
        private const string MonthFormatString = "MM";
        private const string AbbreviatedMonthFormatString = "MMM";
        private const string MonthFullNameFormatString = "MMMM";
        private const string YearFormatString = "yyyy";
        private const string TwoDigitsYearFormatString = "yy";
        private const string HourTwelveFormatString = "hh";
        private const string HourTwentyFourFormatString = "HH";
        private const string MinuteFormatString = "mm";
        private const string SecondFormatString = "ss";
        /// <summary>
        /// tt renders the culture's AM/PM designator; ConvertDateToString appends a literal AM or
        /// PM when the culture has none.
        /// </summary>
        private const string AmPmSignFormatString = "tt"; 
        #endregion

        #region Fields
        /// <summary>
        /// Supplies the configured languages (LCIDs), whether date and time are expected, the
        /// optional Min/Max interval and the segment order quoted in error text.
        /// </summary>
        private readonly DatetimeValidator _datetimeValidator;
        /// <summary>
        /// Order matters: UpdateFormatWithSeparatorsFromString picks the first character of this
        /// array that was also found as a splitter, so '.' beats '-' when both occur.
        /// IsEmptyDateTimeString treats a string made only of these characters as empty.
        /// </summary>
        private readonly char[] _dateSeparators = new[] { '.', '-', '/', '\\', ':', ';' };
        /// <summary>
        /// Inserted into bare digit runs by ProcessDateWithoutSeparators; also the delimiter of
        /// every generated date format and of the fallback format in GetFormat.
        /// </summary>
        private readonly char _defaultDateDelimiter = '/';
        private readonly char _defaultTimeDelimiter = ':';
        /// <summary>
        /// Same priority rule as the date list, but without ';'.
        /// </summary>
        private readonly char[] _timeSeparators = new[] { '.', '-', '/', '\\', ':' };
        /// <summary>
        /// One parse candidate: the container holding the parsed components and found splitters,
        /// the format whose flags matched, and the LCID of the matching language, which is later
        /// passed to CultureInfo.GetCultureInfo when rendering.
        /// </summary>
        private class DateParseResultBundle
        {
            public DateTimeContainer Date { get; set; }

            public DateTimeFormat Format { get; set; }

            public int Language { get; set; }
        }

        #endregion

        public DateTimeFormatParser(DatetimeValidator datetimeValidator)
        {
            _datetimeValidator = datetimeValidator;
        }

        #region Public methods

        /// <summary>
        /// Null input and input made only of whitespace and date separators yield an empty
        /// normalized string with no error; Value then keeps a default DateTimeValue.
        /// </summary>
        public IConversionResult<DateTimeValue> Parse(string value)
        {
            var conversionResult = new ConversionResult<DateTimeValue>
            {
                Value = new DateTimeValue()
            };
            var suggestions = new List<string>();
            if (string.IsNullOrEmpty(value) || IsEmptyDateTimeString(value))
            {
                conversionResult.NormalizedString = string.Empty;
                conversionResult.Suggestions = suggestions;
                return conversionResult;
            }
            // ToArray runs the lazy search once, so the count checks in ProcessBundles don't
            // repeat the parsing.
            var bundles = TryParseStringAndFindDatesAndFormats(value).ToArray();
            return ProcessBundles(value, bundles, conversionResult, suggestions);
        }

        private IConversionResult<DateTimeValue>
            ProcessBundles(
            string value,
            DateParseResultBundle[] bundles,
            ConversionResult<DateTimeValue> dateTimeConversionResult,
            List<string> suggestions)
        {
            // No order produced a date. When the validator expects a date, the error is a date
            // mismatch with the expected segment order substituted for %0; otherwise it is a time
            // mismatch. The input is echoed back unchanged.
            if (!bundles.Any())
            {
                dateTimeConversionResult.FormatErrors.Add(_datetimeValidator.HasDate
                    ? Utils.GetDateTimeFormatErrorString(DateTimeParseResult.DateTypeMismatch)
                        .Replace("%0", Utils.GetDateSegmentOrderString(_datetimeValidator.SegmentsOrder))
                    : Utils.GetDateTimeFormatErrorString(DateTimeParseResult.TimeTypeMismatch));
                dateTimeConversionResult.NormalizedString = value;
                dateTimeConversionResult.Suggestions = suggestions;
                return dateTimeConversionResult;
            }
            // Several distinct dates, e.g. 01.03.2016 read both as 1 March and as 3 January:
            // nothing is chosen and Value keeps its default, and each candidate is instead
            // rendered as a suggestion.
            if (bundles.Length > 1)
            {
                if (!dateTimeConversionResult.HasFormatError)
                {
                    var suggestionsString = bundles.Select(bundleParam =>
                        {
                            // Проверяем найденные разделители
                            var format = bundleParam.Format;
                            // Here the first found splitter is taken as is, not the first by
                            // priority as in UpdateFormatWithSeparatorsFromString.
                            if (bundleParam.Date.DateSplitters.Any())
                                format.DateDelimiter = bundleParam.Date.DateSplitters.First()[0];
                            if (bundleParam.Date.TimeSplitters.Any())
                                format.TimeDelimiter = bundleParam.Date.TimeSplitters.First()[0];
                            // Forcing a four-digit year and a month name makes the candidates
                            // distinguishable, e.g. 01.Mar.2016 versus 03.Jan.2016 in an English
                            // culture. This changes the bundle's own format object.
                            format.Flags |= DateTimeFlags.FourDigitsYear | DateTimeFlags.MonthByName;
                            return ConvertDateToString(bundleParam, GetDateTime(bundleParam));
                        })
                        .ToArray();
                    suggestions.AddRange(suggestionsString);
                }
                dateTimeConversionResult.NormalizedString = value;
                dateTimeConversionResult.Suggestions = suggestions;
                return dateTimeConversionResult;
            }
            // Exactly one candidate remains here.
            var bundle = bundles.Single();
            return ProcessSingleBundle(dateTimeConversionResult, bundle);
        }

        private IConversionResult<DateTimeValue> ProcessSingleBundle(
            ConversionResult<DateTimeValue> dateTimeConversionResult,
            DateParseResultBundle bundle)
        {
            // A time-only format leaves the date components unset, so a placeholder of day 2,
            // month 1, year 1601 is filled in to let GetDateTime construct a DateTime. The date
            // mask is skipped when rendering, so the placeholder never appears in the text.
            if ((bundle.Format.Flags & DateTimeFlags.HasDateFlags) == 0)
            {
                bundle.Date.Day = 2;
                bundle.Date.Month = 1;
                bundle.Date.Year = 1601;
            }
            UpdateFormatWithSeparatorsFromString(bundle);
            var dateTime = GetDateTime(bundle);
            // An out-of-range value is still stored and normalized; the OutOfRange error is only
            // added alongside it.
            if (_datetimeValidator.CheckInterval)
            {
                if (dateTime < _datetimeValidator.MinValue || dateTime > _datetimeValidator.MaxValue)
                {
                    dateTimeConversionResult.FormatErrors.Add(Utils.GetDateTimeFormatErrorString(DateTimeParseResult.OutOfRange));
                }
            }
            dateTimeConversionResult.NormalizedString = ConvertDateToString(bundle, dateTime);
            dateTimeConversionResult.Value.Value = dateTime;
            return dateTimeConversionResult;
        }

        /// <summary>
        /// Returns null when newValue can't be converted to DateTime. Otherwise ToUniversalTime
        /// shifts a Local or Unspecified value from local time to UTC, and the result is rendered
        /// in the first configured language using the format read from oldValue.
        /// </summary>
        public string ConvertToString(object newValue, string oldValue)
        {
            DateTime datetime;
            try
            {
                datetime = Convert.ToDateTime(newValue).ToUniversalTime();
            }
            catch (Exception)
            {
                return null;
            }
            var format = GetFormat(oldValue ?? string.Empty);
            return ConvertDateToString(new DateParseResultBundle
            {
                Format = format,
                Language = _datetimeValidator.RecordFormat.Language.First()
            }, datetime);
        }

        #endregion

        #region Private methods - Format

        /// <summary>
        /// The format of value is reused only when value parses to exactly one candidate. Zero or
        /// several candidates fall back to year-month-day with '/' and ':' and the default flags.
        /// </summary>
        private DateTimeFormat GetFormat(string value)
        {
            var formats = TryParseStringAndFindDatesAndFormats(value);
            if (formats.Count() == 1)
            {
                return formats.Single().Format;
            }
            var format = new DateTimeFormat
            {
                DateDelimiter = _defaultDateDelimiter,
                TimeDelimiter = _defaultTimeDelimiter,
                Flags = DateTimeFlags.DefaultDateTimeFlags,
                Order = DateComponentsOrder.YearMonthDay,
            };
            return format;
        }

        /// <summary>
        /// The DateTime constructor throws if the components don't form a valid date or time.
        /// </summary>
        private DateTime GetDateTime(DateParseResultBundle bundle)
        {
            var dateTime = new DateTime(bundle.Date.Year,
                bundle.Date.Month,
                bundle.Date.Day,
                bundle.Date.Hours,
                bundle.Date.Minutes,
                bundle.Date.Seconds);
            // The parsed components are treated as UTC, so the returned DateTime is marked as UTC.
            dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
            return dateTime;
        }

        /// <summary>
        /// Преобразование datetime в строку
        /// </summary>
        /// <param name="bundle">Найденная дата, формат и язык</param>
        private string ConvertDateToString(DateParseResultBundle bundle, DateTime dateTime)
        {
            // A format can have date flags, time flags or both; each present part is rendered, and
            // a space is put between them.
            var hasDateFlags = (bundle.Format.Flags & DateTimeFlags.HasDateFlags) > 0;
            var hasTimeFlags = (bundle.Format.Flags & DateTimeFlags.HasTimeFlags) > 0;
            var result = string.Empty;
            // GetCultureInfo returns a read-only culture, so its DateTimeFormatInfo is cloned
            // before the separators are overwritten.
            var cultureInfo = CultureInfo.GetCultureInfo(bundle.Language);
            var format = (DateTimeFormatInfo)cultureInfo.DateTimeFormat.Clone();

            //Пробуем сделать корректными найденные разделители
            format.TimeSeparator = bundle.Format.TimeDelimiter?.ToString() ?? format.TimeSeparator;
            // In a .NET custom format, '/' and ':' in the mask are replaced by DateSeparator and
            // TimeSeparator. Setting them to the found delimiters makes dd/MM/yyyy render with the
            // input's delimiter; a null delimiter keeps the culture's separator.
            format.DateSeparator = bundle.Format.DateDelimiter?.ToString() ?? format.DateSeparator;

            if (hasDateFlags)
            {
                var dateMask = GetDateMask(bundle.Format);
                // For DayMonthYear with FourDigitsYear, a numeric month and delimiter '.', the
                // mask is dd.MM.yyyy, so input 1.3.2016 normalizes to 01.03.2016.
                result += dateTime.ToString(dateMask, format);
            }
            if (hasTimeFlags)
            {
                if (hasDateFlags)
                {
                    result += " ";
                }
                var timeMask = GetTimeMask(bundle.Format);
                result += dateTime.ToString(timeMask, format);
                // Cultures with empty AM/PM designators render tt as nothing, so a literal suffix
                // is appended instead: hour 14 gives PM, hour 0 gives AM.
                if (string.IsNullOrEmpty(cultureInfo.DateTimeFormat.AMDesignator)
                    && string.IsNullOrEmpty(cultureInfo.DateTimeFormat.PMDesignator)
                    && (bundle.Format.Flags & DateTimeFlags.HasAmPmSuffix) > 0)
                {
                    result += " " + (dateTime.Hour < 12 ? "AM" : "PM");
                }
            }
            return result;
        }

        private string GetHourMask(DateTimeFormat format)
        {
            // hh is used only when the format has an AM/PM suffix and isn't marked 24-hour; every
            // other case, including formats without hours, gets HH.
            if ((format.Flags & DateTimeFlags.TwentyFourHours) <= 0
                && (format.Flags & DateTimeFlags.HasAmPmSuffix) != 0)
            {
                return HourTwelveFormatString;
            }
            return HourTwentyFourFormatString;
        }

        private string GetTimeMask(DateTimeFormat format)
        {
            var mask = new StringBuilder();
            // Each part is followed by the delimiter only if a later part is present. Hours,
            // minutes and AM/PM with ':' give hh:mm tt; hours, minutes and seconds in 24-hour form
            // give HH:mm:ss.
            if ((format.Flags & DateTimeFlags.HasHours) > 0)
            {
                mask.Append(GetHourMask(format));
                if ((format.Flags & (DateTimeFlags.HasMinutes | DateTimeFlags.HasSeconds)) > 0)
                {
                    mask.Append(format.TimeDelimiter);
                }
            }
            if ((format.Flags & DateTimeFlags.HasMinutes) > 0)
            {
                mask.Append(MinuteFormatString);
                if ((format.Flags & DateTimeFlags.HasSeconds) > 0)
                {
                    mask.Append(format.TimeDelimiter);
                }
            }
            if ((format.Flags & DateTimeFlags.HasSeconds) > 0)
            {
                mask.Append(SecondFormatString);
            }
            if ((format.Flags & DateTimeFlags.HasAmPmSuffix) > 0)
            {
                mask.Append(" " + AmPmSignFormatString);
            }
            return mask.ToString();
        }

        private string GetDateMask(DateTimeFormat format)
        {
            var dateMask = new StringBuilder();
            // The full day name and a space come before the date, e.g. dddd dd/MM/yyyy.
            if ((format.Flags & DateTimeFlags.HasDayOfWeek) > 0)
            {
                dateMask.Append(DayOfWeekFormatString + " ");
            }
            // An order outside these three cases leaves only the optional day-name prefix.
            switch (format.Order)
            {
                case DateComponentsOrder.DayMonthYear:
                    AppendDayMonthYearMask(format, dateMask);
                    break;
                case DateComponentsOrder.MonthDayYear:
                    AppendMonthDayYearMask(format, dateMask);
                    break;
                case DateComponentsOrder.YearMonthDay:
                    AppendYearMonthDayMask(format, dateMask);
                    break;
            }
            return dateMask.ToString();
        }

        /// <summary>
        /// A delimiter is written only when a later component exists, so a format with only year
        /// and day still gets one delimiter between them: yyyy/dd.
        /// </summary>
        private void AppendYearMonthDayMask(DateTimeFormat format, StringBuilder dateMask)
        {
            if ((format.Flags & DateTimeFlags.HasYear) > 0)
            {
                dateMask.Append(GetYearMask(format));
                if ((format.Flags & (DateTimeFlags.HasMonth | DateTimeFlags.HasDay)) > 0)
                {
                    dateMask.Append(format.DateDelimiter);
                }
            }
            if ((format.Flags & DateTimeFlags.HasMonth) > 0)
            {
                dateMask.Append(GetMonthMask(format));
                if ((format.Flags & DateTimeFlags.HasDay) > 0)
                {
                    dateMask.Append(format.DateDelimiter);
                }
            }
            if ((format.Flags & DateTimeFlags.HasDay) > 0)
            {
                dateMask.Append(DayFormatString);
            }
        }

        /// <summary>
        /// Same rule as the year-first helper, e.g. MMM/dd/yyyy for a month-by-name format with a
        /// four-digit year.
        /// </summary>
        private void AppendMonthDayYearMask(DateTimeFormat format, StringBuilder dateMask)
        {
            if ((format.Flags & DateTimeFlags.HasMonth) > 0)
            {
                dateMask.Append(GetMonthMask(format));
                if ((format.Flags & (DateTimeFlags.HasDay | DateTimeFlags.HasYear)) > 0)
                {
                    dateMask.Append(format.DateDelimiter);
                }
            }
            if ((format.Flags & DateTimeFlags.HasDay) > 0)
            {
                dateMask.Append(DayFormatString);
                if ((format.Flags & DateTimeFlags.HasYear) > 0)
                {
                    dateMask.Append(format.DateDelimiter);
                }
            }
            if ((format.Flags & DateTimeFlags.HasYear) > 0)
            {
                dateMask.Append(GetYearMask(format));
            }
        }

        /// <summary>
        /// Same rule, e.g. dd.MM.yy for a numeric month and a two-digit year with '.'.
        /// </summary>
        private void AppendDayMonthYearMask(DateTimeFormat format, StringBuilder dateMask)
        {
            if ((format.Flags & DateTimeFlags.HasDay) > 0)
            {
                dateMask.Append(DayFormatString);
                if ((format.Flags & (DateTimeFlags.HasMonth | DateTimeFlags.HasYear)) > 0)
                {
                    dateMask.Append(format.DateDelimiter);
                }
            }
            if ((format.Flags & DateTimeFlags.HasMonth) > 0)
            {
                dateMask.Append(GetMonthMask(format));
                if ((format.Flags & DateTimeFlags.HasYear) > 0)
                {
                    dateMask.Append(format.DateDelimiter);
                }
            }
            if ((format.Flags & DateTimeFlags.HasYear) > 0)
            {
                dateMask.Append(GetYearMask(format));
            }
        }

        /// <summary>
        /// Without MonthByName the month is numeric MM, whatever TwoDigitsOrFullNameMonth says.
        /// With MonthByName it is abbreviated MMM, or the full name MMMM when
        /// TwoDigitsOrFullNameMonth is also set.
        /// </summary>
        private string GetMonthMask(DateTimeFormat format)
        {
            if ((format.Flags & DateTimeFlags.MonthByName) <= 0)
            {
                return MonthFormatString;
            }
            if ((format.Flags & DateTimeFlags.TwoDigitsOrFullNameMonth) <= 0)
            {
                return AbbreviatedMonthFormatString;
            }
            return MonthFullNameFormatString;
        }

        /// <summary>
        /// Without FourDigitsYear the year renders as two digits, e.g. 2016 as 16.
        /// </summary>
        private string GetYearMask(DateTimeFormat format)
        {
            return (format.Flags & DateTimeFlags.FourDigitsYear) > 0 ? YearFormatString : TwoDigitsYearFormatString;
        }

        #endregion

        #region PrivateMethods - parsing methods

        /// <summary>
        /// Tries the orders day-month-year, month-day-year and year-month-day in that order. The
        /// result is lazy, so every enumeration repeats the whole parse.
        /// </summary>
        private IEnumerable<DateParseResultBundle> TryParseStringAndFindDatesAndFormats(string value)
        {
            var languages = _datetimeValidator.RecordFormat.Language;
            var orders = new[]
            {
                DateComponentsOrder.DayMonthYear,
                DateComponentsOrder.MonthDayYear,
                DateComponentsOrder.YearMonthDay
            };
            IEnumerable<DateParseResultBundle> GetDateParseResultBundles()
            {
                foreach (var order in orders)
                {
                    var formats = GetFormats(order);
                    var result = TryParseDate(value, formats, languages);
                    if (result != null)
                    {
                        // Пробуем сформировать формат на основе разделителей
                        UpdateFormatWithSeparatorsFromString(result);
                        yield return result;
                        // For input made only of digits and spaces, the first order that parses
                        // wins. For example, digits that fit both day-month and month-day are read
                        // day first and produce no ambiguity.
                        if (value.All(ch => ch == ' ' || char.IsNumber(ch)))
                            yield break;
                    }
                }
            }
            // Candidates that parsed into equal containers, by DateTimeContainer's own equality,
            // collapse to the first one found. Ambiguity is therefore counted in distinct dates,
            // not in distinct formats.
            return GetDateParseResultBundles()
                .GroupBy(elem => elem.Date)
                .Select(group => @group.FirstOrDefault())
                .Where(elem => elem!=null);
        }

        /// <summary>
        /// Пробуем сформировать формат на основе разделителей
        /// </summary>
        private void UpdateFormatWithSeparatorsFromString(DateParseResultBundle bundle)
        {
            // Changes the bundle's format in place; the date and time delimiters are handled
            // separately.
            var format = bundle.Format;
            if ((format.Flags & DateTimeFlags.HasDateFlags) > 0)
            {
                // Enumerable.Intersect keeps the order of the separator array, so found splitters
                // {"/", "-"} give '-'. Only a splitter that equals one of the listed characters
                // exactly counts.
                var separator = _dateSeparators.Select(s => s.ToString()).Intersect(bundle.Date.DateSplitters)
                    .FirstOrDefault();
                // When no listed splitter was found, e.g. the parts were separated only by spaces,
                // the date delimiter becomes a space.
                format.DateDelimiter = separator?[0] ?? ' ';
            }
            if ((format.Flags & DateTimeFlags.HasTimeFlags) > 0)
            {
                var separator = _timeSeparators.Select(s => s.ToString()).Intersect(bundle.Date.TimeSplitters)
                    .FirstOrDefault();
                // Unlike the date delimiter, the time delimiter keeps its earlier value (':' from
                // FillFormats) when nothing matches.
                if (separator != null) format.TimeDelimiter = separator[0];
            }
        }

        /// <summary>
        /// Normalizes the text first: a space goes between letters and digits, ReplaceDoubleSpaces
        /// and Trim are applied, and bare digit runs get delimiters. Then the best format and
        /// language are searched for.
        /// </summary>
        private DateParseResultBundle TryParseDate(string value, IEnumerable<DateTimeFormat> formats, IEnumerable<int> languages)
        {
            // E.g. 06December18 becomes 06 December 18, so the finder sees separate tokens.
            var splittedValue = new string(SeparateLettersAndDigits(value).ToArray());
            splittedValue = ReplaceDoubleSpaces(splittedValue).Trim();
            // The order of the first candidate format decides where the delimiters are inserted
            // into bare digits.
            splittedValue = ProcessDateWithoutSeparators(splittedValue, formats.First().Order);
            return FindBestDateTime(splittedValue, formats, languages);
        }

        private DateParseResultBundle FindBestDateTime(string value, IEnumerable<DateTimeFormat> formats, IEnumerable<int> languages)
        {
            // Materialized once because languages is counted and enumerated again for every
            // format.
            languages = languages.ToArray();
            var weightBundles =
                formats.SelectMany(format =>
                {
                    // Numeric-only formats don't depend on language, so only the first language is
                    // tried for them. Formats with month names, day names or AM/PM try every
                    // language. An empty language list yields no candidate.
                    var langCount = (format.Flags & (DateTimeFlags.MonthByName | DateTimeFlags.HasDayOfWeek | DateTimeFlags.HasAmPmSuffix)) > 0
                        ? languages.Count()
                        : 1;
                    return languages.Take(langCount).Select(lang =>
                            new DateParseResultBundle
                            {
                                Date = FindDates(value, lang, format),
                                Language = lang,
                                Format = format
                            })
                        .Where(res => res.Date != null)
                        .Take(1);
                });
            // Both sequences are lazy, so the search stops at the first format and language that
            // give a valid container.
            return weightBundles.FirstOrDefault();
        }

        private DateTimeContainer FindDates(string value, int language, DateTimeFormat format)
        {
            // DateTimeFinder does the tokenizing; a failed Init or a null result both mean this
            // format doesn't match.
            var parser = new DateTimeFinder(value, format, _datetimeValidator, language);
            if (!parser.Init())
            {
                return null;
            }
            var result = parser.GetResult();
            return result == null ? null : GetDateTime(result, format, language);
        }

        /// <summary>
        /// Walks the matched elements in order to fill a container. It records a splitter as a date
        /// splitter when it lies between two date elements and as a time splitter when it lies
        /// between two time elements. lastSplitter is never cleared, so it holds the most recent
        /// splitter seen earlier, not only one directly between the pair.
        /// </summary>
        private DateTimeContainer GetDateTime(IEnumerable<DateTimeStringElement> elements, DateTimeFormat format,
            int lcid)
        {
            elements = elements.ToArray();
            var container = new DateTimeContainer();
            DateTimeStringElement lastSplitter = null;
            DateTimeStringElement lastDateTimeElement = null;
            var hasAmPm = elements.Any(elem => elem.DateTimeElement == DateTimeElement.AmPmSign);
            var hasDayOfWeek = elements.Any(elem => elem.DateTimeElement == DateTimeElement.DayOfWeek);
            // Only the last day postfix (e.g. the st of 1st) is kept, for the check in
            // CheckDateTimeConditions.
            var dayPostfix = elements.LastOrDefault(elem => elem.DateTimeElement == DateTimeElement.DayPostfix)?.Element;
            foreach (var elem in elements)
            {
                if (elem.DateTimeElement == DateTimeElement.Splitter)
                {
                    lastSplitter = elem;
                }
                else
                {
                    if (lastSplitter?.Element != null && lastDateTimeElement != null
                        && ((lastDateTimeElement.DateTimeElement & DateTimeElement.Date) > 0)
                        && ((elem.DateTimeElement & DateTimeElement.Date) > 0)
                       )
                    {
                        container.DateSplitters.Add(lastSplitter.Element);
                    }
                    else if (lastSplitter?.Element != null && lastDateTimeElement != null
                        && ((lastDateTimeElement.DateTimeElement & DateTimeElement.Time) > 0)
                        && ((elem.DateTimeElement & DateTimeElement.Time) > 0)
                       )
                    {
                        container.TimeSplitters.Add(lastSplitter.Element);
                    }
                    RecognizeDateTimeElement(elem, container);
                    lastDateTimeElement = elem;
                }
            }
            return CheckDateTimeConditions(format, lcid, container, hasDayOfWeek, hasAmPm, dayPostfix);
        }

        private void RecognizeDateTimeElement(DateTimeStringElement dateTimeStringElement, DateTimeContainer container)
        {
            switch (dateTimeStringElement.DateTimeElement)
            {
                case DateTimeElement.Day:
                    container.Day = dateTimeStringElement.Value;
                    break;
                case DateTimeElement.MonthName:
                    // A month name carries a zero-based index, so 11 becomes month 12.
                    container.Month = dateTimeStringElement.Value + 1;
                    break;
                case DateTimeElement.MonthNumber:
                    container.Month = dateTimeStringElement.Value;
                    break;
                case DateTimeElement.Year:
                    // Values above 100 are taken as full years. Values up to and including 100 are
                    // expanded from two digits. A value of exactly 100 is reduced to remainder 0
                    // before SuggestYear, so it resolves like 00.
                    container.Year = dateTimeStringElement.Value > 100
                        ? dateTimeStringElement.Value
                        : SuggestYear(dateTimeStringElement.Value % 100);
                    break;
                // Twelve-hour and 24-hour values are stored alike; an AM/PM sign processed
                // afterwards adjusts them.
                case DateTimeElement.Hour:
                case DateTimeElement.TwentyFourHour:
                    container.Hours = dateTimeStringElement.Value;
                    break;
                case DateTimeElement.Minute:
                    container.Minutes = dateTimeStringElement.Value;
                    break;
                case DateTimeElement.Second:
                    container.Seconds = dateTimeStringElement.Value;
                    break;
                case DateTimeElement.AmPmSign:
                    // 12 AM gives 0, 12 PM gives 12 and 3 PM gives 15. This assumes the hour came
                    // earlier in the element list.
                    container.Hours = container.Hours % 12 + (dateTimeStringElement.Value == 0 ? 0 : 12);
                    break;
                case DateTimeElement.DayOfWeek:
                    container.DayOfWeek = dateTimeStringElement.Element;
                    break;
                // Prefixes and postfixes don't change the value; the postfix is checked
                // separately.
                case DateTimeElement.DayPostfix:
                case DateTimeElement.MonthPrefix:
                    break;
            }
        }

        /// <summary>
        /// Returns null to reject the format and the container when accepted. When the format lacks
        /// year, month or day, today's local date stands in for the container's date during
        /// validation only; the container itself stays unchanged.
        /// </summary>
        private DateTimeContainer CheckDateTimeConditions(DateTimeFormat format, int lcid, DateTimeContainer container,
            bool hasDayOfWeek, bool hasAmPm, string dayPostfix)
        {
            var haveCompleteFlags = (format.Flags & DateTimeFlags.HasYear) > 0
                                    && (format.Flags & DateTimeFlags.HasMonth) > 0
                                    && (format.Flags & DateTimeFlags.HasDay) > 0;
            var dateTime = DateTime.Now;
            var year = haveCompleteFlags ? container.Year : dateTime.Year;
            var month = haveCompleteFlags ? container.Month : dateTime.Month;
            var day = haveCompleteFlags ? container.Day : dateTime.Day;
            
            // A format that requires a day name rejects input that has none.
            if ((format.Flags & DateTimeFlags.HasDayOfWeek) > 0 && !hasDayOfWeek)
            {
                return null;
            }
            try
            {
                // Impossible combinations such as day 31 of month 2 or hour 25 throw here and
                // reject the format.
                dateTime = new DateTime(year, month, day, container.Hours, container.Minutes, container.Seconds);
            }
            catch
            {
                return null;
            }
            // The day name must match the culture's full day name for the built date, ignoring
            // case. A wrong weekday, e.g. Sat on a Friday, rejects the candidate.
            if (hasDayOfWeek && !string.Equals(container.DayOfWeek.ToLower(), CultureInfo.GetCultureInfo(lcid).DateTimeFormat.GetDayName(dateTime.DayOfWeek).ToLower(), StringComparison.Ordinal))
            {
                return null;
            }
            if ((format.Flags & DateTimeFlags.HasAmPmSuffix) > 0 && !hasAmPm)
            {
                return null;
            }
            // A postfix-requiring format needs a non-empty postfix that agrees with the day.
            if ((format.Flags & DateTimeFlags.HasDayPostfix) > 0)
            {
                if (string.IsNullOrEmpty(dayPostfix))
                {
                    return null;
                }
                if (!CheckPostfix(day, dayPostfix, lcid))
                {
                    return null;
                }
            }
            return container;
        }

        /// <summary>
        /// Postfixes are accepted only for LCID 1033 (English, United States); any postfix under
        /// another language is rejected.
        /// </summary>
        private bool CheckPostfix(int day, string postfix, int lcid)
        {
            if (lcid != 1033 && !string.IsNullOrEmpty(postfix))
            {
                return false;
            }
            switch (day)
            {
                case 1:
                case 21:
                case 31:
                    return postfix.ToLower() == "st";
                case 2:
                case 22:
                    return postfix.ToLower() == "nd";
                case 3:
                case 23:
                    return postfix.ToLower() == "rd";
                // Every other day, including 11, 12 and 13, takes th.
                default:
                    return postfix.ToLower() == "th";
            }
        }

        /// <summary>
        /// Expands a two-digit year. With an interval check, the year is used if exactly one year
        /// in [Min.Year, Max.Year] ends in those digits. Otherwise the year comes from a 100-year
        /// window from the current year minus 84 to plus 15. The window holds each remainder
        /// exactly once, so First always finds one, and digits that would fall more than 15 years
        /// ahead go back a century.
        /// </summary>
        private int SuggestYear(int year)
        {
            if (_datetimeValidator.CheckInterval)
            {
                var suggestedYears = Enumerable.Range(_datetimeValidator.MinValue.Year,
                    _datetimeValidator.MaxValue.Year - _datetimeValidator.MinValue.Year + 1).Where(rangeYear => rangeYear % 100 == year).ToArray();
                // No match or several matches in the interval fall through to the window rule.
                if (suggestedYears.Length == 1)
                {
                    return suggestedYears.First();
                }
            }
            // минимальный год кончается на эти две цифры
            return Enumerable.Range(DateTime.Now.Year - 84, 100).First(rangeYear => rangeYear % 100 == year);
        }

        #endregion

        /// <summary>
        /// Only pure digit strings of one of the two expected lengths are changed; anything else is
        /// returned as is.
        /// </summary>
        private string ProcessDateWithoutSeparators(string value, DateComponentsOrder order)
        {
            if (value.Except(Digits).Any() || (value.Length != TwoDigitsYearDateLen && value.Length != FourDigitsYearDateLen))
            {
                return value;
            }
            // Only a year-first order with the four-digit-year length splits as YYYY/MM/DD:
            // 20180612 becomes 2018/0612 after the first insert and 2018/06/12 after the second. A
            // year-first order with the short length uses the two-digit split below.
            if (order != DateComponentsOrder.MonthDayYear
                && order != DateComponentsOrder.DayMonthYear
                && value.Length != TwoDigitsYearDateLen)
            {
                // YYYYMMDD
                return value.Insert(4, _defaultDateDelimiter.ToString()).Insert(7, _defaultDateDelimiter.ToString());
            }
            // MMDDYYYY или MMDDYY or DDMMYYYY или DDMMYY
            return value.Insert(2, _defaultDateDelimiter.ToString()).Insert(5, _defaultDateDelimiter.ToString());
        }

        /// <summary>
        /// Yields the characters unchanged, plus a space between an adjacent digit and letter in
        /// either order. Digit-digit, letter-letter and pairs involving other characters get
        /// nothing.
        /// </summary>
        private IEnumerable<char> SeparateLettersAndDigits(string value)
        {
            for (int i = 0; i < value.Length; i++)
            {
                char currentChar = value[i];
                yield return currentChar;
                if (i == value.Length - 1)
                {
                    yield break;
                }
                char nextChar = value[i + 1];
                bool isNumber = char.IsDigit(currentChar) || char.IsDigit(nextChar);
                bool isLetter = char.IsLetter(currentChar) || char.IsLetter(nextChar);
                if (isNumber & isLetter)
                {
                    yield return ' ';
                }
            }
        }

        /// <summary>
        /// Builds the candidate formats for one order. Generation order matters because
        /// FindBestDateTime takes the first format that matches.
        /// </summary>
        private IEnumerable<DateTimeFormat> GetFormats(DateComponentsOrder order)
        {
            // Time-only mode is used only when time is included and date is not; otherwise date
            // formats, with and without time, are generated.
            var timeOnly = _datetimeValidator.RecordFormat.IncludeTime && !_datetimeValidator.RecordFormat.IncludeDate;
            var formats = FillFormats(order, timeOnly);
            // Each SetFlags call also copies formats added by the calls before it, so
            // month-by-name formats end up in every combination of month prefix, year prefix and
            // day postfix.
            SetFlags(DateTimeFlags.MonthByName | DateTimeFlags.TwoDigitsOrFullNameMonth, DateTimeFlags.HasMonthPrefix, formats);
            SetFlags(DateTimeFlags.MonthByName, DateTimeFlags.HasYearPrefix, formats);
            SetFlags(DateTimeFlags.MonthByName, DateTimeFlags.HasDayPostfix, formats);
            return formats.Distinct(); // если невалидные форматы близки по результату парсинга - удаляем
        }

        /// <summary>
        /// Produces date formats, their day-name copies, and then either the bare time formats
        /// (time-only) or every date format combined with each time format. Plain date formats stay
        /// in the list.
        /// </summary>
        private List<DateTimeFormat> FillFormats(DateComponentsOrder order, bool timeOnly)
        {
            var formats = new List<DateTimeFormat>();
            var dateFlags = GetDateFlags(order);
            if (!timeOnly)
            {
                formats.AddRange(dateFlags
                    .Select(flag => new DateTimeFormat
                    {
                        Order = flag.Item2,
                        Flags = flag.Item1,
                        DateDelimiter = _defaultDateDelimiter,
                    }));
            }
            // ToArray builds the copies before AddRange changes the list being read.
            var formatsWithDayOfWeek = formats.Select(format =>
                {
                    var newFormat = format.Clone();
                    newFormat.Flags |= DateTimeFlags.HasDayOfWeek;
                    return newFormat;
                })
                .ToArray();
            formats.AddRange(formatsWithDayOfWeek);

            // GetTimeFlags returns four variants, so each date format yields four date-time
            // formats.
            var timeFormats = GetTimeFlags(order)
                .Select(flag => new DateTimeFormat { Order = flag.Item2, Flags = flag.Item1, TimeDelimiter = _defaultTimeDelimiter })
                .ToArray();
            // ToArray fully evaluates the cross product from formats before AddRange appends to
            // that same list.
            formats.AddRange(timeOnly
                ? timeFormats
                : formats.SelectMany(dateFormat => timeFormats.Select(timeFormat => new { DateFormat = dateFormat, TimeFormat = timeFormat }))
                    .Select(pair =>
                    {
                        var format = pair.DateFormat.Clone();
                        format.Flags |= pair.TimeFormat.Flags;
                        format.TimeDelimiter = pair.TimeFormat.TimeDelimiter;
                        return format;
                    })
                    .ToArray());
            return formats;
        }

        /// <summary>
        /// The four time variants: all time flags, hours and minutes in 24-hour form, hours and
        /// minutes with AM/PM, and hours, minutes and seconds in 24-hour form.
        /// </summary>
        private static HashSet<Tuple<DateTimeFlags, DateComponentsOrder>> GetTimeFlags(DateComponentsOrder order)
        {
            return new HashSet<Tuple<DateTimeFlags, DateComponentsOrder>>
            {
                new Tuple<DateTimeFlags, DateComponentsOrder>(DateTimeFlags.HasTimeFlags,
                    order),
                new Tuple<DateTimeFlags, DateComponentsOrder>(DateTimeFlags.HasHours | DateTimeFlags.HasMinutes |
                                                              DateTimeFlags.TwentyFourHours,
                    order),
                new Tuple<DateTimeFlags, DateComponentsOrder>(DateTimeFlags.HasHours | DateTimeFlags.HasMinutes |
                                                              DateTimeFlags.HasAmPmSuffix,
                    order),
                new Tuple<DateTimeFlags, DateComponentsOrder>(
                    DateTimeFlags.HasHours | DateTimeFlags.HasMinutes | DateTimeFlags.HasSeconds |
                    DateTimeFlags.TwentyFourHours,
                    order)
            };
        }

        /// <summary>
        /// A format qualifies if it has any bit of whereFlag, not all of them. The copies are
        /// materialized before being appended to the same list.
        /// </summary>
        private void SetFlags(DateTimeFlags whereFlag, DateTimeFlags setFlag, List<DateTimeFormat> formats)
        {
            var formatsWithAdditionalFlag = formats
                .Where(format => (format.Flags & whereFlag) > 0)
                .Select(format =>
                {
                    var newFormat = format.Clone();
                    newFormat.Flags |= setFlag;
                    return newFormat;
                })
                .ToArray();
            formats.AddRange(formatsWithAdditionalFlag);
        }

        /// <summary>
        /// Besides the requested order, fixed year-first and month-first entries are included, so
        /// one order pass can match other layouts too. Tuple equality is by value, so entries
        /// duplicating another one with the same order are dropped.
        /// </summary>
        private static HashSet<Tuple<DateTimeFlags, DateComponentsOrder>> GetDateFlags(DateComponentsOrder order)
        {
            var dateFlags = new HashSet<Tuple<DateTimeFlags, DateComponentsOrder>>
            {
                new Tuple<DateTimeFlags, DateComponentsOrder>(DateTimeFlags.HasDateFlags, order),
                new Tuple<DateTimeFlags, DateComponentsOrder>(
                    DateTimeFlags.HasYear | DateTimeFlags.HasMonth | DateTimeFlags.HasDay |
                    DateTimeFlags.FourDigitsYear,
                    order),
                new Tuple<DateTimeFlags, DateComponentsOrder>(
                    DateTimeFlags.HasYear | DateTimeFlags.HasMonth | DateTimeFlags.HasDay |
                    DateTimeFlags.FourDigitsYear | DateTimeFlags.TwoDigitsOrFullNameMonth,
                    order),
                new Tuple<DateTimeFlags, DateComponentsOrder>(
                    DateTimeFlags.HasYear | DateTimeFlags.HasMonth | DateTimeFlags.HasDay |
                    DateTimeFlags.MonthByName,
                    order),
                new Tuple<DateTimeFlags, DateComponentsOrder>(
                    DateTimeFlags.HasYear | DateTimeFlags.HasMonth | DateTimeFlags.HasDay |
                    DateTimeFlags.FourDigitsYear,
                    DateComponentsOrder.YearMonthDay),
                new Tuple<DateTimeFlags, DateComponentsOrder>(
                    DateTimeFlags.HasYear | DateTimeFlags.HasMonth | DateTimeFlags.HasDay |
                    DateTimeFlags.FourDigitsYear | DateTimeFlags.TwoDigitsOrFullNameMonth,
                    DateComponentsOrder.MonthDayYear),
                new Tuple<DateTimeFlags, DateComponentsOrder>(
                    DateTimeFlags.HasYear | DateTimeFlags.HasMonth | DateTimeFlags.HasDay |
                    DateTimeFlags.MonthByName,
                    DateComponentsOrder.MonthDayYear),
            };
            // Adds full-name and abbreviated month-name variants with a four-digit year for all
            // three orders.
            foreach (var componentsOrder in new[] { DateComponentsOrder.DayMonthYear, DateComponentsOrder.MonthDayYear, DateComponentsOrder.YearMonthDay })
                {
                    dateFlags.Add(new Tuple<DateTimeFlags, DateComponentsOrder>(
                        DateTimeFlags.HasYear | DateTimeFlags.HasMonth | DateTimeFlags.HasDay |
                        DateTimeFlags.FourDigitsYear | DateTimeFlags.MonthByName |
                        DateTimeFlags.TwoDigitsOrFullNameMonth,
                        componentsOrder));
                    dateFlags.Add(new Tuple<DateTimeFlags, DateComponentsOrder>(
                        DateTimeFlags.HasYear | DateTimeFlags.HasMonth | DateTimeFlags.HasDay |
                        DateTimeFlags.FourDigitsYear | DateTimeFlags.MonthByName,
                        componentsOrder));
                }
            return dateFlags;
        }

        /// <summary>
        /// Проверяет, является ли строка пустой (только разделители)
        /// </summary>
        private bool IsEmptyDateTimeString(string value)
        {
            // After whitespace is removed, a string such as " / . " contains only date separators
            // and counts as empty.
            value = Utils.RemoveWhitespace(value);
            return string.IsNullOrEmpty(value) || !value.Except(_dateSeparators).Any();
        }
    }
}
