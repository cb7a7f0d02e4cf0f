using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// Text field scheme
	/// </summary>
	[Serializable]
	public class TextField : SimpleField
	{
		/// <summary>
		/// Marks the field as text. TextType, ValidatorId and IsRequired keep their defaults (zero
		/// value and false) until assigned.
		/// </summary>
		public TextField()
		{
			FieldType = FieldType.Text;
		}


		/// <summary>
		/// Type of the field
		/// </summary>
		public TextFieldType TextType { get; set; }

		/// <summary>
		/// Validator ID
		/// </summary>
		public int ValidatorId { get; set; }

		/// <summary>
		/// Required
		/// </summary>
		public bool IsRequired { get; set; }
	}
}
