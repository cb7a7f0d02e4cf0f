/*
 * Pairs a resulting Error with the business-model assembling errors behind it; the constructor
 * only stores both references.
 */
namespace Torlatix.WelleLia.Verification.Models.Document.Errors
{
	public class SummarizedError
	{
		public SummarizedError(Error resultError, BusinessModels.DocumentDataScheme.AssemblingError[] sourceErrors)
		{
			ResultError = resultError;
			SourceErrors = sourceErrors;
		}

		public Error ResultError { get; set; }

		public BusinessModels.DocumentDataScheme.AssemblingError[] SourceErrors { get; set; }
	}
}
