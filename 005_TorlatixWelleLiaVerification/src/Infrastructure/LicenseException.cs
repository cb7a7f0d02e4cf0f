using System;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    /// <summary>
    /// License failures carry flags telling the client why a ticket could not be got or updated.
    /// </summary>
    public class LicenseException : Exception
    {
        public LicenseException() : base()
        {
        }

        /// <summary>
        /// The message is empty; the details are in the inner exception.
        /// </summary>
        public LicenseException(Exception exp) : base(string.Empty, exp)
        {
        }

        // flag indicates that current client should show info from server. It is no error.
        public bool CannotGetTicket { get; set; }

        public bool CannotUpdateTicket { get; set; }
    }
}
