using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// Choice field variant.
	/// </summary>
	[Serializable]
	public class ChoiceVariant
	{
		/// <summary>
		/// Variant origin Id.
		/// </summary>
		public int OriginalId { get; set; }
		/// <summary>
		/// Variant unique path
		/// </summary>
		public int UniqueId { get; set; }

		/// <summary>
		/// Variant caption.
		/// </summary>
		public string Caption { get; set; }

		/// <summary>
		/// Caption localization key;
		/// </summary>
		public string LocalizationKey { get; set; }

		/// <summary>
		/// Variant value.
		/// </summary>
		public string Name { get; set; }
	}
}
