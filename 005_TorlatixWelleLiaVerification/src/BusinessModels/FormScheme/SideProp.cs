/*
 * Docking flag and pixel offset for one side of an element, built by FormElement.
 */
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    public class SideProp
    {
        public bool IsDocked { get; set; }

        public int Offset { get; set; }
    }
}
