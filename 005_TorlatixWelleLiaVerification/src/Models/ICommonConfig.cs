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
        string LoginStationUrl { get; }
        bool UseAuthenticationTicket { get; }
        string ApplicationServer { get; }
        int RuleCheckTimeoutInSeconds { get; }
        bool LoadColorPicturesByDefault { get; }
        bool DisableScriptRules { get; }
        bool ShowSuggestsOnTyping { get; }
        bool CloneSuggestsForNewInstance { get; }
        bool ReturnToQueuesAfterTaskClose { get; }
        int SessionRefreshInterval { get; }
        int SessionInactiveLifetimeInMinutes { get; }
        bool DisableSendToRescan { get; }
        bool DisableTaskPostponement { get; }
        bool DisableSendToStage { get; }
        bool DisableSendToExceptions { get; }
        bool DisableReject { get; }
        string AllowedRequestOrigin { get; }
        bool DisableCustomForm { get; }
        bool DisableRegionBinding { get; }
        bool MinimizeInstanceMenu { get; }
        bool UseClientCertificate { get; }
        string ClientCertificateThumbprint { get; }
        bool CanDownloadBatchResult { get; }
        int ProjectCacheDuration { get; }
        int QueueRefreshPeriod { get; }
        bool TechWriterMode { get; }
        bool TechWriterModeActive { get; set; }
        int ScriptAppDomainCacheLimit { get; }
        bool CookieRequireSSL { get; }
        string[] GetAdditionalHeaders();
        bool IEShowNotification { get; }
        bool IEVerificationNewWindow { get; }
        ErrorViewEnum ErrorView { get; }
        string ScanPluginApplicationServer { get; }
        bool IsScanPluginProxyRequired { get; }
        TimeSpan? DbCacheProxyTimeout { get; }
        InvalidCorrelationIdResolutionMode InvalidCorrelationIdResolutionMode { get; }
    }
}
