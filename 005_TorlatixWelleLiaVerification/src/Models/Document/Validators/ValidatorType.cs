using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Validators {
    /// <summary>
    /// Kind of a field validator; ValidatorConverter reads it back as the "type" number.
    /// </summary>
    [Serializable]
    public enum ValidatorType {
        FieldValidator,
        NumberValidator,
        CurrencyValidator,
        DatetimeValidator
    }
}
