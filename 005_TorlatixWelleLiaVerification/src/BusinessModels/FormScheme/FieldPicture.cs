/*
 * A field picture form element, adding an integer ownerId attribute to the base element's layout
 * attributes.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class FieldPicture : FormElement
    {
        [XmlAttribute("ownerId")]
        public int OwnerId { get; set; }
    }
}
