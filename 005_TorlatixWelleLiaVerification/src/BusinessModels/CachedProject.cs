/*
 * Bundles one project's information with its roles, batch types and processing stages, stamped
 * with the time it was stored and a tenant name.
 */
using System;

namespace Torlatix.WelleLia.Verification.BusinessModels
{
	public class CachedProject
	{
		public BusinessModels.ServiceModels.ProjectInformation Project { get; set; }

		public BusinessModels.ServiceModels.Role[] Roles { get; set; }

		public BusinessModels.ServiceModels.BatchType[] BatchTypes { get; set; }

		public BusinessModels.ServiceModels.ProcessingStage[] Stages { get; set; }

		public DateTime StoreDate { get; set; }
		public string TenantName { get; set; }
	}
}
