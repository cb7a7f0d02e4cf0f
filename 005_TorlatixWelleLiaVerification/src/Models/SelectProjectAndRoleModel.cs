/*
 * Holds projects and roles to pick from, the current project id and role type, and whether the
 * role can be picked.
 */
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;

namespace Torlatix.WelleLia.Verification.Models
{
	public class SelectProjectAndRoleModel
	{
		public ProjectInformation[] Projects { get; set; }
		public Role[] Roles { get; set; }
		public int CurrentRoleType { get; set; }
		public bool CanSelectRole { get; set; }
		public int CurrentProjectId { get; set; }
	}
}
