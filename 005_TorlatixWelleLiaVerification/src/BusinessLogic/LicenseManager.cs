/*
 * Keeps a session's license ticket alive. GetNewLicenseAsync acquires a ticket through the
 * licensing wrapper and stores it in the shared auth info storage. UpdateCurrentLicenseAsync
 * refreshes it at most every ten minutes, and a failed refresh starts an offline clock. After two
 * hours offline, the ticket is released, the session closed and an exception thrown. A null
 * LicenseInfo in storage means no license is held, and every method reads or resets that same
 * object.
 */
using System;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using JetBrains.Annotations;
using NLog;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
    public sealed class LicenseManager : ILicenseManager
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();


        /// <summary>
        /// Minutes that must pass since the last refresh attempt before the ticket is refreshed
        /// again.
        /// </summary>
        private const int LicenseUpdateInterval = 10;
        /// <summary>
        /// Minutes of continuous refresh failure tolerated before the license is given up.
        /// </summary>
        private const int LicenseOfflineInterval = 120;

        [NotNull] private readonly ILicensingWrapper _licensingWrapper;
        [NotNull] private readonly ISessionRepository _sessionRepository;
        [NotNull] private readonly IVerificationAuthInfoStorage _authInfoStorage;

        public LicenseManager([NotNull] ILicensingWrapper licensingWrapper, 
            [NotNull] ISessionRepository sessionRepository, 
            [NotNull] IVerificationAuthInfoStorage authInfoStorage)
        {
            _licensingWrapper = licensingWrapper;
            _sessionRepository = sessionRepository;
            _authInfoStorage = authInfoStorage;
        }

        public async Task GetNewLicenseAsync(int sessionId)
        {
            int ticketId = await _licensingWrapper.RequireLicenseAsync(sessionId).ConfigureAwait(false);
            // DateTime.MinValue as the offline date is the marker for "not offline".
            setLicensingParameters(DateTime.Now, DateTime.MinValue, ticketId);
        }

        public async Task ReleaseCurrentLicenseAsync(int sessionId)
        {
            try
            {
                if (_authInfoStorage.LicenseInfo != null)
                {
                    await _licensingWrapper.ReleaseLicenseAsync(
                        sessionId, _authInfoStorage.LicenseInfo.LicenceTicketId).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            // Cleared even when the release call failed, so a later update with licenseIsRequired
            // acquires a fresh ticket.
            _authInfoStorage.LicenseInfo = null;
        }

        public async Task UpdateCurrentLicenseAsync(int sessionId, bool licenseIsRequired)
        {
            // With no license held, nothing is refreshed, and a ticket is acquired only when the
            // caller requires one.
            if (_authInfoStorage.LicenseInfo == null)
            {
                if (licenseIsRequired)
                {
                    await GetNewLicenseAsync(sessionId).ConfigureAwait(false);
                }
                return;
            }

            var lastUpdate = _authInfoStorage.LicenseInfo.LastLicenseUpdate;
            var lastOffline = _authInfoStorage.LicenseInfo.LicenseOfflineDate;

            var minutesSinceLastUpdate = (DateTime.Now - lastUpdate).TotalMinutes;
            var minutesOffline = (DateTime.Now - lastOffline).TotalMinutes;

            // For example, a last update 4 minutes ago returns here without contacting the
            // licensing service.
            if (minutesSinceLastUpdate < LicenseUpdateInterval)
            {
                return;
            }

            // Offline since 130 minutes ago exceeds 120, so the license is abandoned. A MinValue
            // date means the last refresh succeeded and skips this branch.
            if (lastOffline != DateTime.MinValue && minutesOffline > LicenseOfflineInterval)
            {
                try
                {
                    await _licensingWrapper.ReleaseLicenseAsync(
                        sessionId, _authInfoStorage.LicenseInfo.LicenceTicketId).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                }

                // A session id of 0 is treated as having no session to close.
                if (sessionId != 0)
                {
                    await _sessionRepository.CloseSessionAsync(sessionId).ConfigureAwait(false);
                }
                _authInfoStorage.LicenseInfo = null;
                // State is cleared before throwing, so the caller sees the failure and the next
                // required update starts over with a new ticket.
                throw new InvalidOperationException(GlobalResources.CannotUpdateTicket);
            }

            try
            {
                var ticketId = await _licensingWrapper.UpdateLicenseAsync(sessionId,
                    _authInfoStorage.LicenseInfo.LicenceTicketId).ConfigureAwait(false);
                _authInfoStorage.LicenseInfo.LicenceTicketId = ticketId;
                _authInfoStorage.LicenseInfo.LicenseOfflineDate = DateTime.MinValue;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                // Only the first failure stamps the offline date, so the 120-minute window counts
                // from the first failed refresh, not the latest one.
                if (lastOffline == DateTime.MinValue)
                {
                    _authInfoStorage.LicenseInfo.LicenseOfflineDate = DateTime.Now;
                }
            }
            finally
            {
                // Runs on success and failure alike, so a failed refresh also waits the full
                // update interval before the next retry.
                _authInfoStorage.LicenseInfo.LastLicenseUpdate = DateTime.Now;
            }
        }

        /// <summary>
        /// Creates the LicenseInfo if absent, then overwrites all three fields together.
        /// </summary>
        private void setLicensingParameters(DateTime lastLicenseUpdate, DateTime licenseOfflineDate, int ticketId)
        {
            if (_authInfoStorage.LicenseInfo == null)
            {
                _authInfoStorage.LicenseInfo = new LicenseInfo();
            }
            _authInfoStorage.LicenseInfo.LastLicenseUpdate = lastLicenseUpdate;
            _authInfoStorage.LicenseInfo.LicenceTicketId = ticketId;
            _authInfoStorage.LicenseInfo.LicenseOfflineDate = licenseOfflineDate;
        }
    }
}
