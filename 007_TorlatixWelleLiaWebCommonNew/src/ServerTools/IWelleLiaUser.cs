/*
 * Read-only view of a user: numeric id, name and full name.
 */
namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
	public interface IWelleLiaUser {
		int Id { get; }
		string FullName { get; }
		string Name { get; }
	}
}
