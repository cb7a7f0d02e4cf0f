/*
 * Extends BatchItem with a document's comment, its structure and data change flags, an error
 * summary, a deleted flag and state, and flags for a newer template version and for recognition.
 */
using Torlatix.WelleLia.Verification.BusinessModels;

namespace Torlatix.WelleLia.Verification.Models.Task
{
    public class DocumentInfo : BatchItem
    {
        public string Comment { get; set; }

        public bool HasStructureChanges { get; set; }

        public bool HasDataChanges { get; set; }

        public ErrorSummary ErrorSummary { get; set; }

        public bool IsDeleted { get; set; }

        public bool NewTemplateVersionAvailible { get; set; }

        /// <summary>
        /// Need to rebuild data structure
        /// </summary>
        public bool NeedRecognize { get; set; }

        public DocumentState State { get; set; }
    }
}
