namespace Torlatix.WelleLia.Verification.Models
{
	/// <summary>
	/// Role types the scan station asks the server for: web scanning (1) and web launch, the
	/// capture station's role (13).
	/// </summary>
	public enum UserRoles
	{
		WebScanning = 1,
		WebLaunch = 13
	}
}
