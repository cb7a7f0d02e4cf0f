using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    /// <summary>
    /// Репозиторий для работы с настройками пользователей
    /// </summary>
    public class UserSettingsRepository : IUserSettingsRepository
    {
        private readonly IApplicationServer _appServerProxy;
        private readonly IFileServiceWrapper _fileServiceWrapper;

        public UserSettingsRepository(IApplicationServer appServerProxy, IFileServiceWrapper fileServiceWrapper)
        {
            _appServerProxy = appServerProxy;
            _fileServiceWrapper = fileServiceWrapper;
        }

        /// <summary>
        /// Прочитать значение настройки пользователя как строку
        /// </summary>
        /// <param name="id">Id пользователя</param>
        /// <param name="key">Ключ настройки</param>
        /// <param name="projectId">Id проекта</param>
        /// <returns>Задача выполнения с результатом</returns>
        public async Task<string> GetUserStringAsync(int id, string key, int projectId = 0)
        {
            // Ids of zero or below yield an empty string without a server call, so the caller
            // cannot tell an absent user from an empty setting.
            if (id <= 0)
            {
                return string.Empty;
            }

            // The literal 0 is passed as the third setting argument in every read and write here,
            // so all settings share that scope.
            return await _appServerProxy.RunServiceMethod(async service => await service.GetSettingValueAsync(id, projectId, 0, key).ConfigureAwait(false)).ConfigureAwait(false);
        }

        /// <summary>
        /// Установить значение настройки пользователя как строку
        /// </summary>
        /// <param name="id">Id пользователя</param>
        /// <param name="key">Ключ настройки</param>
        /// <param name="value">Значение</param>
        /// <param name="projectId">Id проекта</param>
        /// <returns>Задача выполнения</returns>
        public async Task SetUserStringAsync(int id, string key, string value, int projectId = 0)
        {
            // Writes for ids of zero or below are dropped silently.
            if (id <= 0)
            {
                return;
            }

            await _appServerProxy.RunServiceMethod(async service => await service.SetSettingValueAsync(id, projectId, 0, key, value).ConfigureAwait(false)).ConfigureAwait(false);
        }

        /// <summary>
        /// Прочитать значение настройки пользователя как строку
        /// </summary>
        /// <param name="id">Id пользователя</param>
        /// <param name="key">Ключ настройки</param>
        /// <param name="projectId">Id проекта</param>
        /// <returns>Значение настройки</returns>
        public string GetUserString(int id, string key, int projectId = 0)
        {
            return id <= 0 ? string.Empty : _appServerProxy.RunServiceMethod(service => service.GetSettingValue(id, projectId, 0, key));
        }

        /// <summary>
        /// Установить значение настройки пользователя как строку
        /// </summary>
        /// <param name="id">Id пользователя</param>
        /// <param name="key">Ключ настройки</param>
        /// <param name="value">Значение</param>
        /// <param name="projectId">Id проекта</param>
        public void SetUserString(int id, string key, string value, int projectId = 0)
        {
            if (id > 0)
            {
                _appServerProxy.RunServiceMethod(service => service.SetSettingValue(id, projectId, 0, key, value));
            }
        }

        /// <summary>
        /// Получить текст EULA.
        /// </summary>
        /// <returns>Задача выполнения с результатом</returns>
        public async Task<string> GetEulaTextAsync(string langId)
        {
            // Acceptance is checked first so accepted users cause no file loads.
            var isEulaAccepted = await _appServerProxy.RunServiceMethod(async service => await service.IsEulaAcceptedAsync().ConfigureAwait(false)).ConfigureAwait(false);
            if (isEulaAccepted)
            {
                return string.Empty;
            }
            var eulaSettings = await _fileServiceWrapper.LoadEulaSettingsAsync().ConfigureAwait(false);
            if (eulaSettings == null || !eulaSettings.IsShown || eulaSettings.ExistingAgreements == null || eulaSettings.ExistingAgreements.Length == 0)
            {
                return string.Empty;
            }
            // The loader delegate lets the text lookup fetch each agreement file through the file
            // service.
            return await EulaTextReciever.GetCurrentEulaAsync(langId, 
                async eula => await _fileServiceWrapper.LoadEulaTextAsync(eula).ConfigureAwait(false)).ConfigureAwait(false);
        }

        /// <summary>
        /// Принять EULA (соглашение об обработке данных).
        /// </summary>
        public async Task AcceptEulaAsync()
        {
            await _appServerProxy.RunServiceMethod(async service => await service.AcceptEulaAsync().ConfigureAwait(false)).ConfigureAwait(false);
        }
    }
}
