namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    /// <summary>
    /// Registration property of a batch or document
    /// </summary>
    public class RegistrationProperty
    {
        /// <summary>
        /// Property name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Property value
        /// </summary>
        public string Value { get; set; }
    }
}
