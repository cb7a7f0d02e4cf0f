namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	/// <summary>
	/// Translates between a field's display string and its value. Covariant, so every parser can be
	/// used as an IFormatParser&lt;FormattedValueBase&gt;.
	/// </summary>
	public interface IFormatParser<out T>
	{
		IConversionResult<T> Parse(string value);

		string ConvertToString(object newValue, string oldValue);
	}
}
