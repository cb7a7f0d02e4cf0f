/*
 * Picks the app domain creation context for the current authentication mode by resolving a keyed
 * Autofac registration from the injected scope.
 */
using Autofac;

using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.ScriptRules.RunnerContext
{
	public class AppDomainCreationContextFactory
	{

		private readonly ILifetimeScope _scope;

		public AppDomainCreationContextFactory(ILifetimeScope scope)
		{
			_scope = scope;
		}
		public IAppDomainCreationContext GetAppDomainCreationContext(IHttpContextProvider provider)
		{
			var key = provider.IsWinAuth ? "WinAuthAppDomainCreationContext" : "FcAuthAppDomainCreationContext";
			return _scope.ResolveKeyed<IAppDomainCreationContext>(key);
		}
	}
}
