/*
 * Keeps a per-request correlation id and session id in HttpContext.Items. InitializeCorrelationId
 * takes the X-Request-ID header or a fresh GUID and stores it, and GetCorrelationId later reads it
 * back under the same key, so initialization has to run first.
 */
using System;
using System.Web;

namespace Torlatix.WelleLia.WebCommon.Infrastructure.Logging
{
    public static class HttpContextExtensions
    {
        // Logging correlation id stuff
        public static string GetCorrelationId(this HttpContext httpContext)
        {
            // Yields null when the context is null or no correlation id has been stored yet.
            return (string)httpContext?.Items["X-Request-ID"];
        }

        public static void InitializeCorrelationId(this HttpContext httpContext, InvalidCorrelationIdResolutionMode invalidCorrelationIdResolutionMode)
        {
            var correlationId = httpContext.Request.Headers["X-Request-ID"];
            // A missing header gets a new GUID string, such as one from Guid.NewGuid().
            if (correlationId == null)
            {
                correlationId = GenerateNewCorrelationId();
            }
            else if (!Guid.TryParse(correlationId, out _))
            {
                // A header that is present but not a GUID is handled by the mode. For any mode
                // other than the two tested here, the non-GUID value is stored unchanged.
                if (invalidCorrelationIdResolutionMode == InvalidCorrelationIdResolutionMode.ThrowException)
                    throw new HttpException(400, "X-Request-ID should be a GUID/UUID");
                if (invalidCorrelationIdResolutionMode == InvalidCorrelationIdResolutionMode.IgnoreAndGenerateNew)
                    correlationId = GenerateNewCorrelationId();
            }
            SetCorrelationId(httpContext, correlationId);
        }

        private static string GenerateNewCorrelationId()
        {
            return Guid.NewGuid().ToString();
        }

        public static void SetCorrelationId(this HttpContext httpContext, string correlationId)
        {
            httpContext.Items["X-Request-ID"] = correlationId;
        }

        public static void AddSessionId(this HttpContextBase httpContext, int sessionId)
        {
            httpContext.Items["SessionId"] = sessionId.ToString();
        }

        public static string GetSessionId(this HttpContext httpContext)
        {
            return (string)httpContext?.Items["SessionId"];
        }
    }
}
