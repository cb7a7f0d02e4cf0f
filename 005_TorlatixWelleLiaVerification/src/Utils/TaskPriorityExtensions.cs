/*
 * Turns a TaskPriority into what the pages display: an icon resource, a localized name, and
 * whether an icon shows at all. It also lists every valid priority with its name. Any value not
 * named in a switch, including Normal, falls to the normal icon and name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessModels;

namespace Torlatix.WelleLia.Verification.Utils
{
    /// <summary>
    /// Names and icons of task priorities as the pages show them.
    /// </summary>
    public static class TaskPriorityExtensions
    {
        public static string GetIconUrl(this TaskPriority priority)
        {
            switch (priority)
            {
                // ExtraHigh and Highest share one icon, though their names differ.
                case TaskPriority.ExtraHigh:
                case TaskPriority.Highest:
                    return NonLocalizedResources.PriorityHighest;
                case TaskPriority.High:
                    return NonLocalizedResources.PriorityHigh;
                case TaskPriority.Low:
                    return NonLocalizedResources.PriorityLow;
                case TaskPriority.Lowest:
                    return NonLocalizedResources.PriorityLowest;
                default:
                    return NonLocalizedResources.PriorityNormal;
            }
        }

        /// <summary>
        /// Only priorities other than normal are marked.
        /// </summary>
        public static bool PriorityIconVisible(this TaskPriority priority)
        {
            // Only Normal hides the icon; every other value, including Invalid, shows one.
            return priority != TaskPriority.Normal;
        }

        public static string GetPriorityName(this TaskPriority priority)
        {
            // Each case returns a resource string from Common, whereas the icon switch above uses
            // NonLocalizedResources.
            switch (priority)
            {
                case TaskPriority.ExtraHigh:
                    return Common.ExtraHighPriority;
                case TaskPriority.Highest:
                    return Common.HighestPriority;
                case TaskPriority.High:
                    return Common.HighPriority;
                case TaskPriority.Low:
                    return Common.LowPriority;
                case TaskPriority.Lowest:
                    return Common.LowestPriority;
                default:
                    return Common.NormalPriority;
            }
        }

        /// <summary>
        /// Every valid priority's value with its name, most urgent first.
        /// </summary>
        public static Dictionary<int, string> GetAllLocalizedPriorities()
        {
            // Enum.GetValues returns one entry per declared name, and Distinct drops repeats where
            // names share a value, which ToDictionary would otherwise reject as duplicate keys.
            // The ordering is by underlying value, descending.
            return Enum.GetValues(typeof(TaskPriority)).Cast<TaskPriority>()
                .Where(priority => priority != TaskPriority.Invalid)
                .Distinct()
                .OrderByDescending(priority => priority)
                .ToDictionary(priority => (int)priority, GetPriorityName);
        }
    }
}
