/*
 * Holds the language part of the invoice settings XML: a Date element, keyword lists wrapped as
 * KeywordList items, and a RecognitionLanguage attribute.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.InvoiceSettings
{
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1")]
    [DesignerCategory("code")]
    [Serializable]
    public class InvoiceSettingsLanguage
    {
        public InvoiceSettingsLanguageDate Date { get; set; }
        [XmlArrayItemAttribute("KeywordList", IsNullable = false)]
        public InvoiceSettingsLanguageKeywordList[] KeywordLists { get; set; }
        [XmlAttribute]
        public string RecognitionLanguage { get; set; }
    }
}
