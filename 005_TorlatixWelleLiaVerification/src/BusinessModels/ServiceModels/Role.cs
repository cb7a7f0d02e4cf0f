namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    /// <summary>
    /// Role of a user in a project
    /// </summary>
    public class Role
    {
        /// <summary>
        /// Role ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Role name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Role type; see RoleTypes
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Project ID
        /// </summary>
        public int ProjectId { get; set; }

        /// <summary>
        /// Permission flags of the role; see RolePermissions
        /// </summary>
        public int Attributes { get; set; }

        /// <summary>
        /// Attributes read as permission flags
        /// </summary>
        public RolePermissions Permissions => (RolePermissions)Attributes;
    }
}
