/*
 * A combo box form element; all its attributes come from FormTextElement and FormElement.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class Combobox : FormTextElement
    {
    }
}
