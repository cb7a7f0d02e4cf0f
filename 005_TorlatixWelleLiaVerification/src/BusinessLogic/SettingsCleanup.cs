/*
 * Clears user data by writing an empty string over the stored AuthTicket setting through the
 * injected settings service.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using Torlatix.WelleLia.Verification.BusinessLogic.UserSettings;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
    public class SettingsCleanup : ISettingsCleanup
    {
        private readonly IUserSettingsService _settingsService;

        public SettingsCleanup(IUserSettingsService settingsService)
        {
            _settingsService = settingsService;
        }


        public async Task CleanUserData()
        {
            // ConfigureAwait(false) lets the continuation run without the captured synchronization
            // context.
            await _settingsService.Set(UserSettingTypes.AuthTicket, string.Empty).ConfigureAwait(false);
        }
    }
}
