using System.Collections.Generic;

namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    /// <summary>
    /// A node of the custom form description sent to the client; Styles are CSS properties by
    /// their camelCase names.
    /// </summary>
    public abstract class BaseNode
    {
        public Dictionary<string, string> Styles { get; set; }
    }
}
