/*
 * Attribute that tags a class with a TextFieldType. A class may carry several of them, and
 * subclasses do not inherit them.
 */
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using System;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
	public class TextFieldTypeAttribute : Attribute
	{
		public TextFieldTypeAttribute(TextFieldType textFieldType)
		{
			TextFieldType = textFieldType;
		}

		public TextFieldType TextFieldType { get; }
	}
}
