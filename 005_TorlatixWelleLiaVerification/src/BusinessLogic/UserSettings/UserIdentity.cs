/*
 * Plain holder pairing a user name with a tenant name.
 */
namespace Torlatix.WelleLia.Verification.BusinessLogic.UserSettings
{
  public sealed class UserIdentity
  {
    public string UserName { get; set; }
    public string TenantName { get; set; }
  }
}
