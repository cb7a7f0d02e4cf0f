/*
 * XML root of a form scheme, named FormLayouts by default, holding a single FormLayout.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    [XmlType]
    [XmlRoot]
    [Serializable]
    public class FormLayouts
    {
        public FormLayout FormLayout { get; set; }
    }
}
