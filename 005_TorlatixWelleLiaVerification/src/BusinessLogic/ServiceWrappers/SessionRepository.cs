/*
 * Opens, checks and closes verification sessions on the application server, with a sync and an
 * async form of each operation following the same steps. Opening reuses the caller's session if
 * the server still knows it. Otherwise it opens a new session for the role and this station type,
 * then stores the new id as a user setting for the project. Closing and existence checks treat a
 * non-positive id as no session. Existence checks swallow server errors and answer false, so an
 * unreachable server makes close skip its server call and makes open start a new session.
 */
using System;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using NLog;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    /// <summary>
    /// Репозиторий для работы с сессиями ApplicationServer
    /// </summary>
    public class SessionRepository : ISessionRepository
    {       
        /// <summary>
        /// Значение таймаута в секундах по умолчанию для сессии
        /// </summary>
        public const int DefaultTimeoutInSeconds = 50;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Имя настройки для хранения id последней сессии верификации.
        /// </summary>
        private const string VerificationLastOpenedSessionIdStr = "VerificationLastOpenedSessionID";

        private readonly IApplicationServer _appServerProxy;
        /// <summary>
        /// Passed as an int with every open call, so all sessions opened by this instance share one
        /// station type.
        /// </summary>
        private readonly StationType _stationType;

        public SessionRepository(IApplicationServer appServerProxy, StationType stationType)
        {
            _appServerProxy = appServerProxy;
            _stationType = stationType;
        }

        /// <summary>
        /// Открыть сессию верификации.
        /// </summary>
        /// <param name="currentSessionId">Текущая сессия.</param>
        /// <param name="projectId">Id проекта.</param>
        /// <param name="roleType">Роль пользователя.</param>
        /// <param name="currentUserId">Id пользователя.</param>
        /// <returns>Id сессии.</returns>
        /// <exception cref="ArgumentException">Ошибка проверки аргумента.</exception>
        public async Task<int> OpenSessionAsync(int currentSessionId, int projectId, int roleType, int currentUserId)
        {
            // A roleType of zero or less throws before any server call is made.
            if (roleType <= 0)
            {
                throw new ArgumentException("roleType must be >=0");
            }

            // The && short-circuits, so an id of 0 or less goes straight to opening a new session
            // without an existence check.
            if (currentSessionId > 0 && await IsSessionExistAsync(currentSessionId).ConfigureAwait(false))
            {
                return currentSessionId;
            }
            // Like the synchronous overload, this path saves the new id in the
            // last-opened-session setting.
            int sessionId = await _appServerProxy.RunServiceMethod(async service => await service.OpenSessionAsync(roleType, (int)_stationType).ConfigureAwait(false)).ConfigureAwait(false);
            Logger.Debug("OpenSession sessionId={0}", sessionId);
            // If saving the setting throws, the new session stays open on the server and the
            // exception reaches the caller.
            await _appServerProxy.RunServiceMethod(async service =>
                await service.SetSettingValueAsync(currentUserId, projectId, 0, VerificationLastOpenedSessionIdStr,
                    sessionId.ToString()).ConfigureAwait(false)).ConfigureAwait(false);

            return sessionId;
        }

        /// <summary>
        /// Закрыть сессию верификации.
        /// </summary>
        /// <param name="sessionId">Id сессии</param>
        public async Task CloseSessionAsync(int sessionId)
        {
            try
            {
                // A failed existence check returns false, so no close is attempted when the server
                // cannot be queried.
                if (sessionId > 0 && await IsSessionExistAsync(sessionId).ConfigureAwait(false))
                {
                    Logger.Debug("CloseSessionAsync sessionId={0}", sessionId);
                    await _appServerProxy.RunServiceMethod(async service => await service.CloseSessionAsync(sessionId).ConfigureAwait(false)).ConfigureAwait(false);
                }
            }
            catch (Exception exc)
            {
                // Close errors are logged and swallowed; CloseSessionAsync never throws for
                // failures inside this try.
                ApplicationLogger.WriteExceptionToLog(exc);
            }
        }

        /// <summary>
        ///  Проверить, существует ли сессия.
        /// </summary>
        /// <param name="sessionId">Id сессии.</param>
        /// <returns>Возвращает результат, если сессия существует <c>true</c>, иначе <c>false</c>.</returns>
        public async Task<bool> IsSessionExistAsync(int sessionId)
        {
            // This braceless if governs the whole try/catch, so ids of 0 or less return false
            // without a server call.
            if (sessionId > 0)
                try
                {
                    return await _appServerProxy.RunServiceMethod(async service => await service.IsSessionExistsAsync(sessionId).ConfigureAwait(false)).ConfigureAwait(false);
                }
                catch (Exception exc)
                {
                    // A failed call is logged and falls through to false, making "gone" and "could
                    // not check" look the same.
                    ApplicationLogger.WriteExceptionToLog(exc);
                }
            return false;
        }

        /// <summary>
        /// Blocking counterpart of IsSessionExistAsync with the same id guard and error handling.
        /// </summary>
        public bool IsSessionExist(int sessionId)
        {
            if (sessionId > 0)
                try
                {
                    return _appServerProxy.RunServiceMethod(service => service.IsSessionExists(sessionId));
                }
                catch (Exception exc)
                {
                    ApplicationLogger.WriteExceptionToLog(exc);
                }

            return false;
        }

        /// <summary>
        /// Blocking counterpart of OpenSessionAsync; it also saves the new id in the
        /// last-opened-session setting.
        /// </summary>
        public int OpenSession(int currentSessionId, int projectId, int roleType, int currentUserId)
        {
            if (roleType <= 0)
            {
                throw new ArgumentException("roleType must be >=0");
            }

            if (currentSessionId > 0 && IsSessionExist(currentSessionId))
            {
                return currentSessionId;
            }
            int sessionId = _appServerProxy.RunServiceMethod(service => service.OpenSession(roleType, (int)_stationType));
            Logger.Debug("OpenSession sessionId={0}", sessionId);
            _appServerProxy.RunServiceMethod(service =>
                service.SetSettingValue(currentUserId, projectId, 0, VerificationLastOpenedSessionIdStr,
                    sessionId.ToString()));

            return sessionId;
        }

        /// <summary>
        /// Blocking counterpart of CloseSessionAsync; errors are logged, not rethrown.
        /// </summary>
        public void CloseSession(int sessionId)
        {
            try
            {
                if (sessionId > 0 && IsSessionExist(sessionId))
                {
                    Logger.Debug("CloseSession sessionId={0}", sessionId);
                    _appServerProxy.RunServiceMethod(service => service.CloseSession(sessionId));
                }
            }
            catch (Exception exc)
            {
                ApplicationLogger.WriteExceptionToLog(exc);
            }
        }
    }
}
