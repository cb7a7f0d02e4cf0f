/*
 * Contract for storing a user and an auth ticket, which can be cleared.
 */
using System;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools {
	public interface IAuthInfoStorage
	{
		IWelleLiaUser User { get; set; }
		String AuthTicket { get; set; }
		void ClearAuthTicket();
	}
}
