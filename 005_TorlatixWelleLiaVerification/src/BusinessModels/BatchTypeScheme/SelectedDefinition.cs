namespace Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme
{
    /// <summary>
    /// A document definition the batch type uses; nothing here reads its content.
    /// </summary>
    public class SelectedDefinition
    {
    }
}
