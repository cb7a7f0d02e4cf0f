using System;
using Torlatix.WelleLia.Verification.Infrastructure.ModelBinders;
using Newtonsoft.Json;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// Field value model
	/// </summary>
	[JsonConverter(typeof(FieldValueConverter))]
	[Serializable]
	public class FieldValue
	{
		/// <summary>
		/// Field unique id
		/// </summary>
		public int FieldUniqueId { get; set; }

		/// <summary>
		/// Field is verified sign
		/// </summary>
		public bool IsVerified { get; set; }

		/// <summary>
		/// Type of the field
		/// </summary>
		public FieldType FieldType { get; set; }
	}
}
