using System.Security.Principal;

namespace Torlatix.WelleLia.Verification.ScriptRules.RunnerContext
{
	/// <summary>
	/// Context for forms authentication; it holds nothing, so Dispose does nothing.
	/// </summary>
	public class FcAuthAppDomainCreationContext : IAppDomainCreationContext
	{
		public void Dispose()
		{
			//No disposing is needed for forms (Fc) authentication
		}
	}
}
