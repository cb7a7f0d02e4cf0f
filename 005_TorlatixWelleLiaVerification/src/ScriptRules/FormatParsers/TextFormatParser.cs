using Torlatix.WelleLia.Verification.Models.Document.Fields;
namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	/// <summary>
	/// Translate from display string to internal value and vice versa
	/// </summary>
	[TextFieldType(TextFieldType.Text)]
	public class TextFormatParser : AbstractFormatParser, IFormatParser<TextValue>
	{
		/// <summary>
		/// Text is not validated: the input becomes the normalized string unchanged, with no format
		/// errors.
		/// </summary>
		public IConversionResult<TextValue> Parse(string value)
		{
			return new ConversionResult<TextValue> { Value = new TextValue { Value = value }, NormalizedString = value };
		}

		public string ConvertToString(object newValue, string oldValue)
		{
			// Null stays null, so a cleared value differs from an empty string.
			return newValue == null ? null : newValue.ToString();
		}
	}
}
