using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessModels;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	/// <summary>
	/// Looks up user information by user name.
	/// </summary>
	public interface IAuthRepository
	{
		Task<UserInfo> GetUserInfoAsync(string userName);
	}
}
