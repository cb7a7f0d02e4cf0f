using System.Collections.Generic;

namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    /// <summary>
    /// A plain HTML element (div, table, tr, td...) that lays out the nodes inside it.
    /// </summary>
    public class HtmlNode : BaseNode
    {
        public int UniqueId { get; set; }

        public string HtmlTag { get; set; }

        public Dictionary<string, string> Attributes { get; set; }

        public BaseNode[] InnerNodes { get; set; }
    }
}
