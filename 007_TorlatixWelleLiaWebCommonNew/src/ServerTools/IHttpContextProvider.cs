/*
 * Exposes request details (scheme, Windows-auth flag, identity, tenant and client address) behind
 * an interface.
 */
using System.Collections.Generic;
using System.Security.Principal;
using System.Web;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
	public interface IHttpContextProvider
	{
		string Scheme { get; }
		bool IsWinAuth { get; }
		IIdentity Identity { get; }
		string Tenant { get; }
		string UserHostAddress { get; }
		/// <summary>
		/// The array of header names is optional and defaults to null.
		/// </summary>
		Dictionary<string, string> GetAdditionalHeaders(string[] additionalHeaders = null);
	}
}
