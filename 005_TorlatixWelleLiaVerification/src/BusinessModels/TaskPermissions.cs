/*
 * Six flags stating which actions a task allows, such as postponing or rejecting.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels
{
	public class TaskPermissions
	{
		public bool CanPostpone { get; set; }
		public bool CanRescan { get; set; }
		public bool CanClose { get; set; }
		public bool CanSendToStage { get; set; }
		public bool CanSendToExceptions { get; set; }
		public bool CanReject { get; set; }
	}
}
