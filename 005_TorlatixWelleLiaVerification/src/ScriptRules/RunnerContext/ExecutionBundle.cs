/*
 * Pairs an execution context with an Autofac lifetime scope.
 */
using Autofac;

namespace Torlatix.WelleLia.Verification.ScriptRules.RunnerContext
{
	public class ExecutionBundle
	{
		public ExecutionContext ExecutionContext { get; set; }
		public ILifetimeScope Scope { get; set; }
	}
}
