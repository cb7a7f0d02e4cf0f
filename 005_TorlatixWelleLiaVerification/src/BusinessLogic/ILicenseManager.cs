/*
 * Declares asynchronous, session-keyed license operations to obtain, release or update a license,
 * none returning a value.
 */
using System.Threading.Tasks;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
	public interface ILicenseManager
	{
		Task GetNewLicenseAsync(int sessionId);

		Task ReleaseCurrentLicenseAsync(int sessionId);

		Task UpdateCurrentLicenseAsync(int sessionId, bool licenseIsRequired);
	}
}
