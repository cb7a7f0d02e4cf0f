/*
 * Gives scripts a fixed, indexable list of a document's rule errors, taken as a snapshot when
 * constructed. Entries that are not FieldError are dropped, as are field errors of type
 * IncorrectStructure or KeyValuesMismatch. Each remaining error is wrapped in a RuleError with the
 * bundle and document.
 */
using System.Collections;
using System.Linq;
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Errors;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext
{
    public class RuleErrors : IRuleErrors
    {
        private readonly IRuleError[] _errors;
        
        public RuleErrors(ExecutionBundle bundle, Document document)
        {
            _errors = document.Errors.Values.OfType<FieldError>()
                .Where(fieldError => fieldError.Type != ErrorType.IncorrectStructure 
                                     && fieldError.Type != ErrorType.KeyValuesMismatch)
                .Select(fieldError => new RuleError(bundle, document, fieldError)).ToArray();
        }
        
        public IEnumerator GetEnumerator()
        {
            return _errors.GetEnumerator();
        }

        /// <summary>
        /// An out-of-range index throws the array's IndexOutOfRangeException.
        /// </summary>
        public IRuleError this[int index] => _errors[index];

        public int Count => _errors.Length;
    }
}
