/*
 * Declares the outcome of converting a string: the typed value, its normalized text, format and
 * constraint errors, and suggestions. It is covariant in T.
 */
using System.Collections.Generic;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	public interface IConversionResult<out T>
	{
		string NormalizedString { get; }

		IList<string> FormatErrors { get; }

		bool HasFormatError { get; }

		IList<string> ConstraintErrors { get; }

		bool HasConstraintError { get; }

		T Value { get; }

		IList<string> Suggestions { get; }
	}
}
