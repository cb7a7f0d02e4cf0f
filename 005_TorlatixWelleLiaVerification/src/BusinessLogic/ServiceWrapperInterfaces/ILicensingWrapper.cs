/*
 * Declares session-keyed license calls: require and update return an int, while update and release
 * take a ticketId.
 */
using System.Threading.Tasks;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	public interface ILicensingWrapper
	{
		Task<int> RequireLicenseAsync(int sessionId);

		Task ReleaseLicenseAsync(int sessionId, int ticketId);

		Task<int> UpdateLicenseAsync(int sessionId, int ticketId);
	}
}
