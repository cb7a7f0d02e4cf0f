/*
 * Declares the batch operations the business logic needs: opening, closing, listing, filtering,
 * deleting, prioritising and routing batches, reading their documents, stages and users, and
 * exporting results. GetResultDownloadTime is the one synchronous member and takes a Batch object
 * rather than ids. Most operations take a session id first, and those limited to what a user may
 * see also take the current user id and Role.
 */
using System.Threading.Tasks;

using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Models;
using Task = System.Threading.Tasks.Task;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
    public interface IBatchRepository
    {
        Task<bool> OpenBatchAsync(int sessionId, int batchId);
        
		Task CloseBatchAsync(int sessionId, int batchId);

        Task<Batch[]> GetBatchesAsync(int sessionId, int projectId);
        
		Task<Document[]> GetBatchDocumentsAsync(int sessionId, int batchId);

		Task<SimpleElement[]> GetBatchUsersAsync(
			int sessionId, int projectId, int batchId, int stageId, int currentUserId, string currentUserName, Role currentRole);

		/// <summary>
		/// The two overloads differ only in taking a batch id or an already loaded Batch.
		/// </summary>
		Task<StageInfo[]> GetBatchStagesAsync(int sessionId, int projectId, int currentUserId, int batchId, Role currentRole);
		
		Task<StageInfo[]> GetBatchStagesAsync(int sessionId, int projectId, int currentUserId, Batch batch, Role currentRole);

		Task<Batch> GetBatchAsync(int batchId);

		Task<int> GetBatchTypeIdAsync(int batchId);
		
		Task<bool> DeleteBatchAsync(int sessionId, int batchId);
		
		Task SetBatchPriorityAsync(int sessionId, int batchId, int priorityId);
		
		Task<CountedCollection<Batch>> GetFilteredBatchesAsync(
			int sessionId, int projectId, int currentUserId, Role currentRole, BatchesSearchOptions searchOptions);
		
		Task<bool> UserCanPerformBatchAsync(int currentUserId, Batch batch, Role role);
		
		Task SendBatchToStageAsync(int sessionId, int batchId, int stageId);
		
		Task<int[]> GetNewIdsAsync(int batchId, int newIdsCount);

		/// <summary>
		/// The return type is a nullable DateTime, so callers must handle null.
		/// </summary>
		System.DateTime? GetResultDownloadTime(Batch batch);

		Task SetResultDownloadTime(int batchId, int projectId, System.DateTime date);
		
		/// <summary>
		/// Takes several batch ids and a single caller-supplied ZipArchive shared by all of them.
		/// </summary>
		Task LoadBatchResultsAsync(int sessionId, int[] batchIds, System.IO.Compression.ZipArchive zipArchive);

		/// <summary>
		/// Returns a Maybe&lt;int&gt; from CSharpFunctionalExtensions, so "no id" is an empty Maybe
		/// rather than a sentinel number.
		/// </summary>
		Task<CSharpFunctionalExtensions.Maybe<int>> GetLastTaskIdForBatch(
			int sessionId, int batchId, int projectId, ProcessingStageType stageType, bool onlyPreprocessedTasks, bool onlyPrivateBatches);
    }
}
