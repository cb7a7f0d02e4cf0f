/*
 * Holds the application's settings as properties on one object. Properties tagged SettingValue are
 * plain auto-properties, and any attribute DefaultValue is written as text, such as "false" or
 * "10". The other properties are worked out again on every read. CookieRequireSSL comes from the
 * httpCookies section of the web configuration. ErrorView, DbCacheProxyTimeout and
 * InvalidCorrelationIdResolutionMode come from appSettings keys through TryParseValue, which falls
 * back to a given default. TechWriterModeActive lives in a static AsyncLocal rather than on the
 * instance.
 */
using System;
using System.Configuration;
using System.Globalization;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.WebCommon.Infrastructure.Logging;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.Models
{
    /// <summary>
    /// Only instance state takes part in serialization, so TechWriterModeActive, which is held in a
    /// static field, is not carried in a serialized copy.
    /// </summary>
    [Serializable]
    public sealed class CommonConfig : ICommonConfig
    {
        [SettingValue]
        public string LoginStationUrl { get; set; }

        [SettingValue]
        public bool UseAuthenticationTicket { get; set; }

        [SettingValue]
        public string ApplicationServer { get; set; }

        [SettingValue(DefaultValue = "3000")]
        public int RuleCheckTimeoutInSeconds { get; set; }

        [SettingValue]
        public bool LoadColorPicturesByDefault { get; set; }

        [SettingValue(DefaultValue = "true")]
        public bool DisableScriptRules { get; set; }

        [SettingValue(DefaultValue = "false")]
        public bool ShowSuggestsOnTyping { get; set; }

        [SettingValue(DefaultValue = "false")]
        public bool CloneSuggestsForNewInstance { get; set; }

        [SettingValue(DefaultValue = "false")]
        public bool ReturnToQueuesAfterTaskClose { get; set; }

        [SettingValue]
        public int SessionRefreshInterval { get; set; }

        [SettingValue]
        public int SessionInactiveLifetimeInMinutes { get; set; }

        [SettingValue]
        public bool DisableSendToRescan { get; set; }

        [SettingValue]
        public bool DisableTaskPostponement { get; set; }

        [SettingValue]
        public bool DisableSendToStage { get; set; }

        [SettingValue]
        public bool DisableSendToExceptions { get; set; }
        
        [SettingValue]
        public bool DisableReject { get; set; }

        [SettingValue]
        public string AllowedRequestOrigin { get; set; }

        [SettingValue]
        public bool DisableCustomForm { get; set; }

        [SettingValue]
        public bool DisableRegionBinding { get; set; }

        [SettingValue]
        public string AdditionalHeaders { get; set; }

        [SettingValue(DefaultValue = "false")]
        public bool MinimizeInstanceMenu { get; set; }

        [SettingValue(DefaultValue = "false")]
        public bool UseClientCertificate { get; set; }

        [SettingValue]
        public string ClientCertificateThumbprint { get; set; }

        [SettingValue(DefaultValue = "false")]
        public bool CanDownloadBatchResult { get; set; }

        [SettingValue(DefaultValue = "10")]
        public int ProjectCacheDuration { get; set; }

        [SettingValue(DefaultValue = "5000")]
        public int QueueRefreshPeriod { get; set; }
        
        [SettingValue(DefaultValue = "false")]
        public bool TechWriterMode { get; set; }

        /// <summary>
        /// There is one slot for all instances, but each async flow sees its own value. A new flow
        /// reads false. A value set inside an awaited callee does not flow back to its caller.
        /// </summary>
        private static readonly System.Threading.AsyncLocal<bool> _techWriterModeActive = new System.Threading.AsyncLocal<bool>();

        /// <summary>
        /// This has no SettingValue attribute, so it is set at run time rather than read from
        /// configuration. The config object is shared, so the value is kept for the request that
        /// set it and flows with it across awaits.
        /// </summary>
        public bool TechWriterModeActive
        {
            get { return _techWriterModeActive.Value; }
            set { _techWriterModeActive.Value = value; }
        }

        [SettingValue(DefaultValue = "100")]
        public int ScriptAppDomainCacheLimit { get; set; }

        /// <summary>
        /// The section is looked up on each read. If it is absent, the cast yields null and the
        /// result is false.
        /// </summary>
        public bool CookieRequireSSL =>
            ((System.Web.Configuration.HttpCookiesSection) ConfigurationManager.GetSection("system.web/httpCookies"))
                ?.RequireSSL ?? false;


        /// <summary>
        /// Returns null rather than an empty array when the setting is null or empty. Split keeps
        /// empty parts, so "A;B;" gives three entries and the last is "".
        /// </summary>
        public string[] GetAdditionalHeaders()
        {
            if (!string.IsNullOrEmpty(AdditionalHeaders))
                return AdditionalHeaders.Split(';');

            return null;
        }

        [SettingValue(DefaultValue = "false")]
        public bool IEShowNotification { get; set; }

        [SettingValue(DefaultValue = "true")]
        public bool IEVerificationNewWindow { get; set; }

        /// <summary>
        /// The key is parsed on each read, ignoring case. A missing or unparseable value gives
        /// Client. Enum.TryParse also accepts numeric text.
        /// </summary>
        public ErrorViewEnum ErrorView =>
            TryParseValue("ErrorView",
                (string t, out ErrorViewEnum v) => Enum.TryParse(t, true, out v),
                ErrorViewEnum.Client);

        [SettingValue]
        public string ScanPluginApplicationServer { get; set; }

        [SettingValue(DefaultValue = "false")]
        public bool IsScanPluginProxyRequired { get; set; }

        /// <summary>
        /// The text is parsed with the invariant culture, so "00:00:30" is thirty seconds. A
        /// missing or bad value gives null, because the nullable overload is chosen.
        /// </summary>
        public TimeSpan? DbCacheProxyTimeout => TryParseValue("SoapClientTimeout_DbCacheProxy",
           (string t, out TimeSpan v) => TimeSpan.TryParse(t, CultureInfo.InvariantCulture, out v),
           null as TimeSpan?);

        public InvalidCorrelationIdResolutionMode InvalidCorrelationIdResolutionMode =>
            TryParseValue("InvalidCorrelationIdResolutionMode",
                (string t, out InvalidCorrelationIdResolutionMode v) =>
                    Enum.TryParse(t, true, out v), InvalidCorrelationIdResolutionMode.ReportErrorToUser);

        #region helpers

        /// <summary>
        /// Matches the TryParse shape, so lambdas with an out parameter fit; Func cannot declare
        /// out.
        /// </summary>
        private delegate bool ValueParser<TValue>(string text, out TValue value);

        /// <summary>
        /// Only a missing key (null) skips the parser. An empty string still goes to the parser,
        /// and the default is returned only if parsing fails.
        /// </summary>
        private static TValue TryParseValue<TValue>(string key,
            ValueParser<TValue> valueParser, TValue defaultValue)
        {
            string text = ConfigurationManager.AppSettings[key];
            if (text != null && valueParser(text, out var value))
                return value;

            return defaultValue;
        }

        /// <summary>
        /// Lifts a parser for a value type into one for its nullable form, so that a null default
        /// is possible.
        /// </summary>
        private static TValue? TryParseValue<TValue>(string key,
            ValueParser<TValue> valueParser, TValue? defaultValue) where TValue : struct
        {
            bool NullableValueParser(string text, out TValue? nullableValue)
            {
                // On failure the out value is still copied, but the false result makes the caller
                // ignore it.
                bool isValueParsed = valueParser(text, out var value);
                nullableValue = value;
                return isValueParsed;
            }

            // The cast fixes the type argument as TValue?, so the call resolves to the first
            // overload and not back to this one.
            return TryParseValue(key, (ValueParser<TValue?>)NullableValueParser, defaultValue);
        }

        #endregion

    }
}
