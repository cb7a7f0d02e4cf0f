/*
 * Lists the batch filter kinds as numeric codes, starting from None at 0.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels
{

    public enum BatchFilterType
    {
        None = 0,
        StageType = 1,
        Name = 2,
        BatchTypeName = 3,
        BatchId = 4,
        DocumentId = 5,
        AllExceptProcessed = 6,
        CreationDate = 7,
        RegParameter = 8,

        ProcessedNotLoaded = 8,
    }
}
