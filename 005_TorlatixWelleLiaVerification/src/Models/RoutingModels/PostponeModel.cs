using System.Web;

namespace Torlatix.WelleLia.Verification.Models.RoutingModels
{
    /// <summary>
    /// Request to postpone a task, carrying the pending changes it extends from.
    /// </summary>
    public class PostponeModel : ApplyChangesModel.ApplyChangesModel
    {
        private string comment;

        public int RoleId { get; set; }
        public int ProjectId { get; set; }

        public string Comment
        {
            get { return comment; }
            // The comment arrives HTML-encoded and is stored decoded, so "&amp;" becomes "&".
            set { comment = HttpUtility.HtmlDecode(value); }
        }

        /// <summary>
        /// Tells whether the pending changes are saved before postponing.
        /// </summary>
        public bool SaveChanges { get; set; }
    }
}
