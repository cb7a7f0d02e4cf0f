/*
 * Declares file-level reads and writes for documents, pages, templates, forms, routing data, batch
 * types, project properties, EULA content and attached files. They are addressed mostly by session
 * and project ids, plus batch, document, task or template ids. Many members come as a synchronous
 * method and an Async twin with the same parameters, so a signature change to one form has to be
 * mirrored in its twin; several members exist in only one form. Two aliases pin Document and
 * DocumentDefinition to the DocumentDataScheme and TemplateScheme types.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.BatchOperationScheme;
using Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.BusinessModels.FormScheme;
using Torlatix.WelleLia.Verification.BusinessModels.InvoiceSettings;
using Torlatix.WelleLia.Verification.BusinessModels.ProjectPropertiesScheme;
using Torlatix.WelleLia.Verification.BusinessModels.RoutingScheme;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using DocumentDefinition = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.DocumentDefinition;
using Document = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Document;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	public interface IFileServiceWrapper
	{
		/// <summary>
		/// Addresses a document by documentId; the FromTask variants below address it by taskId
		/// instead, while still taking the batch id.
		/// </summary>
		Document LoadDocument(int sessionId, int projectId, int batchId, int documentId);

		Task<Document> LoadDocumentAsync(int sessionId, int projectId, int batchId, int documentId);

		Document LoadDocumentFromTask(int sessionId, int projectId, int batchId, int taskId);

		Task<Document> LoadDocumentFromTaskAsync(int sessionId, int projectId, int batchId, int taskId);

		/// <summary>
		/// The page image takes both pageVersion and loadInColor, the thumbnail members take the
		/// version but no colour flag, and LoadPageText takes neither.
		/// </summary>
		byte[] LoadPageImage(int sessionId, int projectId, int batchId, int documentId, int pageId, int pageVersion, bool loadInColor);

		Task<byte[]> LoadPageImageAsync(int sessionId, int projectId, int batchId, int documentId, int pageId, int pageVersion, bool loadInColor);

		PageText LoadPageText(int sessionId, int projectId, int batchId, int documentId, int pageId);

		Task<PageText> LoadPageTextAsync(int sessionId, int projectId, int batchId, int documentId, int pageId);

		byte[] LoadPageThumbnail(int sessionId, int projectId, int batchId, int documentId, int pageId, int pageVersion);

		Task<byte[]> LoadPageThumbnailAsync(int sessionId, int projectId, int batchId, int documentId, int pageId, int pageVersion);
		
		/// <summary>
		/// Exists only in async form and returns the TemplateScheme DocumentDefinition through the
		/// alias.
		/// </summary>
		Task<DocumentDefinition> LoadTemplateAsync(int sessionId, int projectId, int templateId, int templateVersion);

		/// <summary>
		/// Localization is selected by langId on top of template id and version, and comes back as
		/// a string-to-string dictionary.
		/// </summary>
		Dictionary<string, string> LoadTemplateLocalization(int sessionId, int projectId, int templateId, int templateVersion, int langId);

		Task<Dictionary<string, string>> LoadTemplateLocalizationAsync(
			int sessionId, int projectId, int templateId, int templateVersion, int langId);

		/// <summary>
		/// Takes the same arguments as CreateRefreshTaskAsync below but returns a
		/// CheckRulesRequestStatus, while that one returns only an int.
		/// </summary>
		Task<CheckRulesRequestStatus> RefreshTaskStateAsSubtaskAsync(
			int sessionId, int projectId, int batchId, BatchOperation batchOperation, int[] newIds);
		
		Task<int> CreateRefreshTaskAsync(
			int sessionId, int projectId, int batchId, BatchOperation batchOperation, int[] newIds);

		/// <summary>
		/// SaveDocument takes a documentVersion, whereas SaveDocumentToTask has no version argument
		/// and is addressed by taskId.
		/// </summary>
		void SaveDocument(int sessionId, int projectId, int batchId, int documentId, int documentVersion, Document document);

		Task SaveDocumentAsync(int sessionId, int projectId, int batchId, int documentId, int documentVersion, Document document);

		void SaveDocumentToTask(int sessionId, int projectId, int batchId, int taskId, Document document);
		
		Task SaveDocumentToTaskAsync(int sessionId, int projectId, int batchId, int taskId, Document document);
		
		void SaveRoutingInformation(int sessionId, int projectId, int batchId, int taskId, RoutingInfo routingInfo);
		
		Task SaveRoutingInformationAsync(int sessionId, int projectId, int batchId, int taskId, RoutingInfo routingInfo);

		BatchType LoadBatchType(int sessionId, int projectId, int batchTypeId);

		ProjectProperties LoadProjectProperties(int sessionId, int projectId);

		Task<BatchType> LoadBatchTypeAsync(int sessionId, int projectId, int batchTypeId);

		FormLayouts LoadForm(int sessionId, int projectId, int templateId, int templateVersion);

		Task<FormLayouts> LoadFormAsync(int sessionId, int projectId, int templateId, int templateVersion);

		/// <summary>
		/// Line-item extrapolation is addressed by task and takes a LineItemsExtrapolationRequest;
		/// neither form returns a value.
		/// </summary>
		void ExtrapolateLineItems(
			int sessionId, int projectId, int batchId, int taskId, LineItemsExtrapolationRequest extrapolationRequest);

		Task ExtrapolateLineItemsAsync(
			int sessionId, int projectId, int batchId, int taskId, LineItemsExtrapolationRequest extrapolationRequest);

		/// <summary>
		/// The EULA members take no session or project id; text is read by stream name.
		/// </summary>
		string LoadEulaText(string streamName);

		EulaSettings LoadEulaSettings();
		
		Task<string> LoadEulaTextAsync(string streamName);

		Task<EulaSettings> LoadEulaSettingsAsync();

		/// <summary>
		/// Invoice settings are keyed by template id and version and exist only in async form.
		/// </summary>
		Task<InvoiceSettings> GetInvoiceSettingsAsync(int sessionId, int projectId, int templateId, int templateVersion);
		
		/// <summary>
		/// The attached-file readers return raw bytes; only LoadTemplateVersionedFileAsync takes a
		/// template version, the project reader takes no template id, and LoadOriginalFileAsync is
		/// addressed by batch id and stream name.
		/// </summary>
		byte[] LoadTemplateAttachedFile(int sessionId, int projectId, int templateId, string fileName);
		
		Task<byte[]> LoadTemplateAttachedFileAsync(int sessionId, int projectId, int templateId, string fileName);
		
		Task<byte[]> LoadTemplateVersionedFileAsync(int sessionId, int projectId, int templateId, int templateVersion, string fileName);
		
		Task<byte[]> LoadProjectAttachedFileAsync(int sessionId, int projectId, string fileName);
		
		Task<byte[]> LoadOriginalFileAsync(int sessionId, int projectId, int batchId, string originalFileStreamName);
	}
}
