/*
 * Body of refusal replies: Result gives the kind of refusal, and Message holds optional text such
 * as a redirect URL.
 */
using Torlatix.WelleLia.Verification.Models;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    public sealed class UnauthorizedResponseBody
    {
        public UnauthorizedResponseType Result { get; set; }

        public string Message { get; set; }
    }
}
