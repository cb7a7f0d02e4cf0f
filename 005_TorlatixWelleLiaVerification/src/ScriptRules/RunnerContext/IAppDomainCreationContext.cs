using System;

namespace Torlatix.WelleLia.Verification.ScriptRules.RunnerContext
{
	/// <summary>
	/// Holds whatever a script domain must be created under, for as long as it is not disposed.
	/// </summary>
	public interface IAppDomainCreationContext : IDisposable
	{
	}
}
