/*
 * Declares asynchronous document operations within a batch: fetching, prioritising, deleting,
 * exporting results, routing to a stage and adding. The alias makes a bare Task mean the threading
 * Task, since ServiceModels also declares a Task type.
 */
using System.IO.Compression;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Task = System.Threading.Tasks.Task;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	public interface IDocumentRepository
	{
		Task<Document> GetDocumentAsync(int sessionId, int batchId, int documentId);

		Task SetDocumentsPriorityAsync(int sessionId, int projectId, Role role, int batchId, int[] documentIds, int priorityId);
		
		Task DeleteDocumentsAsync(int sessionId, int batchId, int[] documentIds);
		
		Task LoadDocumentResultsAsync(
			int sessionId, int batchId, int documentId, ZipArchive zipArchive, UniquePathContainer uniquePathContainer);
		
		Task SendDocumentsToStageAsync(int sessionId, int batchId, int[] documentIds, int stageId);
		
		/// <summary>
		/// prevDocId is nullable, so a document can be added without a previous document id.
		/// </summary>
		Task<int> AddNewDocument(int sessionId, Document doc, int? prevDocId);
	}
}
