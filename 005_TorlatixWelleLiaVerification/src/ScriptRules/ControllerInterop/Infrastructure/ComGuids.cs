/*
 * String constants that pair COM class identifiers with ProgIDs for the script objects.
 * GlobalAttachment holds a dotted name rather than a GUID. Being const, each value is compiled
 * into every caller, so changing one needs those callers rebuilt.
 */
namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure
{
  /// <summary>
  /// COM identities of the script objects the station registers.
  /// </summary>
  public static class ComGuids
  {
    public const string DocumentImpl = "6F1C2A84-3B57-4E0D-9A61-2D8E5B7C4F10";
    public const string DocumentImplProgId = "WelleLia.Verification.DocumentImpl";
    public const string DocumentDefinitionInfoArray = "0B9E7D35-C4A2-4F68-8E13-7A5D2C91B6E4";
    public const string DocumentDefinitionInfoArrayProgId = "WelleLia.Verification.DocumentDefinitionInfoArray";
    public const string GlobalAttachment = "WelleLia.Verification.GlobalAttachment";
    public const string Principal = "A47D0E12-95BC-4C3F-B8D6-1E2F7A305C89";
    public const string PrincipalProgId = "WelleLia.Verification.Principal";
  }
}
