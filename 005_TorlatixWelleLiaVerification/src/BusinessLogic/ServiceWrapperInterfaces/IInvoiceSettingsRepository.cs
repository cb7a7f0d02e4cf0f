/*
 * Declares one asynchronous read of InvoiceStatusSettings values, keyed by session, project,
 * template id and template version.
 */
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.Models.InvoiceStatusSettings;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	public interface IInvoiceSettingsRepository
	{
		Task<InvoiceStatusSettings[]> GetInvoiceStatusValuesAsync(int sessionId, int projectId, int templateId, int templateVersion);
	}
}
