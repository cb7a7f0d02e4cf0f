/*
 * Plain data carrier with no behaviour, grouping session, batch, stage, user and document ids with
 * a priority and comment.
 */
namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    public class SubtaskInfo
    {
        public int SessionId { get; set; }
        public int BatchId { get; set; }
        public int StageExternalId { get; set; }
        public int Priority { get; set; }
        public string Comment { get; set; }
        public int UserId { get; set; }
        public int[] DocIds { get; set; }
    }
}
