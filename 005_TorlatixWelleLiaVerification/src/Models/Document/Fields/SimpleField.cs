using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// Simple field.
	/// </summary>
	[Serializable]
	public class SimpleField : FieldBase
	{
		/// <summary>
		/// Summary field sign.
		/// </summary>
		public bool IsSummaryPart { get; set; }

		/// <summary>
		/// Need verification field sign.
		/// </summary>
		public bool NeedVerification { get; set; }

		/// <summary>
		/// Need double verification field sign.
		/// </summary>
		public bool NeedDoubleVerification { get; set; }
	}
}
