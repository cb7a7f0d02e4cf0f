/*
 * Holds how many errors of one type and severity were found, with value equality: two summaries
 * are equal, and hash alike, when type, severity and count all match.
 */
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using System;

namespace Torlatix.WelleLia.Verification.BusinessModels
{
    public class ErrorSummary: IEquatable<ErrorSummary>
    {
        public ErrorType Type { get; set; }

        public ErrorSeverity Severity { get; set; }

        public int Count { get; set; }

        public bool Equals(ErrorSummary other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return this.Type == other.Type && this.Severity == other.Severity && this.Count == other.Count;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact runtime type must match, so an instance of a derived class passed as
            // object is rejected here even when its fields match.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((ErrorSummary)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (int)this.Type;
                // Each step multiplies by 397 and XORs in the next field, and unchecked lets the
                // product wrap. For Type 2, Severity 1 and Count 5: 2*397=794, then ^1 gives 795,
                // then 795*397=315615, then ^5 gives 315610.
                hashCode = (hashCode * 397) ^ (int)this.Severity;
                hashCode = (hashCode * 397) ^ this.Count;
                return hashCode;
            }
        }
    }
}
