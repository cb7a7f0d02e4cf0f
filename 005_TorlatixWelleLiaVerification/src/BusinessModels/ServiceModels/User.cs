namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    /// <summary>
    /// User known to the processing service
    /// </summary>
    public class User
    {
        /// <summary>
        /// User ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Login name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Full name
        /// </summary>
        public string FullName { get; set; }
    }
}
