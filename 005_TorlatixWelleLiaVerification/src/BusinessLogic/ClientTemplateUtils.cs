/*
 * Lists the client templates known to this station by mapping each entry of the fixed
 * InstalledTemplates array to a ClientTemplate with its name and default template text; with the
 * array empty, the result is an empty sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.Extensions;
using Torlatix.WelleLia.Verification.Infrastructure;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
    public static class ClientTemplateUtils
    {
        /// <summary>
        /// Select is deferred, so each GetDefaultTemplate callback runs every time the returned
        /// sequence is enumerated, not when this method is called.
        /// </summary>
        public static IEnumerable<ClientTemplate> GetClientTemplates()
        {
            return InstalledTemplates
                .Select(getTemplateFromDefinition);
        }
        private static ClientTemplate getTemplateFromDefinition(ClientTemplateDefinition def)
        {
            return new ClientTemplate(def.Name, def.GetDefaultTemplate());
        }
        // Predefined types; none is installed with this station.
        private static readonly ClientTemplateDefinition[] InstalledTemplates = new ClientTemplateDefinition[0];
        /// <summary>
        /// Immutable pairing of a template name with a callback that produces its default content,
        /// plus an optional file name.
        /// </summary>
        private class ClientTemplateDefinition
        {
            public ClientTemplateDefinition(string name, Func<string> getDefaultTemplate)
            {
                Name = name;
                GetDefaultTemplate = getDefaultTemplate;
            }

            public ClientTemplateDefinition(string name, Func<string> getDefaultTemplate, string customFileName)
                : this(name, getDefaultTemplate)
            {
                CustomTemplateFileName = customFileName;
            }

            public string Name { get; }
            public Func<string> GetDefaultTemplate { get; }
            public string CustomTemplateFileName { get; }
        }
    }
}
