using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// Whether a database check writes the found value into the field: never, only into an empty
    /// field, or always.
    /// </summary>
    [Serializable]
    public enum PasteStrategy {
        None,
        PasteIfEmpty,
        PasteOnlyResult
    }
}
