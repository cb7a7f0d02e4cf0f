using System.Net;

namespace Torlatix.WelleLia.Verification.Infrastructure {
    /// <summary>
    /// Represents a way to response on <see cref="UnauthorizedResult"/>
    /// </summary>
    public enum UnauthorizedResponseType
    {
        /// <summary>
        /// Returns <see cref="HttpStatusCode.Unauthorized"/>.
        /// </summary>
        Unauthenticated = (int)HttpStatusCode.Unauthorized,

        /// <summary>
        /// Returns <see cref="HttpStatusCode.Forbidden"/>.
        /// </summary>
        Forbidden = (int)HttpStatusCode.Forbidden,

        /// <summary>
        /// Returns redirect to authentication endpoint.
        /// </summary>
        Redirect = 302
    }
}
