/*
 * Marks a document as normal (0) or as needing recognition (1).
 */
namespace Torlatix.WelleLia.Verification.BusinessModels
{
    public enum DocumentStatus
    {
        Normal = 0,
        NeedRecognize = 1
    }
}
