/*
 * Declares asynchronous reads of batch types, the batch types a user may use in a project, their
 * properties, and their document templates.
 */
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using BatchType = Torlatix.WelleLia.Verification.BusinessModels.ServiceModels.BatchType;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	public interface IBatchTypeRepository
	{
		Task<BatchType> GetBatchTypeAsync(int batchTypeId);

		Task<BatchType[]> GetBatchTypesAsync(int projectId, int userId);

		Task<BatchTypeIdentity[]> GetAllowedBatchTypesAsync(int currentUserId, int currentProjectId, Role currentRole);

		/// <summary>
		/// Returns the fully qualified BatchTypeScheme BatchType, while the bare BatchType above
		/// resolves through the alias to the ServiceModels type.
		/// </summary>
		Task<BusinessModels.BatchTypeScheme.BatchType[]> GetBatchTypesPropertiesAsync(int currentUserId, int currentSessionId, int currentProjectId, Role role);
		
		Task<DocumentTemplate[]> GetBatchTypeTemplatesAsync(int sessionId, int projectId, int? batchTypeId);
	}
}
