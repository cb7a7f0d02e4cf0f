/*
 * A user's id, short and full names, email and tenant id.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels
{
	public class UserInfo
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string FullName { get; set; }
		public string Email { get; set; }
		public int TenantId { get; set; }
	}
}
