using System;
using System.Threading.Tasks;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	/// <summary>
	/// Runs a call against an IServiceProxy, with or without a result.
	/// </summary>
	public interface IApplicationServer
	{
		T RunServiceMethod<T>(Func<IServiceProxy, T> action);

		void RunServiceMethod(Action<IServiceProxy> action);

		Task<T> RunServiceMethod<T>(Func<IServiceProxy, Task<T>> action);

		Task RunServiceMethod(Func<IServiceProxy, Task> action);
	}
}
