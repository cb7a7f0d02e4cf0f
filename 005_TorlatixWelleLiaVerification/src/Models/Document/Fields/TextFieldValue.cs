/*
 * A text value that counts writes: every Value assignment, even of the same string, increments
 * Revision, which starts at 0.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	[Serializable]
	public class TextFieldValue : FieldValue
	{
		public int Revision { get; private set; } = 0;

		private string _value = null;

		public string Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
				++Revision;
			}
		}
		public CharType[] Flags { get; set; } = null;
	}
}
