/*
 * Returns the invoice status values configured for one template version of a project, fetched
 * under the current request's session and sent back in an OK result.
 */
using System.Threading.Tasks;
using System.Web.Mvc;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;

namespace Torlatix.WelleLia.Verification.Controllers
{
	/// <summary />
	[WelleLiaAuthorize, AllowTestingAccess]
	public sealed class InvoiceController : WelleLiaController
	{
		private readonly IInvoiceSettingsRepository _invoiceSettingsRepository;
		private readonly IVerificationAuthInfoStorage _authInfoStorage;


		/// <summary />
		public InvoiceController(IInvoiceSettingsRepository invoiceSettingsRepository, IVerificationAuthInfoStorage authInfoStorage)
		{
			_invoiceSettingsRepository = invoiceSettingsRepository;
			_authInfoStorage = authInfoStorage;
		}

		/// <summary />
		public async Task<ActionResult> GetInvoiceStatusSettings(int projectId, int templateId, int templateVersion)
		{
			// The template id and version together select which status list is read, and the list
			// is returned as the repository supplies it.
			var statusList = await _invoiceSettingsRepository.GetInvoiceStatusValuesAsync(_authInfoStorage.CurrentRequestSessionId, projectId, templateId, templateVersion) .ConfigureAwait(false);
			return Ok(statusList);
		}
	}
}
