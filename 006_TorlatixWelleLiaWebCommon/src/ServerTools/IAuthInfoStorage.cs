namespace Torlatix.WelleLia.WebCommon.ServerTools
{
	/// <summary>
	/// Defines an interface for storing authentication record.
	/// </summary>
	public interface IAuthInfoStorage
	{
		/// <summary>
		/// The authentication record from the authentication identity.
		/// </summary>
		string AuthTicket { get; set; }
	}
}
