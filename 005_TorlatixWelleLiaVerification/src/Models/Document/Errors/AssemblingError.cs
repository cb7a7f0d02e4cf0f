/*
 * Adds Positions and Weights arrays to the shared Error fields; both stay null until assigned.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Errors
{
	/// <summary>
	/// Base assembling error.
	/// </summary>
	[Serializable]
	public class AssemblingError : Error
	{
		public int[] Positions { get; set; }

		public int[] Weights { get; set; }
	}
}
