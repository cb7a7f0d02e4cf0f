namespace Torlatix.WelleLia.WebCommonNew.ServerTools {
    /// <summary>
    /// The encrypted message text sent in the IP white-list header.
    /// </summary>
    public class IpWhiteListMessage {
        public IpWhiteListMessage(string message) {
            Message = message;
        }

        public string Message { get; }
    }
}
