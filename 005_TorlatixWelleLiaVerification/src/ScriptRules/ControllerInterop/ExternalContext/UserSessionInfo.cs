/*
 * Exposes the session id and the user's id, name and role id to scripts, reading each from the
 * request info and its auth info on every access.
 */
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext
{
	public class UserSessionInfo : IUserSessionInfo
	{
		private readonly RequestInfo _requestInfo;

		public UserSessionInfo(RequestInfo requestInfo)
		{
			_requestInfo = requestInfo;
		}

		public int SessionId
		{
			get { return _requestInfo.SessionId; }
		}

		public int PrincipalId
		{
			get { return _requestInfo.AuthInfo.UserId; }
		}

		public string UserName
		{
			get { return _requestInfo.AuthInfo.UserName; }
		}

		public int RoleId
		{
			get { return _requestInfo.AuthInfo.RoleId; }
		}
	}
}
