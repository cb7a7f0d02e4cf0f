/*
 * A request to move a task to another stage, carrying role, project, target stage, user, priority
 * and a comment.
 */
using System.Web;

namespace Torlatix.WelleLia.Verification.Models.RoutingModels
{
    public class SendToStageModel : ApplyChangesModel.ApplyChangesModel
    {
        private string comment;

        public int RoleId { get; set; }
        public int ProjectId { get; set; }

        public string Comment
        {
            get { return comment; }
            // The comment is decoded as it is stored, so "&lt;b&gt;" is kept as "<b>".
            set { comment = HttpUtility.HtmlDecode(value); }
        }

        public int StageId { get; set; }
        public int UserId { get; set; }
        public int Priority { get; set; }
    }
}
