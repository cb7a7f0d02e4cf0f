/*
 * Resolves the signed-in user. It reasserts the stored auth ticket, asks the application server
 * for the current identity, and either returns a cached user or looks the account up by name to
 * build a WelleliaUser with a display name. Users built this way are written to the users cache.
 * Async and blocking variants follow the same steps. Any exception is logged, user-data cleanup is
 * attempted, and null is returned, so callers see a failure and a missing identity the same way.
 */
using System;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessLogic.UserSettings;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    /// <summary>
    /// Wrapper for security 
    /// </summary>
    public class SecurityWrapper : ISecurityWrapper
    {
        /// <summary>
        /// Name of the cache storage area that holds user entries.
        /// </summary>
        private const string StorageName = "UsersCache";

        private readonly IApplicationServer _appServerProxy;
        private readonly ISettingsCleanup _cleanupService;
        private readonly IVerificationAuthInfoStorage _authInfoStorage;
        private readonly ICommonConfig _commonConfig;
        private readonly ICacheStorage _cacheStorage;
        private readonly ICacheKeyService _cacheKeyService;


        public SecurityWrapper(IApplicationServer appServerProxy, ISettingsCleanup cleanupService, IVerificationAuthInfoStorage authInfoStorage, ICommonConfig commonConfig, ICacheStorage cacheStorage, ICacheKeyService cacheKeyService)
        {
            _appServerProxy = appServerProxy;
            _cleanupService = cleanupService;
            _authInfoStorage = authInfoStorage;
            _commonConfig = commonConfig;
            _cacheStorage = cacheStorage;
            _cacheKeyService = cacheKeyService;
        }


        /// <summary>
        /// A null identity returns null before any cache or lookup work. With useCache, a hit under
        /// the key built from the identity skips the server lookup entirely.
        /// </summary>
        public async Task<IWelleLiaUser> GetCurrentUserAsync(bool useCache)
        {
            try
            {
                setUserAuth(_authInfoStorage.AuthTicket);
                var userIdentity = await _appServerProxy.RunServiceMethod(async service =>
                {
                    return await service.GetCurrentUserIdentityAsync().ConfigureAwait(false);
                }).ConfigureAwait(false);
                if (userIdentity == null)
                    return null;
                if (useCache)
                {
                    var cacheUser = _cacheStorage.GetStorageEntity<WelleliaUser>(StorageName, _cacheKeyService.GetKey(userIdentity));
                    if (cacheUser != null)
                        return cacheUser;
                }
                var userId = await _appServerProxy.RunServiceMethod(async service =>
                {
                    return await service.FindUserAsync(userIdentity.UserName).ConfigureAwait(false);
                }).ConfigureAwait(false);
                // A non-positive id counts as not found; throwing routes into the catch, so the
                // caller gets null after cleanup.
                if (userId <= 0)
                    throw new Exception("user not found");
                var user = new WelleliaUser(userId, userIdentity.UserName, await this.getUserFullNameAsync(userId, userIdentity.UserName).ConfigureAwait(false));
                // Stored under the user's Name, replacing any earlier entry, even when useCache
                // was false.
                _cacheStorage.AddOrUpdateStorageEntity(StorageName, user.Name, user);
                return user;
            }
            catch (Exception ex)
            {
                // The exception is logged, then cleanup runs in its own try so that a cleanup
                // failure is also only logged and null is still returned.
                ApplicationLogger.WriteExceptionToLog(ex);
                try
                {
                    await _cleanupService.CleanUserData().ConfigureAwait(false);
                }
                catch (Exception ex2)
                {
                    ApplicationLogger.WriteExceptionToLog(ex2);
                }
                return null;
            }
        }


        /// <summary>
        /// Blocking form of GetCurrentUserAsync with the same steps and failure handling.
        /// </summary>
        public IWelleLiaUser GetCurrentUser(bool useCache)
        {
            try
            {
                setUserAuth(_authInfoStorage.AuthTicket);
                var userIdentity = _appServerProxy.RunServiceMethod(service =>
                {
                    return service.GetCurrentUserIdentity();
                });
                if (userIdentity == null)
                    return null;
                if (useCache)
                {
                    var cacheUser = _cacheStorage.GetStorageEntity<WelleliaUser>(StorageName, _cacheKeyService.GetKey(userIdentity));
                    if (cacheUser != null)
                        return cacheUser;
                }
                var userId = _appServerProxy.RunServiceMethod(service =>
                {
                    return service.FindUser(userIdentity.UserName);
                });
                if (userId <= 0)
                    throw new Exception("user not found");
                var userModel = new WelleliaUser(userId, userIdentity.UserName, this.getUserFullName(userId, userIdentity.UserName));
                _cacheStorage.AddOrUpdateStorageEntity(StorageName, userModel.Name, userModel);
                return userModel;
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteExceptionToLog(ex);
                try
                {
                    _cleanupService.CleanUserData();
                }
                catch (Exception ex2)
                {
                    ApplicationLogger.WriteExceptionToLog(ex2);
                }
                return null;
            }
        }


        /// <summary>
        /// Fetches the user record by id, then applies the shared display-name rule.
        /// </summary>
        private async Task<string> getUserFullNameAsync(int userId, string accountName)
        {
            var user = await _appServerProxy.RunServiceMethod(async service =>
            {
                return await service.GetUserAsync(userId).ConfigureAwait(false);
            }).ConfigureAwait(false);
            return this.getUserFullName(user, accountName);
        }


        private string getUserFullName(int userId, string accountName)
        {
            var user = _appServerProxy.RunServiceMethod(service => service.GetUser(userId));
            return this.getUserFullName(user, accountName);
        }


        /// <summary>
        /// Returns null for a null record. If FullName differs from Name, FullName is used;
        /// otherwise Name if non-empty; otherwise the account name. For example, FullName "Team
        /// Lead" with Name "lead1" gives "Team Lead", both "lead1" gives "lead1", and both empty
        /// gives accountName.
        /// </summary>
        private string getUserFullName(BusinessModels.ServiceModels.User user, string accountName)
        {
            if (user == null) 
                return null;
            if (user.FullName != user.Name)
                return user.FullName;
            if (!string.IsNullOrEmpty(user.Name))
                return user.Name;
            return accountName;
        }


        private void setUserAuth(string ticket)
        {
            // Only acts when ticket use is enabled in config and the ticket is non-empty.
            if (_commonConfig.UseAuthenticationTicket && !string.IsNullOrEmpty(ticket))
                _authInfoStorage.AuthTicket = ticket;
        }
    }
}
