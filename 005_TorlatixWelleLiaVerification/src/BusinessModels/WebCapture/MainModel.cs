/*
 * Bundles a project ID, a project GUID held as a string, and an array of batch types.
 */
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;

namespace Torlatix.WelleLia.Verification.BusinessModels.WebCapture
{
    public sealed class MainModel
    {
        public int ProjectId { get; set; }
        public string ProjectGuid { get; set; }
        public BatchType[] BatchTypes { get; set; }
    }
}
