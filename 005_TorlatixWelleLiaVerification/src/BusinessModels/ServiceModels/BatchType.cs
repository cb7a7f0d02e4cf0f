namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    /// <summary>
    /// Batch type of a project
    /// </summary>
    public class BatchType
    {
        /// <summary>
        /// Batch type ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Batch type name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Registration properties defined for batches of this type
        /// </summary>
        public RegistrationPropertyDef[] PropertyDefs { get; set; }
    }
}
