/*
 * Serializable holder for a user's ticket, role, id and name.
 */
using System;
namespace Torlatix.WelleLia.Verification.ScriptRules.RunnerContext
{
	[Serializable]
	public class AuthInfo
	{
		public string AuthTicket { get; set; }
		public int RoleId { get; set; }
		public int UserId { get; set; }
		public string UserName { get; set; }
	}
}
