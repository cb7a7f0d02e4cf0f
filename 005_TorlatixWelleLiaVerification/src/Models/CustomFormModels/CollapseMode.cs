namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    /// <summary>
    /// The numbers are those of the form layout's collapse mode.
    /// </summary>
    public enum CollapseMode
    {
        DefaultExpanded,
        ExpandedIfError,
        DefaultCollapsed,
        ExpandedIfValue
    }
}
