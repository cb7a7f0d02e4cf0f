/*
 * Adds the ids of the documents to recognize to an apply-changes request.
 */
namespace Torlatix.WelleLia.Verification.Models.RecognizeModels
{
    public class RecognizeDocumentsModel : ApplyChangesModel.ApplyChangesModel
    {
        public int[] DocumentsToRecognize { get; set; }
    }
}
