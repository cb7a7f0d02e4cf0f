using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// Whether an allowed-value rule checks a list of values or a regular expression.
    /// </summary>
    [Serializable]
    public enum ValueCheckType {
        Values,
        Regexp
    }
}
