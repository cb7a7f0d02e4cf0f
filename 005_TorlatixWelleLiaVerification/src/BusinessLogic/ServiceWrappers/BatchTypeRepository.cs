/*
 * Resolves batch types and their document templates for a project by combining calls through the
 * application-server proxy with loads from the file service wrapper. Batch type 0 is answered
 * locally with a default whose name comes from global resources; other single lookups go to the
 * server. Batch type properties are built in two steps: first ask which batch types are allowed
 * for the user, project and role, then load each allowed one from the file service concurrently.
 * Template lists keep only enabled templates, can be narrowed to those linked to a batch type, and
 * each kept template gets the sections read from its loaded definition.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Task = System.Threading.Tasks.Task;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    public class BatchTypeRepository : IBatchTypeRepository
    {
        /// <summary>
        /// Proxy whose RunServiceMethod runs a delegate against the application service; every
        /// direct server call in this class goes through it.
        /// </summary>
        private readonly IApplicationServer _appServerProxy;
        private readonly IFileServiceWrapper _fileService;
        private readonly IProjectCacheService _projectCacheService;

        public BatchTypeRepository(
            IApplicationServer appServerProxy,
            IFileServiceWrapper fileService,
            IProjectCacheService projectCacheService)
        {
            _appServerProxy = appServerProxy;
            _fileService = fileService;
            _projectCacheService = projectCacheService;
        }

        public async Task<BusinessModels.ServiceModels.BatchType> GetBatchTypeAsync(int batchTypeId)
        {
            // Id 0 never reaches the server: it yields a new object with Id 0 and the localized
            // default name, so callers always get a non-null value for it.
            return batchTypeId == 0
                ? new BusinessModels.ServiceModels.BatchType { Id = 0, Name = GlobalResources.DefaultBatchType }
                : await _appServerProxy.RunServiceMethod(async (service) =>
                    await service.GetBatchTypeAsync(batchTypeId).ConfigureAwait(false)).ConfigureAwait(false);
        }

        public async Task<BusinessModels.ServiceModels.BatchType[]> GetBatchTypesAsync(int projectId, int userId)
        {
            // The proxy itself is handed to the project cache service, which makes the call; this
            // method adds no logic of its own.
            return await _projectCacheService.GetBatchTypesAsync(_appServerProxy, projectId, userId).ConfigureAwait(false);
        }

        public async Task<BatchTypeIdentity[]> GetAllowedBatchTypesAsync(int currentUserId, int currentProjectId, Role currentRole)
        {
            // A null role returns null rather than an empty array, because the role type is needed
            // for the server query, so callers must handle null.
            return currentRole == null
                ? null
                : await _appServerProxy.RunServiceMethod(async (service) =>
                    await service.GetAllowedBatchTypesAsync(currentUserId, currentRole.Type, currentProjectId).ConfigureAwait(false)).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets batch types' properties.
        /// </summary>
        /// <param name="currentUserId">Current UserId.</param>
        /// <param name="currentSessionId">Current SessionId.</param>
        /// <param name="currentProjectId">Current ProjectId.</param>
        /// <param name="role">Current Role.</param>
        /// <returns>Array of batch types' properties.</returns>
        public async Task<BusinessModels.BatchTypeScheme.BatchType[]> GetBatchTypesPropertiesAsync(
            int currentUserId, int currentSessionId, int currentProjectId, Role role)
        {
            // Non-positive ids return null without any server call; for example, currentUserId 0
            // returns null.
            if (currentUserId <= 0 || currentProjectId <= 0)
            {
                return null;
            }

            var batchTypes = await this.GetAllowedBatchTypesAsync(currentUserId, currentProjectId, role).ConfigureAwait(false);

            // Null from GetAllowedBatchTypesAsync, including the null-role case, is passed on as
            // null, while an empty allowed list gives an empty array below.
            if (batchTypes == null)
            {
                return null;
            }

            // Each allowed id starts its file-service load at once and Task.WhenAll awaits them
            // all; results keep the order of the allowed list, and one failed load faults the
            // whole call.
            return await Task.WhenAll(batchTypes.Select(async t =>
                await this.createBatchTypePropertiesAsync(currentSessionId, currentProjectId, t.Id).ConfigureAwait(false))).ConfigureAwait(false);
        }

        public async Task<DocumentTemplate[]> GetBatchTypeTemplatesAsync(int sessionId, int projectId, int? batchTypeId)
        {
            // Unlike the batch-type methods, an invalid project returns an empty array here, not
            // null.
            if (projectId <= 0)
            {
                return new DocumentTemplate[0];
            }
            
            return await _appServerProxy.RunServiceMethod(async service =>
            {
                var templates = await service.GetTemplatesAsync(projectId).ConfigureAwait(false);

                if (templates == null || templates.Length == 0)
                {
                    return new DocumentTemplate[0];
                }

                // Left null when no batch type is given, which below means no narrowing; an empty
                // array from the server instead filters out every template.
                int[] batchTemplateIds = null;
                if (batchTypeId.HasValue)
                {
                    batchTemplateIds = await service.GetBatchTypeTemplatesAsync(projectId, batchTypeId.Value).ConfigureAwait(false);
                }

                // Example: templates 1, 2 (disabled) and 3 with batchTemplateIds [2, 3] keep only
                // template 3. Section loads for kept templates run concurrently, and Caption
                // copies the template Name.
                return await Task.WhenAll(templates.Where(t => !t.IsDisabled
                    && (batchTemplateIds == null || batchTemplateIds.Contains(t.Id)))
                    .Select(async t => new DocumentTemplate {
                              Id = t.Id,
                              Name = t.Name,
                              Version = t.Version,
                              IsDisabled = t.IsDisabled,
                              Caption = t.Name,
                              Sections = await getSectionsAsync(sessionId, projectId, t.Id, t.Version).ConfigureAwait(false)
                    }))
                    .ConfigureAwait(false);
            }).ConfigureAwait(false);
        }
        /// <summary>
        /// Session id is passed to the file service together with the project and batch type ids.
        /// </summary>
        private async Task<BusinessModels.BatchTypeScheme.BatchType> createBatchTypePropertiesAsync(int sessionId, int projectId, int batchTypeId)
        {
            return await _fileService.LoadBatchTypeAsync(sessionId, projectId, batchTypeId).ConfigureAwait(false);
        }
        
        private async Task<BusinessModels.TemplateScheme.DocumentDefinition> getTemplateAsync(
            int sessionId, int projectId, int templateId, int templateVersionId)
        {
            return await _fileService.LoadTemplateAsync(sessionId, projectId, templateId, templateVersionId).ConfigureAwait(false);
        }

        private async Task<TemplateInfo[]> getSectionsAsync(
            int sessionId, int projectId, int templateId, int templateVersionId)
        {
            var doc = await getTemplateAsync(sessionId, projectId, templateId, templateVersionId).ConfigureAwait(false);

            // A missing template definition gives an empty section list instead of failing the
            // whole template list.
            if (doc == null)
            {
                return new TemplateInfo[0];
            }
            
            // Section captions fall back to the name when null or empty; for example, Caption ""
            // with Name "Totals" gives "Totals".
            return doc.Section
                .Select(sec =>
                    new TemplateInfo()
                    {
                        Id = sec.Id,
                        Name = sec.Name,
                        IsSummarySection = sec.IsSummarySection,
                        Caption = string.IsNullOrEmpty(sec.Caption) ? sec.Name : sec.Caption
                    }).ToList().ToArray();
        }
    }
}
