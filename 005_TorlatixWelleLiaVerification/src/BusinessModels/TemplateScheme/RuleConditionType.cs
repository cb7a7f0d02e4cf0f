namespace Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme {
    /// <summary>
    /// Represents condition type for rule that launch by boolean field value changing.
    /// </summary>
    public enum RuleConditionType {
        /// <summary>
        /// Implicit values start at zero; insert new conditions at the end.
        /// </summary>
        IsInSet,
        IsNotInSet,
        IsEmpty,
        IsNotEmpty
    }
}
