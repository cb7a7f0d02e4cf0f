/*
 * Matches one date/time string against a template built from a DateTimeFormat and the culture
 * given by an LCID, and records which pieces of the text were recognised. Init turns the format's
 * flags and component order into an ordered list of expected elements, with Splitter entries
 * around them. FindHypotheses then walks that list once, left to right, consuming characters of
 * the value through one shared position. Each matched element stores its text and a numeric value.
 * GetResult returns only the elements that received text, so Init must run first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Torlatix.WelleLia.Verification.Models.Document.Validators;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers {
  public class DateTimeFinder {

    #region .ctor        

    /// <summary>
    /// GetCultureInfo throws CultureNotFoundException for an LCID the platform does not know, so a
    /// bad lcid fails here rather than during matching.
    /// </summary>
    public DateTimeFinder(string value, DateTimeFormat dateTimeFormat, DatetimeValidator validator, int lcid) {
      this._value = value;
      this._dateTimeFormat = dateTimeFormat;
      this._validator = validator;
      this._cultureInfo = CultureInfo.GetCultureInfo(lcid);
    }

    #endregion

    #region private properties

    /// <summary>
    /// Any one of these flags makes Init build a date part; the time part depends on HasTimeFlags
    /// alone.
    /// </summary>
    private readonly DateTimeFlags _datePresenceFlags = DateTimeFlags.HasYear | DateTimeFlags.HasMonth | DateTimeFlags.HasDay | DateTimeFlags.HasDayOfWeek;
    private readonly DateTimeFlags _timePresenceFlags = DateTimeFlags.HasTimeFlags;
    private readonly CultureInfo _cultureInfo;
    private readonly DateTimeFormat _dateTimeFormat;
    /// <summary>
    /// Init fills this template and FindHypotheses annotates it in place. Entries keep their order,
    /// and each one's counter is its index plus one, except the closing Splitter, which gets none.
    /// </summary>
    private readonly IList<DateTimeStringElement> _elements = new List<DateTimeStringElement>();
    private readonly DatetimeValidator _validator;
    private readonly string _value;

    #endregion

    #region method

    /// <summary>
    /// Builds the template and runs the match, returning false as soon as the text cannot follow
    /// it. Because it appends to _elements, a second call adds another template after the first.
    /// Example: day-month-year with numeric month and 24-hour time without seconds gives Splitter,
    /// Day, Splitter, MonthNumber, Splitter, Year, Splitter, TwentyFourHour, Splitter, Minute,
    /// Splitter.
    /// </summary>
    public bool Init() {
      int nextCounter = 1;
      // A leading Splitter lets the text start with punctuation or spaces; it may also match
      // nothing.
      _elements.Add(new DateTimeStringElement(DateTimeElement.Splitter, nextCounter++));
      var hasDatePart = (_dateTimeFormat.Flags & _datePresenceFlags) > 0;
      var hasTimePart = (_dateTimeFormat.Flags & _timePresenceFlags) > 0;
      if (hasDatePart) {
        if ((_dateTimeFormat.Flags & DateTimeFlags.HasDayOfWeek) > 0) {
          _elements.Add(new DateTimeStringElement(DateTimeElement.DayOfWeek, nextCounter++));
          _elements.Add(new DateTimeStringElement(DateTimeElement.Splitter, nextCounter++));
        }
        // The last component passes true, so no Splitter is added after it inside the date. An
        // Order outside these three cases adds no date components.
        switch (_dateTimeFormat.Order) {
          case DateComponentsOrder.DayMonthYear:
            AddDay(false, ref nextCounter);
            AddMonth(false, ref nextCounter);
            AddYear(true, ref nextCounter);
            break;
          case DateComponentsOrder.MonthDayYear:
            AddMonth(false, ref nextCounter);
            AddDay(false, ref nextCounter);
            AddYear(true, ref nextCounter);
            break;
          case DateComponentsOrder.YearMonthDay:
            AddYear(false, ref nextCounter);
            AddMonth(false, ref nextCounter);
            AddDay(true, ref nextCounter);
            break;
        }
      }
      // This Splitter consumes the gap between date and time, such as a space.
      if (hasDatePart && hasTimePart) {
        _elements.Add(new DateTimeStringElement(DateTimeElement.Splitter, nextCounter++));
      }
      if (hasTimePart) {
        _elements.Add(new DateTimeStringElement((_dateTimeFormat.Flags & DateTimeFlags.Is24HourFormat) > 0 ? DateTimeElement.TwentyFourHour : DateTimeElement.Hour, nextCounter++));
        _elements.Add(new DateTimeStringElement(DateTimeElement.Splitter, nextCounter++));
        _elements.Add(new DateTimeStringElement(DateTimeElement.Minute, nextCounter++));
        if ((_dateTimeFormat.Flags & DateTimeFlags.HasSeconds) > 0) {
          _elements.Add(new DateTimeStringElement(DateTimeElement.Splitter, nextCounter++));
          _elements.Add(new DateTimeStringElement(DateTimeElement.Second, nextCounter++));
        }
        if ((_dateTimeFormat.Flags & DateTimeFlags.HasAmPmSign) > 0) {
          _elements.Add(new DateTimeStringElement(DateTimeElement.Splitter, nextCounter++));
          _elements.Add(new DateTimeStringElement(DateTimeElement.AmPmSign, nextCounter++));
        }
      }
      // The closing Splitter takes trailing punctuation, and being last it is where the
      // end-of-text check in FindHypotheses applies.
      _elements.Add(new DateTimeStringElement(DateTimeElement.Splitter));
      return FindHypotheses();
    }

    /// <summary>
    /// Walks the template with one cursor, pos. A wrong digit count or missing letters returns
    /// false at once. A token of the right shape that fails a lookup or range check still advances
    /// pos and leaves Element null, so the walk goes on. The last element must leave pos at the end
    /// of the value.
    /// </summary>
    private bool FindHypotheses() {
      var pos = 0;
      for (var i = 0; i < _elements.Count; i++) {
        var elem = _elements[i];
        switch (elem.DateTimeElement) {
          case DateTimeElement.DayOfWeek:
            if (!ProcessStrings(_cultureInfo.DateTimeFormat.DayNames, elem, ref pos)) {
              return false;
            }
            break;
          case DateTimeElement.Day:
          case DateTimeElement.MonthNumber:
          case DateTimeElement.Minute:
          case DateTimeElement.Second:
            if (!ProcessInts(elem, ref pos)) {
              return false;
            }
            break;
          case DateTimeElement.MonthName:
            // With the genitive flag, the nominative names are tried first and the genitive names
            // when the word matches no nominative name; a word that matches neither still consumes its
            // letters, leaving Element null.
            if (((_dateTimeFormat.Flags & DateTimeFlags.MonthIsGenitive) > 0)) {
              var monthStart = pos;
              if (!ProcessStrings(_cultureInfo.DateTimeFormat.MonthNames, elem, ref pos)) {
                return false;
              }
              if (elem.Element == null) {
                pos = monthStart;
                ProcessStrings(_cultureInfo.DateTimeFormat.MonthGenitiveNames, elem, ref pos);
              }
            } else {
              if (!ProcessStrings(_cultureInfo.DateTimeFormat.AbbreviatedMonthNames, elem, ref pos)) {
                return false;
              }
            }
            break;
          case DateTimeElement.Year:
            var yearLength = _value.Skip(pos).TakeWhile(char.IsDigit).Count();
            // With FourDigitsYear the digit run must be exactly 4 long, otherwise exactly 2, so
            // "2021" under a two-digit format returns false.
            if (((_dateTimeFormat.Flags & DateTimeFlags.FourDigitsYear) > 0 && yearLength != 4) || ((_dateTimeFormat.Flags & DateTimeFlags.FourDigitsYear) == 0 && yearLength != 2)) {
              return false;
            }
            SetMatchInt(_value.Substring(pos, yearLength), elem);
            pos += yearLength;
            break;
          case DateTimeElement.Hour:
            var hourLength = _value.Skip(pos).TakeWhile(char.IsDigit).Count();
            if (hourLength != 1 && hourLength != 2) {
              return false;
            }
            // An out-of-range hour such as 0 or 13 still advances pos but leaves Element null; the
            // 24-hour case does the same for 24 and above.
            SetMatchInt(_value.Substring(pos, hourLength), elem, (res) => res > 0 && res <= 12);
            pos += hourLength;
            break;
          case DateTimeElement.TwentyFourHour:
            var hLength = _value.Skip(pos).TakeWhile(char.IsDigit).Count();
            if (hLength != 1 && hLength != 2) {
              return false;
            }
            SetMatchInt(_value.Substring(pos, hLength), elem, (res) => res >= 0 && res < 24);
            pos += hLength;
            break;
          case DateTimeElement.AmPmSign:
            // Empty culture designators fall back to AM and PM. The result of ProcessStrings is
            // not checked, so a missing designator does not end the walk by itself; leftover text
            // is still caught by the end check.
            var amPm = new[] {
              !string.IsNullOrEmpty(_cultureInfo.DateTimeFormat.AMDesignator) ? _cultureInfo.DateTimeFormat.AMDesignator : "AM",
              !string.IsNullOrEmpty(_cultureInfo.DateTimeFormat.PMDesignator) ? _cultureInfo.DateTimeFormat.PMDesignator : "PM"
            };
            ProcessStrings(amPm, elem, ref pos);
            break;
          case DateTimeElement.Splitter:
            // Takes every non-letter, non-digit character up to the next token, possibly none. An
            // empty run leaves Element null, so GetResult drops it; a non-empty run is stored with
            // Value 0.
            var splitterLength = _value.Skip(pos).TakeWhile(c => !char.IsLetterOrDigit(c)).Count();
            if (splitterLength != 0) {
              elem.Value = 0;
              elem.Element = _value.Substring(pos, splitterLength);
              pos += splitterLength;
            }
            break;
          case DateTimeElement.MonthPrefix:
            if (!ProcessStrings(GetMonthPrefixes(), elem, ref pos)) {
              return false;
            }
            break;
          case DateTimeElement.YearPrefix:
            if (!ProcessStrings(GetYearPrefixes(), elem, ref pos)) {
              return false;
            }
            break;
          case DateTimeElement.DayPostfix:
            if (!ProcessStrings(GetDayPostfixes(), elem, ref pos)) {
              return false;
            }
            break;
        }
        // Text left after the last element, as in "05.03.2021x", makes the whole match fail.
        if (i == _elements.Count - 1 && pos < _value.Length) {
          return false;
        }
        if (pos > _value.Length) {
          return elem.DateTimeElement == DateTimeElement.Splitter && i == _elements.Count - 1;
        }
      }
      return true;
    }

    /// <summary>
    /// Only LCID 1033 has ordinal postfixes. For any other culture the empty list makes
    /// ProcessStrings return false, so a HasDayPostfix format cannot match.
    /// </summary>
    private IEnumerable<string> GetDayPostfixes() {
      if (_cultureInfo.LCID == 1033) {
        return new[] { "st", "nd", "rd", "th" };
      }
      return Enumerable.Empty<string>();
    }

    private IEnumerable<string> GetYearPrefixes() {
      if (_cultureInfo.LCID == 1034) {
        return new[] { "de" };
      }
      return Enumerable.Empty<string>();
    }

    /// <summary>
    /// Month prefixes exist only for LCIDs 1033 and 1034. Elsewhere a HasMonthPrefix format fails
    /// at the prefix element.
    /// </summary>
    private IEnumerable<string> GetMonthPrefixes() {
      if (_cultureInfo.LCID == 1033) {
        return new[] { "of" };
      }
      if (_cultureInfo.LCID == 1034) {
        return new[] { "de" };
      }
      return Enumerable.Empty<string>();
    }

    /// <summary>
    /// Elements that matched nothing are left out, including empty splitters and rejected values;
    /// the rest stay in template order.
    /// </summary>
    public IEnumerable<DateTimeStringElement> GetResult() {
      return _elements.Where(elem => elem.Element != null);
    }

    /// <summary>
    /// Takes the whole run of letters at pos, so a word is compared whole and never by prefix. No
    /// letters or an empty candidate list returns false without moving pos; otherwise pos moves
    /// past the word whether it matched or not.
    /// </summary>
    private bool ProcessStrings(IEnumerable<string> possibleValues, DateTimeStringElement element, ref int pos) {
      var length = _value.Skip(pos).TakeWhile(char.IsLetter).Count();
      if (length == 0 || possibleValues == null || !possibleValues.Any()) {
        return false;
      }
      SetMatchOneOf(possibleValues, _value.Substring(pos, length), element);
      pos += length;
      return true;
    }

    /// <summary>
    /// Accepts only a run of one or two digits, so "123" for a day returns false rather than being
    /// split.
    /// </summary>
    private bool ProcessInts(DateTimeStringElement element, ref int pos) {
      var length = _value.Skip(pos).TakeWhile(char.IsDigit).Count();
      if (length != 1 && length != 2) {
        return false;
      }
      SetMatchInt(_value.Substring(pos, length), element);
      pos += length;
      return true;
    }

    private void SetMatchOneOf(IEnumerable<string> possibleValues, string component, DateTimeStringElement element) {
      // Case is ignored under the current thread culture, not _cultureInfo, and the first match
      // wins. Value is the candidate's index: with DayNames, which start at Sunday, "tuesday" gets
      // 2.
      var res = possibleValues.Select((val, i) => new { val, i }).FirstOrDefault(p => string.Equals(p.val, component, StringComparison.CurrentCultureIgnoreCase));
      if (res == null) {
        return;
      }
      element.Element = res.val;
      element.Value = res.i;
    }

    private void SetMatchInt(string component, DateTimeStringElement element, Func<int, bool> check = null) {
      // A failed parse or check leaves the element untouched, while callers still advance past the
      // digits.
      if (!int.TryParse(component, out var i) || (check != null && !check(i))) {
        return;
      }
      element.Element = component;
      element.Value = i;
    }

    private void AddDay(bool last, ref int nextCounter) {
      _elements.Add(new DateTimeStringElement(DateTimeElement.Day, nextCounter++));
      if ((_dateTimeFormat.Flags & DateTimeFlags.HasDayPostfix) > 0) {
        _elements.Add(new DateTimeStringElement(DateTimeElement.Splitter, nextCounter++));
        // Records on the new Splitter the index of the Day element, which sits second from the end
        // once the Splitter is appended.
        _elements.Last().Next.Add(_elements.Count - 2);
        _elements.Add(new DateTimeStringElement(DateTimeElement.DayPostfix, nextCounter++));
      }
      if (!last) {
        _elements.Add(new DateTimeStringElement(DateTimeElement.Splitter, nextCounter++));
      }
    }

    private void AddMonth(bool last, ref int nextCounter) {
      // When flagged, the prefix and its own Splitter come before the month, as with "of" followed
      // by a space.
      if ((_dateTimeFormat.Flags & DateTimeFlags.HasMonthPrefix) > 0) {
        _elements.Add(new DateTimeStringElement(DateTimeElement.MonthPrefix, nextCounter++));
        _elements.Add(new DateTimeStringElement(DateTimeElement.Splitter, nextCounter++));
      }
      // HasMonthName selects a word matched against culture month names; otherwise the month is a
      // one- or two-digit number.
      _elements.Add(new DateTimeStringElement((_dateTimeFormat.Flags & DateTimeFlags.HasMonthName) > 0 ? DateTimeElement.MonthName : DateTimeElement.MonthNumber, nextCounter++));
      if (!last) {
        _elements.Add(new DateTimeStringElement(DateTimeElement.Splitter, nextCounter++));
      }
    }

    private void AddYear(bool last, ref int nextCounter) {
      // When flagged, a year prefix such as "de" and its Splitter come before the year digits.
      if ((_dateTimeFormat.Flags & DateTimeFlags.HasYearPrefix) > 0) {
        _elements.Add(new DateTimeStringElement(DateTimeElement.YearPrefix, nextCounter++));
        _elements.Add(new DateTimeStringElement(DateTimeElement.Splitter, nextCounter++));
      }
      _elements.Add(new DateTimeStringElement(DateTimeElement.Year, nextCounter++));
      if (!last) {
        _elements.Add(new DateTimeStringElement(DateTimeElement.Splitter, nextCounter++));
      }
    }

    #endregion
  }
}
