/*
 * Common base for parsed values, which exposes the result as an untyped object.
 */
namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	public abstract class FormattedValueBase
	{
		public abstract object ValueObject { get; }
	}
}
