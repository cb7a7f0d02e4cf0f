namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme
{
    /// <summary>
    /// Suggestion type
    /// </summary>
    public enum SuggestType
    {
        /// <summary>
        /// Rule
        /// </summary>
        Rule,

        /// <summary>
        /// Merge version
        /// </summary>
        MergeVersion,

        /// <summary>
        /// Processing script
        /// </summary>
        ProcessingScript,

        /// <summary>
        /// Custom action
        /// </summary>
        CustomAction
    }
}
