/*
 * Declares a single asynchronous cleanup operation with no parameters and no result.
 */
using System.Threading.Tasks;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
	public interface ISettingsCleanup
	{
		Task CleanUserData();
	}
}
