using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Errors;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// The document's errors and the links from each error to its fields.
    /// </summary>
    public class ErrorMaps
    {
        public List<Error> Errors { get; } = new List<Error>();

        public List<FieldErrorMapItem> FieldErrorMap { get; } = new List<FieldErrorMapItem>();
    }
}
