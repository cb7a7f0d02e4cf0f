using System;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    /// <summary>
    /// Репозиторий для работы с информацией о сервере
    /// </summary>
    public class ServerInfoRepository : IServerInfoRepository
    {
        private readonly IApplicationServer _appServerProxy;
        private readonly IProjectCacheService _projectCacheService;

        /// <summary>
        /// Stages come through the project cache, which is given the server wrapper so it can fetch
        /// from the server itself.
        /// </summary>
        public ServerInfoRepository(IApplicationServer appServerProxy, IProjectCacheService projectCacheService)
        {
            _appServerProxy = appServerProxy;
            _projectCacheService = projectCacheService;
        }

        /// <summary>
        /// Получить стадии обработки.
        /// </summary>
        /// <param name="projectId">Id проекта.</param>
        /// <param name="userId">Id пользователя.</param>
        /// <param name="batchTypeId">Id типа пакета.</param>
        /// <returns>Стадии обработки.</returns>
        public async Task<ProcessingStage[]> GetProcessingStagesAsync(int projectId, int userId, int batchTypeId = -1)
        {
            return await _projectCacheService.GetStagesAsync(_appServerProxy, projectId, userId, batchTypeId).ConfigureAwait(false);
        }

        /// <summary>
        /// Получить версию сервера.
        /// </summary>
        /// <returns>Версия сервера.</returns>
        public async Task<string> GetServerVersionAsync()
        {
            // The delegate's task is awaited outside the wrapper, so errors raised after the first
            // await are not logged by the wrapper.
            return await _appServerProxy.RunServiceMethod(async service => await service.GetServerVersionAsync().ConfigureAwait(false)).ConfigureAwait(false);
        }
    }
}
