/*
 * Enumerates two refresh kinds with the fixed values 0 and 1.
 */
namespace Torlatix.WelleLia.Verification.BusinessLogic
{
	public enum TaskRefreshType
	{
		TaskAttachment = 0,
		Subtask = 1
	}
}
