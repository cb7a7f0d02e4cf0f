/*
 * Wraps application-server calls for batches: reading and listing batches, their documents and
 * users, filtered paged search, routing a batch to another stage, exporting result files into a
 * zip archive, and storing a download timestamp on the batch. Nearly every call goes through
 * _appServerProxy.RunServiceMethod with a lambda that receives the service. Several methods build
 * on GetBatchAsync, which turns non-positive ids and exceptions into null, so callers check for
 * null instead of catching. The station type given at construction decides which batches a user
 * may work on, and the download time is kept as a named registration property in the batch's
 * Properties.
 */
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using CSharpFunctionalExtensions;
using Task = System.Threading.Tasks.Task;
using RegistrationProperty = Torlatix.WelleLia.Verification.BusinessModels.ServiceModels.RegistrationProperty;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
  public class BatchRepository : IBatchRepository
  {
    private readonly IApplicationServer _appServerProxy;
    private readonly IBatchTypeRepository _batchTypeRepository;
    private readonly IServerInfoRepository _serverInfoRepository;
    private readonly IFileServiceWrapper _fileService;
    /// <summary>
    /// Chooses the ownership rule in UserCanPerformBatchAsync: WebCapture stations need an owned
    /// batch, other stations need an unowned one.
    /// </summary>
    private readonly StationType _stationType;

    /// <summary>
    /// Name of the batch registration property that holds the result download time;
    /// GetFilteredBatchesAsync also passes it as the excluded parameter name when downloaded
    /// batches are hidden.
    /// </summary>
    private const string BatchDownloadSettingsName = "BatchDownloadTime";
    /// <summary>
    /// Used both to write the value in SetResultDownloadTime and to parse it in
    /// GetResultDownloadTime, so the two must stay in step.
    /// </summary>
    private const string DownloadDateFormatString = "yyyy-MM-ddTHH:mm:ssZ";

    public BatchRepository(IApplicationServer appServerProxy, IFileServiceWrapper fileService, IBatchTypeRepository batchTypeRepository,
      IServerInfoRepository serverInfoRepository, StationType stationType)
    {
      _appServerProxy = appServerProxy;
      _batchTypeRepository = batchTypeRepository;
      _fileService = fileService;
      _serverInfoRepository = serverInfoRepository;
      _stationType = stationType;
    }

    /// <summary>
    /// The service takes the project id before the session id; a null answer becomes an empty
    /// array, but service exceptions propagate.
    /// </summary>
    public async Task<Batch[]> GetBatchesAsync(int sessionId, int projectId)
    {
      return await _appServerProxy.RunServiceMethod(async service =>
        await service.GetBatchesAsync(projectId, sessionId, false).ConfigureAwait(false) ?? new Batch[0]
      ).ConfigureAwait(false);
    }

    /// <summary>
    /// Returns null without contacting the server for ids of 0 or less; any exception is logged and
    /// swallowed, so a null result can mean a missing batch, a bad id or a failed call.
    /// </summary>
    public async Task<Batch> GetBatchAsync(int batchId)
    {
      if (batchId <= 0)
        return null;

      try
      {
        return await _appServerProxy.RunServiceMethod(async service => await service.GetBatchAsync(batchId).ConfigureAwait(false)).ConfigureAwait(false);
      }
      catch (Exception e)
      {
        ApplicationLogger.WriteExceptionToLog(e);
        return null;
      }
    }

    /// <summary>
    /// Yields 0 when the batch can't be read, which is also the id FindBatchTypeIdAsync uses for
    /// the Default batch type.
    /// </summary>
    public async Task<int> GetBatchTypeIdAsync(int batchId)
    {
      var batch = await GetBatchAsync(batchId).ConfigureAwait(false);
      return batch?.BatchTypeId ?? 0;
    }

    /// <summary>
    /// Gives an empty array for a non-positive id, a null service answer or an exception (which is
    /// logged), so callers can loop without null checks.
    /// </summary>
    public async Task<Document[]> GetBatchDocumentsAsync(int sessionId, int batchId)
    {
      if (batchId <= 0)
        return new Document[0];

      try
      {
        return await _appServerProxy.RunServiceMethod(async service =>
          await service.GetDocumentsAsync(sessionId, batchId).ConfigureAwait(false) ?? new Document[0]
        ).ConfigureAwait(false);
      }
      catch (Exception e)
      {
        ApplicationLogger.WriteExceptionToLog(e);
        return new Document[0];
      }
    }

    /// <summary>
    /// The list always starts with an "any user" entry with Id 0, and every early return yields
    /// just that entry; stage users are added only when the batch exists and its type is among the
    /// types the current user may use.
    /// </summary>
    public async Task<SimpleElement[]> GetBatchUsersAsync(int sessionId, int projectId, int batchId, int stageId, int currentUserId, string currentUserName,
      Role currentRole)
    {
      var batchUsers = new List<SimpleElement> { new SimpleElement { Id = 0, Name = App_GlobalResources.GlobalResources.AnyUser } };

      var batch = await GetBatchAsync(batchId).ConfigureAwait(false);
      if (batch == null)
        return batchUsers.ToArray();

      var allowedTypes = await _batchTypeRepository.GetAllowedBatchTypesAsync(currentUserId, projectId, currentRole).ConfigureAwait(false);
      if (allowedTypes == null)
        return batchUsers.ToArray();

      var allowedType = allowedTypes.FirstOrDefault(bt => bt != null && bt.Id == batch.BatchTypeId);
      if (allowedType == null)
        return batchUsers.ToArray();

      var stageUsers = await _appServerProxy.RunServiceMethod(async service =>
        await service.GetAvailableUsersAsync(projectId, batch.BatchTypeId, stageId).ConfigureAwait(false)
      ).ConfigureAwait(false);

      if (stageUsers == null)
        return batchUsers.ToArray();

      foreach (User user in stageUsers)
      {
        // For example, with the current user 7 and stage users 5 and 7, the result is the any-user
        // entry, user 5 by full name (or login name when the full name is blank), then 7 shown
        // with the MeFormat label.
        if (user.Id == currentUserId)
          batchUsers.Add(new SimpleElement { Id = currentUserId, Name = string.Format(App_GlobalResources.GlobalResources.MeFormat, currentUserName) });
        else
          batchUsers.Add(new SimpleElement { Id = user.Id, Name = string.IsNullOrWhiteSpace(user.FullName) ? user.Name : user.FullName });
      }

      return batchUsers.ToArray();
    }

    /// <summary>
    /// Resolves the id through GetBatchAsync; a missing batch becomes null and the overload below
    /// returns an empty array.
    /// </summary>
    public async Task<StageInfo[]> GetBatchStagesAsync(int sessionId, int projectId, int currentUserId, int batchId, Role currentRole)
    {
      Batch batch = await GetBatchAsync(batchId).ConfigureAwait(false);

      return await GetBatchStagesAsync(sessionId, projectId, currentUserId, batch, currentRole).ConfigureAwait(false);
    }

    public async Task<StageInfo[]> GetBatchStagesAsync(int sessionId, int projectId, int currentUserId, Batch batch, Role currentRole)
    {
      // && binds tighter than ||, so the permission check runs only for a positive user id; a user
      // id of 0 or less skips it.
      if (batch == null || currentUserId > 0 && !await UserCanPerformBatchAsync(currentUserId, batch, currentRole).ConfigureAwait(false))
        return new StageInfo[0];

      // Both tasks are started before awaiting so the batch type scheme and the processing stage
      // list load concurrently; reading .Result afterwards doesn't block because WhenAll has
      // finished.
      var batchTypeTask = _fileService.LoadBatchTypeAsync(sessionId, projectId, batch.BatchTypeId);
      var allStagesTask = _serverInfoRepository.GetProcessingStagesAsync(projectId, currentUserId, batch.BatchTypeId);
      await Task.WhenAll(batchTypeTask, allStagesTask).ConfigureAwait(false);

      return batchTypeTask.Result == null
        ? new StageInfo[0]
        : getStageInfos(currentRole, batch.StageExternalId, batchTypeTask.Result, allStagesTask.Result);
    }

    public async Task<bool> OpenBatchAsync(int sessionId, int batchId)
    {
      return await _appServerProxy.RunServiceMethod(async service => await service.OpenBatchAsync(sessionId, batchId).ConfigureAwait(false)).ConfigureAwait(false);
    }

    public async Task CloseBatchAsync(int sessionId, int batchId)
    {
      await _appServerProxy.RunServiceMethod(async service =>
      {
        await service.CloseBatchAsync(sessionId, batchId).ConfigureAwait(false);
      }).ConfigureAwait(false);
    }

    public async Task<bool> DeleteBatchAsync(int sessionId, int batchId)
    {
      return await _appServerProxy.RunServiceMethod(async service => await service.DeleteBatchAsync(sessionId, batchId).ConfigureAwait(false)).ConfigureAwait(false);
    }

    /// <summary>
    /// Reads the batch directly instead of through GetBatchAsync, so server exceptions propagate
    /// here; the whole batch object is written back with only Priority changed.
    /// </summary>
    public async Task SetBatchPriorityAsync(int sessionId, int batchId, int priorityId)
    {
      var batch = await _appServerProxy.RunServiceMethod(async service => await service.GetBatchAsync(batchId).ConfigureAwait(false)).ConfigureAwait(false);
      if (batch == null)
        return;
      batch.Priority = priorityId;
      await _appServerProxy.RunServiceMethod(async service =>
      {
        await service.UpdateBatchAsync(sessionId, batch).ConfigureAwait(false);
      }).ConfigureAwait(false);
    }

    /// <summary>
    /// Translates the search options into the service's positional filter arguments; a batch type
    /// name that can't be resolved to an allowed type ends the search with an empty collection and
    /// no server call.
    /// </summary>
    public async Task<CountedCollection<Batch>> GetFilteredBatchesAsync(int sessionId, int projectId, int currentUserId, Role currentRole,
      BatchesSearchOptions searchOptions)
    {
      int? batchTypeId = null;
      if (!string.IsNullOrEmpty(searchOptions.BatchTypeName))
      {
        batchTypeId = await FindBatchTypeIdAsync(searchOptions.BatchTypeName, projectId, currentUserId, currentRole).ConfigureAwait(false);
        if (!batchTypeId.HasValue)
          return new CountedCollection<Batch>();
      }

      DateTime? dateFrom = null;
      if (searchOptions.StartDate.HasValue)
        dateFrom = searchOptions.StartDate.Value.Date;

      DateTime? dateTo = null;
      // Makes the stop date inclusive: a stop value at 15:00 on some day becomes 23:59:59.999 of
      // that same day.
      if (searchOptions.StopDate.HasValue)
        // End of day
        dateTo = searchOptions.StopDate.Value.Date.AddDays(1).AddMilliseconds(-1);

      int[] stageTypeArray = null;
      if (searchOptions.StageTypes != null)
        stageTypeArray = searchOptions.StageTypes.Select(s => (int)s).ToArray();

      string[] excludeParamNames = new string[0];
      // Passes the download-time property name as the excluded parameter name only when downloaded
      // batches are to be hidden; otherwise the array is empty rather than null.
      if (searchOptions.HideDownloadedBatches)
        excludeParamNames = new[] { BatchDownloadSettingsName };

      RegistrationProperty[] registrationProperties = null;

      // A registration property filter is sent only when both name and value are given; otherwise
      // null is passed.
      if (searchOptions.RegParamName != null && searchOptions.RegParamValue != null)
        registrationProperties = new[] { new RegistrationProperty { Name = searchOptions.RegParamName, Value = searchOptions.RegParamValue } };

      // -1 stands for "no batch type filter", since 0 is a real id (the Default type); unset dates
      // become 0 via DateToLong, and paging comes from FirstRecord and RecordsCount.
      var batchesPage = await _appServerProxy.RunServiceMethod(async service =>
        await service.GetFilteredBatchesAsync(
          sessionId,
          projectId,
          batchTypeId ?? -1,
          stageTypeArray,
          null,
          searchOptions.BatchName,
          0,
          DateToLong(dateFrom),
          DateToLong(dateTo),
          DateToLong(null),
          DateToLong(null),
          0,
          searchOptions.FirstRecord,
          searchOptions.RecordsCount,
          registrationProperties,
          excludeParamNames
        )
          .ConfigureAwait(false)).ConfigureAwait(false);

      return batchesPage;
    }

    public async Task<bool> UserCanPerformBatchAsync(int currentUserId, Batch batch, Role role)
    {
      // A null batch always fails. On a WebCapture station an OwnerId of 0 fails; on any other
      // station a positive OwnerId fails, so for example OwnerId 12 passes only on WebCapture and
      // OwnerId 0 passes only elsewhere.
      if (_stationType == StationType.WebCapture && (batch == null || batch.OwnerId == 0) ||
        _stationType != StationType.WebCapture && (batch == null || batch.OwnerId > 0))
        return false;

      // The batch's own project is used to look up the allowed types, and the batch type id must
      // appear among them.
      var allowedTypes = await _batchTypeRepository.GetAllowedBatchTypesAsync(currentUserId, batch.ProjectId, role).ConfigureAwait(false);
      return allowedTypes != null && allowedTypes.Any(bt => bt.Id == batch.BatchTypeId);
    }

    public async Task SendBatchToStageAsync(int sessionId, int batchId, int stageId)
    {
      await _appServerProxy.RunServiceMethod(async service =>
      {
        await service.SendBatchToStageAsync(sessionId, batchId, stageId).ConfigureAwait(false);
      }).ConfigureAwait(false);
    }

    public async Task<int[]> GetNewIdsAsync(int batchId, int newIdsCount)
    {
      return await _appServerProxy.RunServiceMethod(async service => await service.GetNewIdsAsync(batchId, newIdsCount).ConfigureAwait(false)).ConfigureAwait(false);
    }

    /// <summary>
    /// For each batch id, every result file of every document with a non-zero id is downloaded and
    /// written as its own zip entry; the archive must allow creating entries.
    /// </summary>
    public async Task LoadBatchResultsAsync(int sessionId, int[] batchIds, ZipArchive zipArchive)
    {
      if (batchIds == null)
        throw new ArgumentNullException(nameof(batchIds));

      foreach (var batchId in batchIds)
      {
        var batch = await GetBatchAsync(batchId).ConfigureAwait(false);
        var documents = await GetBatchDocumentsAsync(sessionId, batchId).ConfigureAwait(false);

        for (var j = 0; j < documents.Length; j++)
        {
          Document document = documents[j];
          // Documents with Id 0 are skipped because results are fetched by document id.
          if (document.Id == 0)
            continue;

          var documentResults = await _appServerProxy.RunServiceMethod(async service =>
              await service.GetDocumentResultsListAsync(sessionId, batchId, document.Id).ConfigureAwait(false))
            .ConfigureAwait(false);

          if (documentResults == null)
            continue;

          foreach (var documentFile in documentResults)
          {
            var loadedFile = await _appServerProxy.RunServiceMethod(async service =>
                await service.LoadDocumentResultAsync(sessionId, batchId, document.Id, documentFile).ConfigureAwait(false))
              .ConfigureAwait(false);

            // Entries are grouped under a folder named after the batch, with a backslash as
            // separator, e.g. "Batch1\page1.xml".
            var documentResultArchivePath = $"{batch.Name}\\{loadedFile.Name}";
            var entry = zipArchive.CreateEntry(documentResultArchivePath, CompressionLevel.Optimal);
            using (var fileStream = entry.Open())
            {
              await fileStream.WriteAsync(loadedFile.Bytes, 0, loadedFile.Bytes.Length).ConfigureAwait(false);
            }
          }
        }
      }
    }

    /// <summary>
    /// Null when the batch has no properties, no download-time property or a blank value; otherwise
    /// the value is parsed with the shared format and an en-US culture, and a value in another
    /// shape throws FormatException.
    /// </summary>
    public DateTime? GetResultDownloadTime(Batch batch)
    {
      var downloadTimeProperty = batch.Properties?.FirstOrDefault(p => p.Name == BatchDownloadSettingsName);

      return downloadTimeProperty == null || string.IsNullOrWhiteSpace(downloadTimeProperty.Value)
        ? (DateTime?)null
        : DateTime.ParseExact(downloadTimeProperty.Value, DownloadDateFormatString, new CultureInfo("en-US", true));
    }

    /// <summary>
    /// Re-reads the batch from the server so the update sends its current state; a missing batch is
    /// a silent no-op.
    /// </summary>
    public async Task SetResultDownloadTime(int batchId, int sessionId, DateTime date)
    {
      var batch = await _appServerProxy.RunServiceMethod(async service => await service.GetBatchAsync(batchId).ConfigureAwait(false)).ConfigureAwait(false);

      if (batch == null)
        return;

      var downloadTimeProperty = batch.Properties?.FirstOrDefault(p => p.Name == BatchDownloadSettingsName);

      if (downloadTimeProperty == null)
      {
        downloadTimeProperty = new RegistrationProperty() { Name = BatchDownloadSettingsName, };
        RegistrationProperty[] regParams = new[] { downloadTimeProperty };
        // Appending keeps the existing properties; the new property object is added before its
        // value is set, and the assignment below fills it through the shared reference.
        batch.Properties = batch.Properties == null
          ? regParams
          : batch.Properties.Concat(regParams).ToArray();
      }

      string dateString = date.ToString(DownloadDateFormatString);
      downloadTimeProperty.Value = dateString;

      await _appServerProxy.RunServiceMethod(async service =>
      {
        await service.UpdateBatchAsync(sessionId, batch).ConfigureAwait(false);
      }).ConfigureAwait(false);
    }

    /// <summary>
    /// Passes every filter flag straight to the service and returns its Maybe unchanged.
    /// </summary>
    public async Task<Maybe<int>> GetLastTaskIdForBatch(int sessionId, int batchId, int projectId, BusinessModels.ProcessingStageType stageType,
      bool onlyPreprocessedTasks, bool onlyPrivateBatches)
    {
      return await _appServerProxy.RunServiceMethod(async service =>
        await service.GetTaskIdForBatch(sessionId, batchId, projectId, stageType, onlyPreprocessedTasks, onlyPrivateBatches));
    }

    /// <summary>
    /// Returns null when allowed types can't be loaded or no allowed type has that name; the
    /// Default name is matched case-insensitively, all other names case-sensitively.
    /// </summary>
    private async Task<int?> FindBatchTypeIdAsync(string name, int projectId, int currentUserId, Role role)
    {
      var allowedBatchTypes = await _batchTypeRepository.GetAllowedBatchTypesAsync(currentUserId, projectId, role).ConfigureAwait(false);
      if (allowedBatchTypes == null)
        return null;

      // The Default batch type has an invalid Id of 0
      if (string.Equals(name, App_GlobalResources.GlobalResources.DefaultBatchType, StringComparison.OrdinalIgnoreCase)
        && allowedBatchTypes.Any(x => x.Id == 0))
        return 0;

      var batchTypes = await _batchTypeRepository.GetBatchTypesAsync(projectId, currentUserId).ConfigureAwait(false);

      // Join keeps only batch types whose Id is also among the allowed types, so a type that
      // exists but isn't allowed for this user and role is not found; a null list of types yields
      // null.
      var batchType = batchTypes?
        .Join(allowedBatchTypes, x => x.Id, y => y.Id, (x, y) => x)
        .FirstOrDefault(bt => bt.Name == name);

      return batchType?.Id;
    }

    /// <summary>
    /// Routing exits are the destinations of the edges leaving the batch's current stage; each
    /// schema stage is paired with the server stage whose ExternalId equals its Id, and stages with
    /// no server match are dropped.
    /// </summary>
    private StageInfo[] getStageInfos(Role currentRole, int stageExternalId, BusinessModels.BatchTypeScheme.BatchType batchType,
      BusinessModels.ServiceModels.ProcessingStage[] allStages)
    {
      if (batchType == null)
        return new StageInfo[0];

      var currentStage = batchType.RoutingSchema.Stages.FirstOrDefault(s => s.Id == stageExternalId);
      var routingExits = new int[0];
      if (currentStage?.Edges?.Edge != null)
        routingExits = currentStage.Edges.Edge.Select(e => e.Destination).ToArray();

      return batchType.RoutingSchema.Stages
        .Select(processingStage =>
          new
          {
            processingStage,
            stageInfo =
              allStages.FirstOrDefault(p =>
                p.ExternalId == processingStage.Id)
          })
        .Where(b => b.stageInfo != null && CanSendToProcessingStage(b.processingStage, routingExits, currentRole))
        .Select(b => new StageInfo
        {
          Name = b.stageInfo.Name,
          Id = b.processingStage.Id,
          SendingStageId = b.processingStage.PreprocessStage?.Id ?? b.processingStage.Id,
        })
        .ToArray();
    }

    /// <summary>
    /// Disabled or hidden stages never qualify. Without the routing-ignoring permission, only
    /// stages reached by an edge from the current stage, plus Rescan and Exceptions stages,
    /// qualify; with it, every stage except Capture does.
    /// </summary>
    private static bool CanSendToProcessingStage(BusinessModels.BatchTypeScheme.ProcessingStage processingStage, IEnumerable<int> routingExits, Role role)
    {
      if (!processingStage.IsEnabled || processingStage.IsHidden)
        return false;

      if (!role.HasAnyPermission(RolePermissions.RoutingIgnoring))
      {
        if (routingExits.Any(id => processingStage.Id == id))
          return true;

        return processingStage.Type == BusinessModels.BatchTypeScheme.ProcessingStageType.Rescan
          || processingStage.Type == BusinessModels.BatchTypeScheme.ProcessingStageType.Exceptions;
      }

      return processingStage.Type != BusinessModels.BatchTypeScheme.ProcessingStageType.Capture;
    }

    /// <summary>
    /// Null becomes 0; otherwise the value is a Windows file time, which counts 100-nanosecond
    /// intervals since 1601 in UTC.
    /// </summary>
    private static long DateToLong(DateTime? date) => date?.ToFileTimeUtc() ?? 0;
  }
}
