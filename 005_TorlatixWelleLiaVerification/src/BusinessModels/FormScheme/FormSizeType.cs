/*
 * Pixel width and height produced by FormElement, which uses -1 for a missing or unparseable
 * dimension.
 */
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    public class FormSizeType
    {
        public int Height { get; set; }

        public int Width { get; set; }
    }
}
