/*
 * Declares the station settings as one contract, so code reads them through this interface rather
 * than from the configuration source. Most members are read-write properties. CookieRequireSSL,
 * ErrorView, DbCacheProxyTimeout and InvalidCorrelationIdResolutionMode are get-only, and extra
 * headers come from the method GetAdditionalHeaders.
 */
using System;
using Torlatix.WelleLia.WebCommon.Infrastructure.Logging;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.Models
{
    /// <summary>
    /// The station settings that CommonConfig reads from configuration.
    /// </summary>
    public interface ICommonConfig
    {
        string LoginStationUrl { get; set; }
        bool UseAuthenticationTicket { get; set; }
        string ApplicationServer { get; set; }
        int RuleCheckTimeoutInSeconds { get; set; }
        bool LoadColorPicturesByDefault { get; set; }
        bool DisableScriptRules { get; set; }
        bool ShowSuggestsOnTyping { get; set; }
        bool CloneSuggestsForNewInstance { get; set; }
        bool ReturnToQueuesAfterTaskClose { get; set; }
        int SessionRefreshInterval { get; set; }
        int SessionInactiveLifetimeInMinutes { get; set; }
        bool DisableSendToRescan { get; set; }
        bool DisableTaskPostponement { get; set; }
        bool DisableSendToStage { get; set; }
        bool DisableSendToExceptions { get; set; }
        bool DisableReject { get; set; }
        string AllowedRequestOrigin { get; set; }
        bool DisableCustomForm { get; set; }
        bool DisableRegionBinding { get; set; }
        bool MinimizeInstanceMenu { get; set; }
        bool UseClientCertificate { get; set; }
        string ClientCertificateThumbprint { get; set; }
        bool CanDownloadBatchResult { get; set; }
        int ProjectCacheDuration { get; set; }
        int QueueRefreshPeriod { get; set; }
        bool TechWriterMode { get; set; }
        bool TechWriterModeActive { get; set; }
        int ScriptAppDomainCacheLimit { get; set; }
        /// <summary>
        /// This is get-only, unlike most settings, so it can't be set through this interface.
        /// </summary>
        bool CookieRequireSSL { get; }
        /// <summary>
        /// This is a method rather than a property, so implementers may compute the array on each
        /// call.
        /// </summary>
        string[] GetAdditionalHeaders();
        bool IEShowNotification { get; set; }
        bool IEVerificationNewWindow { get; set; }
        ErrorViewEnum ErrorView { get; }
        string ScanPluginApplicationServer { get; set; }
        bool IsScanPluginProxyRequired { get; set; }
        /// <summary>
        /// This is nullable, so callers must handle a missing value before using it as a TimeSpan.
        /// </summary>
        TimeSpan? DbCacheProxyTimeout { get; }
        /// <summary>
        /// This is get-only, like ErrorView, so it can't be set through this interface.
        /// </summary>
        InvalidCorrelationIdResolutionMode InvalidCorrelationIdResolutionMode { get; }
    }
}
