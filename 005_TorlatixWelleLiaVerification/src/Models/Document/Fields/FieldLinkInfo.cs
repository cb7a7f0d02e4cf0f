using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// Link info to fields with different merge strategies
	/// </summary>
	[Serializable]
	public class FieldLinkInfo
	{
		/// <summary>
		/// Link context path.
		/// </summary>
		public string LinkContextPath { get; set; }

		/// <summary>
		/// Links source path.
		/// </summary>
		public string SourcePath { get; set; }
	}
}
