/*
 * Extends BatchItem with a document's comment, form and assembling errors, status flags and
 * template details. TemplateVersion is a separate property from the inherited Version, so the two
 * can differ.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels
{
	public class DocumentInfo : BatchItem
	{
		public string Comment { get; set; }
		public ErrorSummary[] FormErrors { get; set; }
		public Models.Document.Errors.Error[] AssemblingErrors { get; set; }
		public bool IsDeleted { get; set; }
		public bool NewTemplateVersionAvailable { get; set; }
		public bool IsUnknown { get; set; }
		public DocumentStatus Status { get; set; }
		public int TemplateVersion { get; set; }
		public int SymbolsForVerification { get; set; }
		public int TemplateId { get; set; }
	}
}
