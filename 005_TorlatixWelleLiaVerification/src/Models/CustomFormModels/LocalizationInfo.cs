/*
 * Holds a localization key and its fallback text, compared by value on both strings.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    /// <summary>
    /// A text by its localization key, with the text to show when the key has no translation.
    /// </summary>
    public class LocalizationInfo : IEquatable<LocalizationInfo>
    {
        public string LocalizationKey { get; set; }

        public string LocalizationFallback { get; set; }

        public bool Equals(LocalizationInfo other)
        {
            return other != null && string.Equals(LocalizationKey, other.LocalizationKey) && string.Equals(LocalizationFallback, other.LocalizationFallback);
        }

        /// <summary>
        /// Requires the exact same runtime type, so a derived instance never equals a base one.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj != null && obj.GetType() == GetType() && Equals((LocalizationInfo) obj);
        }

        public override int GetHashCode()
        {
            // Lets the multiply by 397 wrap instead of overflowing; a null string hashes as 0.
            unchecked
            {
                return ((LocalizationKey != null ? LocalizationKey.GetHashCode() : 0) * 397) ^ (LocalizationFallback != null ? LocalizationFallback.GetHashCode() : 0);
            }
        }
    }
}
