/*
 * A picture form element with only the base layout attributes.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class Picture : FormElement
    {
    }
}
