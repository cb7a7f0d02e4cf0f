/*
 * A boolean field scheme that converts a BooleanFieldValue to text according to its
 * TextRepresentation.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// Boolean field scheme
	/// </summary>
	[Serializable]
	public class BooleanField : SimpleField
	{
		public BooleanField()
		{
			FieldType = FieldType.Boolean;
		}

		public BooleanTextRepresentation TextRepresentation { get; set; }

		public string GetText(BooleanFieldValue value)
		{
			var (selectedText, notSelectedText) = GetBooleanTextValues();
			// A null value is treated like false and yields the not-selected text.
			if (value == null || !value.Value)
			{
				return notSelectedText;
			}
			return selectedText;
		}

		private (string selected, string notSelected) GetBooleanTextValues()
		{
			// TextRepresentation must be non-null, and an unrecognized conversion throws
			// NotSupportedException.
			switch (TextRepresentation.BooleanToStringConversion)
			{
				case BooleanToStringConversion.YesNo:
					return ("Yes", "No");
				case BooleanToStringConversion.OneZero:
					return ("1", "0");
				case BooleanToStringConversion.NameEmpty:
					// With NameEmpty, selected shows the field's Name and not-selected shows an
					// empty string.
					return (Name, string.Empty);
				case BooleanToStringConversion.Custom:
					return (TextRepresentation.SelectedText, TextRepresentation.NotSelectedText);
				default:
					throw new NotSupportedException();
			}
		}
	}
}
