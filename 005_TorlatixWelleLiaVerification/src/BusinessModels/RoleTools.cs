using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;

namespace Torlatix.WelleLia.Verification.BusinessModels
{
    /// <summary>
    /// Reads the permission flags a role carries in its Attributes.
    /// </summary>
    public static class RoleTools
    {
        /// <summary>
        /// True if the role has at least one of the given permissions.
        /// </summary>
        public static bool HasAnyPermission(this Role role, RolePermissions permissions)
        {
            return (role.Permissions & permissions) != RolePermissions.None;
        }
    }
}
