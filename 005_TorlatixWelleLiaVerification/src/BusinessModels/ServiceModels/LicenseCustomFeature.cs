namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    /// <summary>
    /// Additional feature of a license
    /// </summary>
    public class LicenseCustomFeature
    {
        /// <summary>
        /// Feature name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Feature value
        /// </summary>
        public string Value { get; set; }
    }
}
