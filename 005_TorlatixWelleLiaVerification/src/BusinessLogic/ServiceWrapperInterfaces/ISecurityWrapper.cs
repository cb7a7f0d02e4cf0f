/*
 * Declares sync and async reads of the current IWelleLiaUser, each with a useCache flag.
 */
using System.Threading.Tasks;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	public interface ISecurityWrapper
	{
		Task<IWelleLiaUser> GetCurrentUserAsync(bool useCache);

		IWelleLiaUser GetCurrentUser(bool useCache);
	}
}
