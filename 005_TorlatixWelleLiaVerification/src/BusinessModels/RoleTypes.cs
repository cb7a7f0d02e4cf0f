/*
 * Role type codes are not contiguous (1, 2, 3, 6, 10, 1000), and AllRolesType is -1.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels
{
    public enum RoleTypes
    {
        AllRolesType = -1,
        ScanningOperatorRoleType = 1,
        DataVerificatorRoleType = 2,
        VerificatorRoleType = 3,
        SeniorVerificatorRoleType = 6,
        AdministratorRoleType = 10,
        UserRoleType = 1000
    }
}
