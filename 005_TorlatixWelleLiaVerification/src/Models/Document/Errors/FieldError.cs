using System;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;

namespace Torlatix.WelleLia.Verification.Models.Document.Errors
{
	/// <summary>
	/// Field error.
	/// </summary>
	[Serializable]
	public class FieldError : Error
	{
		/// <summary>
		/// Error severity
		/// </summary>
		public ErrorSeverity Severity { get; set; }
	}
}
