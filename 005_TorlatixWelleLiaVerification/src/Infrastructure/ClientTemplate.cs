/*
 * Immutable pair of a name and a template text. The constructor throws ArgumentNullException for a
 * null or empty name, and for a null template only, so an empty template string is accepted.
 */
using System;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    public sealed class ClientTemplate
    {
        public ClientTemplate(string name, string template)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            Name = name;
            Template = template;
        }

        public string Name { get; }
        public string Template { get; }
    }
}
