namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    /// <summary>
    /// Definition of a registration property of a batch type
    /// </summary>
    public class RegistrationPropertyDef
    {
        /// <summary>
        /// Property ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Property name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// True if the property must have a value
        /// </summary>
        public bool IsRequired { get; set; }
    }
}
