using System;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
	/// <summary>
	/// Interface for retrieving information about how the license for this WebCapture instance was activated.
	/// </summary>
	public interface ILicenseInfo
	{
		/// <summary>
		/// Serializes all stored information about how the license for this WebCapture instance was activated.
		/// </summary>
		string Serialize();

		/// <summary>
		/// The ID of the licence ticket that was used to get a license for this WebCapture instance.
		/// </summary>
		int LicenceTicketId { get; set; }

		/// <summary>
		/// The expiration date of the online license for this WebCapture instance.
		/// </summary>
		DateTime LicenseOfflineDate { get; set; }

		/// <summary>
		/// The date of the last license update for this WebCapture instance.
		/// </summary>
		DateTime LastLicenseUpdate { get; set; }
	}
}
