using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.InvoiceSettings
{
    /// <summary>
    /// Root of a template's InvoiceSettings.xml; only the document statuses are read from it.
    /// </summary>
    [Serializable]
    [DesignerCategory( "code" )]
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1" )]
    [XmlRoot(Namespace = "http://www.torlatix.com/InvoiceSettings/v1", IsNullable = false )]
    public class InvoiceSettings
    {
        /// <remarks/>
        public InvoiceSettingsDocumentStatus DocumentStatus { get; set; }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory( "code" )]
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1" )]
    public class InvoiceSettingsDocumentStatusStatusValue
    {
        /// <remarks/>
        [XmlAttribute]
        public string Name { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public bool IsCustomReasonAllowed { get; set; }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory( "code" )]
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1" )]
    public class InvoiceSettingsDocumentStatusStatusReason
    {
        /// <remarks/>
        public InvoiceSettingsDocumentStatusStatusValue StatusValue { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public string Description { get; set; }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory( "code" )]
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1" )]
    public class InvoiceSettingsCountryAmountCurrency
    {
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory( "code" )]
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1" )]
    public class InvoiceSettingsCountryAmountTotalLabel
    {
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory( "code" )]
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1" )]
    public class InvoiceSettingsCountryAmountTotalNettoLabel
    {
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory( "code" )]
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1" )]
    public class InvoiceSettingsCountryAmountTotalTaxLabel
    {
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory( "code" )]
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1" )]
    public class InvoiceSettingsCountryAmountTaxRateLabel
    {
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory( "code" )]
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1" )]
    public class InvoiceSettingsCountryAmountTaxesTaxGroupTax
    {
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory( "code" )]
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1" )]
    public class InvoiceSettingsLanguageDate
    {
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory( "code" )]
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1" )]
    public class InvoiceSettingsLanguageKeywordList
    {
    }
}
