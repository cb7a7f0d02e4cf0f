using System;
using System.Web.Mvc;
using System.Web.Mvc.Async;
using System.Globalization;
using System.Configuration;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    /// <summary>
    /// Applying to a controller or action overrides the deafult timeout for the whole AsyncManager object with
    /// the application settings indicated by the given key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class AsyncConfigurableTimeoutAttribute : ActionFilterAttribute
    {
        private readonly int? _timeoutInMilliseconds;

        /// <param name="configurationKey">The key of an application
        /// settings entry with a value in the format recognized by TimeSpan.Parse(String, IFormatProvider).
        /// </param>
        public AsyncConfigurableTimeoutAttribute(string configurationKey)
        {
            TimeSpan? timeout = TryGetTimeout(configurationKey);
            if (timeout.HasValue)
            {
                // A timeout longer than int.MaxValue milliseconds (about 24.8 days) overflows this
                // cast, so keep configured values well below that.
                _timeoutInMilliseconds = (int) timeout.Value.TotalMilliseconds;
            }
        }

        private static TimeSpan? TryGetTimeout(string configurationKey)
        {
            string timeoutString = ConfigurationManager.AppSettings[configurationKey];
            // A missing key leaves the field null, and the AsyncManager keeps its default timeout.
            if (timeoutString == null)
            {
                return null;
            }

            // A value that is present but badly formed throws FormatException here, so the
            // attribute fails when it is built rather than per request. For example, "00:05:00"
            // gives 300000 ms.
            return TimeSpan.Parse(timeoutString, CultureInfo.InvariantCulture);
        }

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (_timeoutInMilliseconds.HasValue)
            {
                // Controllers without an AsyncManager are skipped without error.
                var asyncManager = TryGetAsyncManager(filterContext);
                if (asyncManager != null)
                {
                    asyncManager.Timeout = _timeoutInMilliseconds.Value;
                }
            }
            base.OnActionExecuting(filterContext);
        }

        private static AsyncManager TryGetAsyncManager(ActionExecutingContext filterContext)
        {
            var asyncManagerContainer = filterContext?.Controller as IAsyncManagerContainer;
            return asyncManagerContainer?.AsyncManager;
        }
    }
}
