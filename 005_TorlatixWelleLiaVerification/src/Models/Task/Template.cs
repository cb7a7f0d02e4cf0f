namespace Torlatix.WelleLia.Verification.Models.Task
{
    /// <summary>
    /// Identifies a template by id and version, with a name for display.
    /// </summary>
    public class Template
    {
        /// <summary>
        /// The id of template.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Version number of the template.
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// The name of the template.
        /// </summary>
        public string Name { get; set; }
    }
}
