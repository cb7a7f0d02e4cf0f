using Torlatix.WelleLia.Verification.Infrastructure.ModelBinders;
using Newtonsoft.Json;
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Errors
{
	/// <summary>
	/// Base error.
	/// </summary>
	[JsonConverter(typeof(ErrorConverter))]
	[Serializable]
	public abstract class Error
	{

		/// <summary>
		/// Error ID
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// Error type
		/// </summary>
		public ErrorType Type { get; set; }

		/// <summary>
		/// Error message
		/// </summary>
		public virtual string Message { get; set; }

		/// <summary>
		/// Rule Id.
		/// </summary>
		public int RuleId { get; set; }
	}
}
