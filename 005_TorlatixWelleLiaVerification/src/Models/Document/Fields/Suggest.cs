using System;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// Suggestion.
	/// </summary>
	[Serializable]
	public class Suggest
	{
		/// <summary>
		/// Value to be suggested.
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// Suggestion type.
		/// </summary>
		public SuggestType Type { get; set; }

		/// <summary>
		/// Rule Id.
		/// </summary>
		public int RuleId { get; set; }

		/// <summary>
		/// Pivot Id.
		/// </summary>
		public int PivotId { get; set; }
	}
}
