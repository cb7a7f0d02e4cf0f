/*
 * Builds the invoice status choices for one template version from two sources, both fetched
 * through the injected file service: the status settings and the template's localization. Each
 * status value becomes one entry with a display name and its matching reason descriptions.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels.InvoiceSettings;
using Torlatix.WelleLia.Verification.Models.InvoiceStatusSettings;
using Torlatix.WelleLia.WebCommon.ServerTools;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    public class InvoiceSettingsRepository : IInvoiceSettingsRepository
    {
        private readonly IFileServiceWrapper _fileService;

        public InvoiceSettingsRepository(IFileServiceWrapper fileService)
        {
            _fileService = fileService;
        }

        /// <summary>
        /// Returns null, not an empty array, when the settings, their document status or its status
        /// values are missing.
        /// </summary>
        public async Task<InvoiceStatusSettings[]> GetInvoiceStatusValuesAsync(int sessionId, int projectId, int templateId, int templateVersion)
        {
            var settings = await _fileService.GetInvoiceSettingsAsync(sessionId, projectId, templateId, templateVersion).ConfigureAwait(false);
            // Localization is for the current culture's language; keys are looked up upper-cased,
            // so status "paid" is found under "PAID", else the raw name is shown.
            var localization = await _fileService.LoadTemplateLocalizationAsync(sessionId, projectId, templateId, templateVersion, LanguagesTools.GetCurrentCultureLanguageInfo().FineObjectsCode).ConfigureAwait(false);
            return settings?.DocumentStatus?.StatusValues?.Select(statusValue => new InvoiceStatusSettings
            {
                Key = statusValue.Name,
                Name = localization != null && localization.ContainsKey(statusValue.Name.ToUpperInvariant()) ? localization[statusValue.Name.ToUpperInvariant()] : statusValue.Name,
                IsCustomReasonAvailable = statusValue.IsCustomReasonAllowed,
                Descriptions = settings.DocumentStatus.StatusReasons.Where(reason => reason.StatusValue.Name == statusValue.Name).Select(reason => reason.Description).ToArray()
            }).ToArray();
        }
    }
}
