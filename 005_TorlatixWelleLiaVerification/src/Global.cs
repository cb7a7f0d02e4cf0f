namespace Torlatix.WelleLia.Verification
{
	/// <summary>
	/// The site's application class (Global.asax).
	/// </summary>
	public class Global : VerificationApplication
	{
	}
}
