namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    /// <summary>
    /// Document definition (template) of a project
    /// </summary>
    public class Template
    {
        /// <summary>
        /// Template ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Template name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Template version
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// True if the template is disabled
        /// </summary>
        public bool IsDisabled { get; set; }
    }
}
