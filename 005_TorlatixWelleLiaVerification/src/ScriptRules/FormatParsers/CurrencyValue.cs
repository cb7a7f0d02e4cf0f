/*
 * Stores an amount as a long scaled by 10,000. GetLongValue truncates toward zero and
 * GetDoubleValue divides, so 12345000 gives 1234 and 1234.5.
 */
using System.Diagnostics.CodeAnalysis;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
    public class CurrencyValue : FormattedValueBase
    {
        private const int Scale = 10000;

        public long Value { get; set; }

        public string Type { get; set; }

        public override object ValueObject => (decimal)this.GetDoubleValue();

        public long GetLongValue()
        {
            return this.Value / Scale;
        }

        public double GetDoubleValue()
        {
            return this.Value / (double)Scale;
        }
    }
}
