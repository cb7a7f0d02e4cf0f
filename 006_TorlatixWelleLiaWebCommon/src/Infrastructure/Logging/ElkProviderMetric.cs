using Newtonsoft.Json;

namespace Torlatix.WelleLia.WebCommon.Infrastructure.Logging
{
	public static class LogConstants
	{
		/// <summary>
		/// Unlike the other keys, this value is an HTTP header name, so it must match what clients
		/// send.
		/// </summary>
		public const string CorrelationId = "X-Request-ID";
		public const string SessionId = "SessionId";
		public const string ActionName = "ActionName";
		public const string Body = "Body";
		public const string StatusCode = "StatusCode";
		public const string Cookies = "Cookies";
		public const string Headers = "Headers";
	}

	public enum InvalidCorrelationIdResolutionMode
	{
		RefuseRequest,
		IgnoreAndGenerateNew,
		// Names the callers use: ThrowException refuses the request (HTTP 400), ReportErrorToUser keeps the value.
		ThrowException = RefuseRequest,
		ReportErrorToUser,
	}
}
