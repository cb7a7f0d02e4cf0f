using System;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	/// <summary>
	/// Runs a call against an IServiceProxy, with or without a result.
	/// </summary>
	public interface IApplicationServer
	{
		T RunServiceMethod<T>(Func<IServiceProxy, T> action);

		void RunServiceMethod(Action<IServiceProxy> action);
	}
}
