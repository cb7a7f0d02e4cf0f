using System;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools {
    /// <summary>
    /// Cached message text, together with the time it was stored.
    /// </summary>
    public class IpWhiteListMessage {
        public IpWhiteListMessage(string message) {
            StoreDate = DateTime.Now;
            Message = message;
        }

        public string Message { get; }

        public DateTime StoreDate { get; }

        /// <summary>
        /// Empty messages never count as valid. The age is measured with local time, so clock
        /// changes can shift the result.
        /// </summary>
        public bool IsValid(TimeSpan cacheDurationMin) {
            return !string.IsNullOrEmpty(Message) && DateTime.Now - StoreDate <= cacheDurationMin;
        }
    }
}
