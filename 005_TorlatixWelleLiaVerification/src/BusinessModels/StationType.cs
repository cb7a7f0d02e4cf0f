/*
 * Workstation type codes; only 3, 11, 12 and 14 are defined.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels
{
    public enum StationType
    {
        Verification = 3,

        WebCapture = 11,
        WebVerification = 12,
        WebScanning = 14
    }
}
