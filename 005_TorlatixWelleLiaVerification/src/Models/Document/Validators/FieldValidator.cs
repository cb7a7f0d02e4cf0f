using System;
using System.Linq;
using Torlatix.WelleLia.Verification.Infrastructure.ModelBinders;
using Newtonsoft.Json;

namespace Torlatix.WelleLia.Verification.Models.Document.Validators {
    /// <summary>
    /// Serialized through ValidatorConverter, so Type must identify the concrete class for JSON to
    /// round-trip to the right subclass.
    /// </summary>
    [Serializable]
    [JsonConverter(typeof(ValidatorConverter))]
    public class FieldValidator : IEquatable<FieldValidator> {

        /// <summary>
        /// Subclasses overwrite Type in their own constructors; this value stands only for the base
        /// validator.
        /// </summary>
        public FieldValidator() {
            Type = ValidatorType.FieldValidator;
        }

        /// <summary>
        /// Field validator Id.
        /// </summary>
        public int Id {
            get;
            set;
        }

        /// <summary>
        /// Field validator type.
        /// </summary>
        public ValidatorType Type {
            get;
            set;
        }

        /// <summary>
        /// Can this field be empty.
        /// </summary>
        public bool CanBeEmpty {
            get;
            set;
        }

        /// <summary>
        /// Should errors be considered warnings.
        /// </summary>
        public bool TreatErrorsAsWarnings {
            get;
            set;
        }

        /// <summary>
        /// Paths to field name objects.
        /// </summary>
        public string[] FieldNamePaths {
            get;
            set;
        }

        /// <summary>
        /// Compares only CanBeEmpty and TreatErrorsAsWarnings; unlike Equals, it ignores
        /// FieldNamePaths, so validators on different fields can still share settings.
        /// </summary>
        public virtual bool HaveSameSettings(FieldValidator validator)
        {
            return CanBeEmpty == validator.CanBeEmpty
                && TreatErrorsAsWarnings == validator.TreatErrorsAsWarnings;
            }

        #region IEquatable<FieldValidator>

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>True if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.</returns>
        public bool Equals(FieldValidator other) {
            if (other == null) {
                return false;
            }
            if (ReferenceEquals(this, other)) {
                return true;
            }
            // Id and Type take no part in equality or the hash, so two validators with different
            // ids but the same settings and paths compare equal.
            var isEqual = CanBeEmpty == other.CanBeEmpty &&
                          TreatErrorsAsWarnings == other.TreatErrorsAsWarnings;

            if (isEqual) {
                // Null and an empty array differ here: a null FieldNamePaths equals only another
                // null, never an empty array.
                if (FieldNamePaths != null || other.FieldNamePaths != null) {
                    if (other.FieldNamePaths == null || FieldNamePaths == null) {
                        return false;
                    }
                    // Order matters: the same paths in a different order are not equal.
                    return FieldNamePaths.SequenceEqual(other.FieldNamePaths);
                }
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns>True if <paramref name="obj" /> and this instance are the same type and represent the same value; otherwise, false.</returns>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            if (ReferenceEquals(this, obj)) {
                return true;
            }
            // Requires the exact same runtime type, so a subclass instance never equals a base
            // FieldValidator with the same values.
            return obj.GetType() == GetType() && Equals((FieldValidator) obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode() {
            unchecked {
                var hashCode = CanBeEmpty.GetHashCode();
                hashCode = (hashCode * 397) ^ TreatErrorsAsWarnings.GetHashCode();
                // Hashes the paths in order to agree with SequenceEqual; a null path contributes
                // 0. Multiplication wraps on overflow inside unchecked.
                hashCode = (hashCode * 397) ^ (FieldNamePaths != null
                    ? FieldNamePaths.Aggregate(0, (hash, path) => unchecked(hash * 31 + (path != null ? path.GetHashCode() : 0)))
                    : 0);
                return hashCode;
            }
        }
    }
}
