/*
 * License state (last update, offline date and ticket id) that can serialize itself to a string.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
	public interface ILicenseInfo
	{
		DateTime LastLicenseUpdate { get; set; }
		Int32 LicenceTicketId { get; set; }
		DateTime LicenseOfflineDate { get; set; }
		String Serialize();
	}
}
