/*
 * Reverts to the process identity while it lives, since Impersonate with IntPtr.Zero drops any
 * impersonation; Dispose restores the previous identity.
 */
using System;
using System.Security.Principal;

namespace Torlatix.WelleLia.Verification.ScriptRules.RunnerContext
{
	public class WinAuthAppDomainCreationContext : IAppDomainCreationContext
	{
		private readonly WindowsImpersonationContext _context;

		public WinAuthAppDomainCreationContext()
		{
			_context = WindowsIdentity.Impersonate(IntPtr.Zero);
		}

		public void Dispose()
		{
			_context?.Dispose();
		}
	}
}
