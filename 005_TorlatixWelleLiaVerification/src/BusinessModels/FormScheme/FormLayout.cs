/*
 * Wraps the PagesAndCaptions element that sits directly under the FormLayouts root.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    [XmlType(AnonymousType = true)]
    [Serializable()]
    public class FormLayout
    {
        public PagesAndCaptions PagesAndCaptions { get; set; }
    }
}
