using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Errors
{
	/// <summary>
	/// The keys fields values are different.
	/// </summary>
	[Serializable]
	public class KeyFieldAssemblingError : AssemblingError
	{
		/// <summary>
		/// Sets the error type to KeyValuesMismatch. No extra data is kept beyond the base
		/// assembling error.
		/// </summary>
		public KeyFieldAssemblingError()
		{
			Type = ErrorType.KeyValuesMismatch;
		}
	}
}
