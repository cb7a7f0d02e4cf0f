using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.SessionState;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.WebCommon.ServerTools;

namespace Torlatix.WelleLia.Verification.Controllers;

/// <summary>
/// Every action needs an authorized session, whose request session id is passed to the
/// repositories.
/// </summary>
[WelleLiaAuthorize]
[AllowTestingAccess]
[SessionState(SessionStateBehavior.ReadOnly)]
public sealed class DefinitionsController : WelleLiaController
{
    /// <summary>
    /// Definitions service.
    /// </summary>
    private readonly IBatchTypeRepository _batchTypeRepository;

    /// <summary>
    /// Files service.
    /// </summary>
    private readonly IFileServiceWrapper _fileService;

    /// <summary>
    /// Authentication information storage.
    /// </summary>
    private readonly IVerificationAuthInfoStorage _authInfoStorage;

    /// <summary>
    /// Batches repository service wrapper
    /// </summary>
    private readonly IBatchRepository _batchRepository;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="fileService">Files service.</param>
    /// <param name="batchTypeRepository">Definitions service.</param>
    /// <param name="authInfoStorage">Authentication information storage.</param>
    /// <param name="batchRepository">Batches repository service wrapper</param>
    public DefinitionsController(IFileServiceWrapper fileService, IBatchTypeRepository batchTypeRepository,
        IVerificationAuthInfoStorage authInfoStorage, IBatchRepository batchRepository)
    {
        _batchTypeRepository = batchTypeRepository;
        _fileService = fileService;
        _authInfoStorage = authInfoStorage;
        _batchRepository = batchRepository;
    }

    /// <summary>
    /// Returns shortcut information about all document definitions of the batch type of the specified batch.
    /// </summary>
    /// <param name="projectId">Project identifier.</param>
    /// <param name="batchId">Batch identifier.</param>
    [HttpGet]
    [JsonHandleError]
    public async Task<JsonResult> GetDocumentDefinitions(int projectId, int batchId)
    {
        // Non-positive ids fail before any repository call, with the same message as a batch that
        // cannot be found.
        if (batchId <= 0)
        {
            throw new ArgumentException(GlobalResources.CannotFindBatch);
        }

        // The batch type is read from the stored batch, so templates follow the batch rather than
        // any value the client sends.
        var batch = await _batchRepository.GetBatchAsync(batchId).ConfigureAwait(false);
        if (batch == null)
        {
            throw new ArgumentException(GlobalResources.CannotFindBatch);
        }

        // The project id comes from the request and is not checked against the batch here.
        var templates = await _batchTypeRepository
            .GetBatchTypeTemplatesAsync(_authInfoStorage.CurrentRequestSessionId, projectId, batch.BatchTypeId)
            .ConfigureAwait(false);
        // AllowGet is required because this action answers GET requests with JSON.
        return JsonTools.GetResult(templates, JsonRequestBehavior.AllowGet);
    }

    /// <summary>
    /// Returns full information about the specified document definition.
    /// </summary>
    /// <param name="projectId">Project identifier.</param>
    /// <param name="templateId">Template identifier.</param>
    /// <param name="templateVersion">Template version.</param>
    [HttpGet]
    [JsonHandleError]
    public async Task<JsonResult> GetDefinitionFullInfo(int projectId, int templateId, int templateVersion)
    {
        // Version, template and project are passed through unchecked; the file service decides
        // what an unknown combination returns.
        var template = await _fileService
            .LoadTemplateAsync(_authInfoStorage.CurrentRequestSessionId, projectId, templateId, templateVersion)
            .ConfigureAwait(false);
        // AllowGet is required because this action answers GET requests with JSON.
        return JsonTools.GetResult(template, JsonRequestBehavior.AllowGet);
    }
}
