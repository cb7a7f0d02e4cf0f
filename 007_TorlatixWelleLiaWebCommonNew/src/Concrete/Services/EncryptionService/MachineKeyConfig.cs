/*
 * Exposes the machineKey algorithm name and hex keys from web.config, read afresh on every access.
 * Each is null when the section is absent, and FcEncryptionService builds its cipher from these.
 */
using System.Configuration;
using System.Web.Configuration;
using Torlatix.WelleLia.WebCommonNew.Infrastructure.Configuration;

namespace Torlatix.WelleLia.WebCommonNew.Concrete.Services.EncryptionService
{
    public class MachineKeyConfig : IApplicationConfiguration
    {
        public string Decryption => ((MachineKeySection)ConfigurationManager.GetSection("system.web/machineKey"))?.Decryption;
        public string DecryptionKey => ((MachineKeySection)ConfigurationManager.GetSection("system.web/machineKey"))?.DecryptionKey;
        public string ValidationKey => ((MachineKeySection)ConfigurationManager.GetSection("system.web/machineKey"))?.ValidationKey;
    }
}
