/*
 * Holds the date and time parts of a parsed value, plus the date and time separator strings it
 * used, and gives the type value equality. Two containers are equal when all their fields match,
 * and the two splitter sets are compared by content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
    public class DateTimeContainer
    {
        public int Month { get; set; }
        public int Year { get; set; }
        public int Day { get; set; }
        public int Hours { get; set; }
        public int Minutes { get; set; }
        public int Seconds { get; set; }
        public string DayOfWeek { get; set; }
        /// <summary>
        /// Sets start empty, so a container with no recorded separators still compares and hashes
        /// without a null set.
        /// </summary>
        public HashSet<string> DateSplitters { get; set; } = new HashSet<string>();
        public HashSet<string> TimeSplitters { get; set; } = new HashSet<string>();

        protected bool Equals(DateTimeContainer other)
        {
            // SetEquals ignores order, so separators recorded in any order still match.
            return Month == other.Month && Year == other.Year && Day == other.Day && Hours == other.Hours && Minutes == other.Minutes && Seconds == other.Seconds && string.Equals(DayOfWeek, other.DayOfWeek) && DateSplitters.SetEquals(other.DateSplitters) && TimeSplitters.SetEquals(other.TimeSplitters);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type match makes an instance never equal to an instance of a derived type.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((DateTimeContainer) obj);
        }

        public override int GetHashCode()
        {
            // Summing element hashes gives the same value for any ordering, matching SetEquals.
            return (((((((Month * 397 ^ Year) * 397 ^ Day) * 397 ^ Hours) * 397 ^ Minutes) * 397 ^ Seconds) * 397 ^ (DayOfWeek != null ? DayOfWeek.GetHashCode() : 0)) * 397 ^ (DateSplitters != null ? DateSplitters.Sum(sp => sp.GetHashCode()) : 0)) * 397 ^ (TimeSplitters != null ? TimeSplitters.Sum(sp => sp.GetHashCode()) : 0);
        }
    }
}
