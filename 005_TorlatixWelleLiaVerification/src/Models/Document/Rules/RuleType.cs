using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// Kind of a rule; RuleConverter reads it back as the "type" number.
    /// </summary>
    [Serializable]
    public enum RuleType {
        DataBaseCheck,
        CompareFields,
        NumberCompare,
        MergeFields,
        Script,
        CheckSum,
        CalcSum,
        KeyFields,
        AllowedValue,
        RequiredTextFieldValue,
        MinSelectValues,
        MaxSelectValues,
        MaxTextLength,
        NumberNormalization,
        DateTimeNormalization
    }
}
