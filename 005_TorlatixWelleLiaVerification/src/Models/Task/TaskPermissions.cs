/*
 * Flags that tell the client which actions are allowed on a task: postpone, rescan, close, send to
 * stage, send to exceptions and reject.
 */
namespace Torlatix.WelleLia.Verification.Models.Task
{
    /// <summary>
    /// Available operations summary
    /// </summary>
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
