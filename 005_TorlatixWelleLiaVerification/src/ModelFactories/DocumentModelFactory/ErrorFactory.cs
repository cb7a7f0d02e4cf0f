/*
 * Turns errors reported by the document data service into numbered error models for the document
 * view. The first Create converts a single field error. The second groups a document's assembling
 * errors into at most two summarized errors. Both methods take ids from one shared counter, so ids
 * are unique and increasing only within one factory instance, in the order the calls are made.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Errors;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Error = Torlatix.WelleLia.Verification.Models.Document.Errors.Error;
using ErrorType = Torlatix.WelleLia.Verification.Models.Document.Errors.ErrorType;
using Document = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Document;


namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public class ErrorFactory : IErrorFactory
    {
        /// <summary>
        /// Holds the last id handed out. It is pre-incremented on use, so the first error created
        /// gets id 1.
        /// </summary>
        private int _errorNumerator;

        public ErrorFactory()
        {
            _errorNumerator = 0;
        }

        /// <summary>
        /// Returns null for a null error. RuleId links to a rule only when RuleName is non-empty
        /// and a rule matches both the name and FullPath against RuleDefRef; otherwise it is 0,
        /// including when rules is null. Severity is a plain numeric cast, while Type goes through
        /// GetErrorType, which throws on values it does not map.
        /// </summary>
        public Error Create(Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Error error, RuleBase[] rules)
        {
            if (error == null)
            {
                return null;
            }

            return new FieldError()
            {
                Id = ++_errorNumerator,
                Message = error.Message,
                Type = GetErrorType(error.Type),
                Severity = (ErrorSeverity)error.Severity,
                RuleId = !string.IsNullOrEmpty(error.RuleName) ? rules?.FirstOrDefault(r => r.RuleName == error.RuleName && r.FullPath == error.RuleDefRef)?.Id ?? 0 : 0
            };
        }

        /// <summary>
        /// Returns null unless there is a template and at least one assembling error. Otherwise the
        /// result holds one or two entries, because every assembling error falls into exactly one
        /// of the two groups split below.
        /// </summary>
        public SummarizedError[] Create(DocumentDefinition template, Document document, RuleBase[] rules)
        {
            if (template == null || document?.AssemblingErrors == null || document.AssemblingErrors.Length == 0)
            {
                return null;
            }

            var assemblingErrors = new List<SummarizedError>();

            var invalidKeyFieldErrors = document.AssemblingErrors.Where(e => e.Type == AssemblingErrorType.KeyValuesMismatch).ToArray();
            var otherErrors = document.AssemblingErrors.Where(e => e.Type != AssemblingErrorType.KeyValuesMismatch).ToArray();

            // All errors other than key mismatches collapse into one structure error. Positions
            // and Weights are built from the same array, so index i in both describes the same
            // source error. A missing AnnexInfo gives 0 for both occurrence bounds.
            if (otherErrors.Length != 0)
            {
                var sectionAssemblingError = new IncorrectStructureAssemblingError
                {
                    Id = ++_errorNumerator,
                    AnnexMaxOccurs = template.AnnexInfo?.MaxOccurs ?? 0,
                    AnnexMinOccurs = template.AnnexInfo?.MinOccurs ?? 0,
                    Positions = otherErrors.Select(err => err.Position).ToArray(),
                    SectionsInfo = template?.Section?.Select(x => new StructureItem()
                    {
                        Name = x.Name,
                        MaxOccurs = x.MaxOccurs,
                        MinOccurs = x.MinOccurs
                    }).ToArray(),
                    Weights = otherErrors.Select(err => err.Weight).ToArray(),
                };

                assemblingErrors.Add(new SummarizedError(sectionAssemblingError, otherErrors));
            }

            // This error is added after the structure error, so when both groups are present their
            // ids follow that order: with the counter at 5, the structure error gets 6 and this
            // one gets 7. RuleId points to the first rule of type KeyFields, or is 0 when there is
            // none.
            if (invalidKeyFieldErrors.Length != 0)
            {
                assemblingErrors.Add(new SummarizedError(new KeyFieldAssemblingError()
                {
                    Id = ++_errorNumerator,
                    Message = App_GlobalResources.GlobalResources.KeyFieldMismatch,
                    RuleId = rules?.FirstOrDefault(r => r.Type == RuleType.KeyFields)?.Id ?? 0,
                    Positions = invalidKeyFieldErrors.Select(err => err.Position).ToArray(),
                    Weights = invalidKeyFieldErrors.Select(err => err.Weight).ToArray()
                }, invalidKeyFieldErrors));
            }

            return assemblingErrors.ToArray();
        }

        /// <summary>
        /// Maps the service enum onto the model enum case by case; any value without a case throws
        /// ArgumentException.
        /// </summary>
        private ErrorType GetErrorType(Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.ErrorType errorType)
        {
            switch (errorType)
            {
                case Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.ErrorType.ErrorInChildDocument: return ErrorType.ErrorInChildDocument;
                case Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.ErrorType.RuleError: return ErrorType.RuleError;
                case Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.ErrorType.FormatError: return ErrorType.FormatError;
                case Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.ErrorType.MergeVersionError: return ErrorType.MergeVersionError;
                case Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.ErrorType.UnmatchedRegionError: return ErrorType.UnmatchedRegionError;
                default:
                    throw new ArgumentException("errorType");
            }
        }
    }
}
