/*
 * Wraps application-server calls for documents inside batches. Every remote call goes through the
 * proxy's RunServiceMethod. Operations that change documents first open the batch through the
 * batch repository and close it in a finally block. If the batch cannot be opened, they return
 * without doing any work. SetDocumentsPriorityAsync records each selected document's stage, sets
 * the priorities and closes the batch, then resends each stage group through
 * SendDocumentsToStageAsync, which opens and closes the batch again itself.
 * LoadDocumentResultsAsync copies a document's result files into a zip archive supplied by the
 * caller.
 */
namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    using System;
    using System.Collections.Generic;
    using System.IO.Compression;
    using System.Linq;
    using System.Threading.Tasks;

    using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;

    using ServiceModels = Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;

    public class DocumentRepository : IDocumentRepository
    {
        /// <summary>
        /// Used for every remote call in this class.
        /// </summary>
        private readonly IApplicationServer _appServerProxy;

        /// <summary>
        /// Used to open and close batches around changes, and to list a batch's documents.
        /// </summary>
        private readonly IBatchRepository _batchRepository;

        public DocumentRepository(
            IApplicationServer appServerProxy,
            IBatchRepository batchRepository)
        {
            _appServerProxy = appServerProxy;
            _batchRepository = batchRepository;
        }

        public async Task<ServiceModels.Document> GetDocumentAsync(
            int sessionId,
            int batchId,
            int documentId
        )
        {
            // Ids of zero or below count as no document and return null without contacting the
            // server.
            if (documentId <= 0)
            {
                return null;
            }

            // Any failure is logged and turned into null, so callers cannot tell a missing
            // document from a server error.
            try
            {
                return await _appServerProxy
                    .RunServiceMethod(
                        async service =>
                            await service.GetDocumentAsync(sessionId, batchId, documentId)
                                .ConfigureAwait(false)
                    )
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteExceptionToLog(ex);

                return null;
            }
        }

        public async Task SetDocumentsPriorityAsync(
            int sessionId,
            int projectId,
            ServiceModels.Role role,
            int batchId,
            int[] documentIds,
            int priorityId)
        {
            // Maps a stage external id to the ids of the selected documents currently in that
            // stage.
            var docsByStages = new Dictionary<int, List<int>>();

            var batchDocs = await _batchRepository
                .GetBatchDocumentsAsync(sessionId, batchId)
                .ConfigureAwait(false);

            foreach (var doc in batchDocs)
            {
                // Batch documents not named in documentIds are skipped. Ids missing from the batch
                // never reach the map but still get their priority set below. For example, batch
                // docs 1 and 2 in stage 5 and doc 3 in stage 0 with documentIds {2,3,9} give
                // {5:[2], 0:[3]}.
                if (documentIds.All(dId => dId != doc.Id))
                {
                    continue;
                }

                if (!docsByStages.ContainsKey(doc.StageExternalId))
                {
                    docsByStages[doc.StageExternalId] = new List<int>();
                }

                docsByStages[doc.StageExternalId].Add(doc.Id);
            }

            // The grouping is read before the batch is opened. If opening fails, nothing changes
            // and nothing is resent.
            if (!await _batchRepository.OpenBatchAsync(sessionId, batchId)
                .ConfigureAwait(false))
            {
                return;
            }

            try
            {
                // Priorities are set one call at a time in array order. A failing call stops the
                // remaining ids, but the batch is still closed.
                foreach (var docId in documentIds)
                {
                    await _appServerProxy
                        .RunServiceMethod(
                            async service =>
                                await service
                                    .SetDocumentPriorityAsync(
                                        sessionId,
                                        batchId,
                                        docId,
                                        priorityId
                                    )
                                    .ConfigureAwait(false)
                        )
                        .ConfigureAwait(false);
                }
            }
            finally
            {
                // The batch must be closed before the resend loop, because
                // SendDocumentsToStageAsync opens the same batch on its own.
                await _batchRepository.CloseBatchAsync(sessionId, batchId)
                    .ConfigureAwait(false);
            }

            foreach (var stageId in docsByStages.Keys)
            {
                // Stage ids of zero or below are not resent. In the example above, doc 3 keeps its
                // new priority but is not sent anywhere, and only [2] goes to stage 5.
                if (stageId <= 0)
                {
                    continue;
                }

                await SendDocumentsToStageAsync(
                        sessionId,
                        batchId,
                        docsByStages[stageId].ToArray(),
                        stageId
                    )
                    .ConfigureAwait(false);
            }
        }

        public async Task DeleteDocumentsAsync(int sessionId, int batchId, int[] documentIds)
        {
            if (!await _batchRepository.OpenBatchAsync(sessionId, batchId)
                .ConfigureAwait(false))
            {
                return;
            }

            try
            {
                // All deletions run concurrently. Awaiting WhenAll waits for every call to finish
                // and then rethrows a failure if any occurred, so the batch is closed only after
                // all calls have settled.
                await Task.WhenAll(
                        documentIds.Select(
                            async x =>
                                await _appServerProxy
                                    .RunServiceMethod(
                                        async service =>
                                            await service
                                                .DeleteDocumentAsync(sessionId, batchId, x)
                                                .ConfigureAwait(false)
                                    )
                                    .ConfigureAwait(false)
                        )
                    )
                    .ConfigureAwait(false);
            }
            finally
            {
                await _batchRepository.CloseBatchAsync(sessionId, batchId)
                    .ConfigureAwait(false);
            }
        }

        public async Task LoadDocumentResultsAsync(
            int sessionId,
            int batchId,
            int documentId,
            ZipArchive zipArchive,
            UniquePathContainer uniquePathContainer
        )
        {
            // A null list means the document has no results, and nothing is written to the
            // archive.
            var filesList = await _appServerProxy
                .RunServiceMethod(
                    async service =>
                        await service.GetDocumentResultsListAsync(sessionId, batchId, documentId)
                            .ConfigureAwait(false)
                )
                .ConfigureAwait(false);

            if (filesList == null)
            {
                return;
            }

            foreach (var documentFile in filesList)
            {
                // Files are fetched one at a time, in the order the server listed them.
                var file = await _appServerProxy
                    .RunServiceMethod(
                        async service =>
                            await service.LoadDocumentResultAsync(
                                    sessionId,
                                    batchId,
                                    documentId,
                                    documentFile
                                )
                                .ConfigureAwait(false)
                    )
                    .ConfigureAwait(false);

                // Entry names go through the shared container, so files with the same name, even
                // from different documents written into one archive, get distinct paths.
                var zipArchiveEntry = zipArchive.CreateEntry(uniquePathContainer.GetUniquePath(file.Name), CompressionLevel.Optimal);
                // The entry stream is disposed before the next entry is created, because a
                // ZipArchive being created allows only one entry to be open for writing at a time.
                using (var fileStream = zipArchiveEntry.Open())
                {
                    await fileStream.WriteAsync(file.Bytes, 0, file.Bytes.Length)
                        .ConfigureAwait(false);
                }
            }
        }

        public async Task SendDocumentsToStageAsync(
            int sessionId,
            int batchId,
            int[] documentIds,
            int stageId)
        {
            // If the batch cannot be opened, the method returns silently and the documents are not
            // sent.
            if (!await _batchRepository.OpenBatchAsync(sessionId, batchId)
                .ConfigureAwait(false))
            {
                return;
            }

            try
            {
                await _appServerProxy
                    .RunServiceMethod(
                        async service =>
                            await service
                                .SendDocumentsToStageAsync(
                                    sessionId,
                                    batchId,
                                    documentIds,
                                    stageId
                                )
                                .ConfigureAwait(false)
                    )
                    .ConfigureAwait(false);
            }
            finally
            {
                await _batchRepository.CloseBatchAsync(sessionId, batchId)
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Unlike the other changes, this does not open or close a batch. It passes prevDocId to
        /// the server unchanged, including null, and returns the server's integer result.
        /// </summary>
        public async Task<int> AddNewDocument(
            int sessionId,
            ServiceModels.Document doc,
            int? prevDocId
        )
        {
            return await _appServerProxy
                .RunServiceMethod(
                    async service =>
                        await service.AddNewDocumentAsync(sessionId, doc, prevDocId)
                            .ConfigureAwait(false)
                )
                .ConfigureAwait(false);
        }
    }
}
