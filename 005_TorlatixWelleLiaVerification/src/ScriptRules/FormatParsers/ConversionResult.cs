/*
 * Holds one parse outcome: the value, its normalized text, suggestions and two error lists, each
 * starting empty. HasFormatError and HasConstraintError are read from those lists on every access.
 */
using System.Collections.Generic;
using System.Linq;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
    public class ConversionResult<T> : IConversionResult<T>
    {
        public string NormalizedString { get; set; }
        public IList<string> FormatErrors { get; set; } = new List<string>();

        public bool HasFormatError => this.FormatErrors.Any();

        public IList<string> ConstraintErrors { get; set; } = new List<string>();

        public bool HasConstraintError => this.ConstraintErrors.Any();

        public T Value { get; set; }

        public IList<string> Suggestions { get; set; } = new List<string>();
    }
}
