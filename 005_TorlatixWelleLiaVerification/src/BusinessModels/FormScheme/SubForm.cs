/*
 * A subform element that lays out its content through one nested GridPanel and reads an integer
 * CollapseMode attribute.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class SubForm : FormElement
    {
        public GridPanel GridPanel { get; set; }

        [XmlAttribute("CollapseMode", DataType = "int")]
        public int CollapseMode { get; set; }
    }
}
