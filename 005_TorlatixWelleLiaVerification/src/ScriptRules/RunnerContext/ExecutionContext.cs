/*
 * Serializable wrapper that adds a pivot unique id to the shared execution context.
 */
namespace Torlatix.WelleLia.Verification.ScriptRules.RunnerContext
{
	[System.Serializable]
	public class ExecutionContext
	{
		public CommonExecutionContext CommonExecutionContext { get; set; }
		public int PivotUniqueId { get; set; }
	}
}
