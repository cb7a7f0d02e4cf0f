using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.InvoiceSettings
{
    /// <remarks/>
    [Serializable]
    [DesignerCategory( "code" )]
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1" )]
    public class InvoiceSettingsCountryAmount
    {
        /// <remarks/>
        public InvoiceSettingsCountryAmountCurrency Currency { get; set; }

        /// <remarks/>
        public InvoiceSettingsCountryAmountTotalLabel TotalLabel { get; set; }

        /// <remarks/>
        public InvoiceSettingsCountryAmountTotalNettoLabel TotalNettoLabel { get; set; }

        /// <remarks/>
        public InvoiceSettingsCountryAmountTotalTaxLabel TotalTaxLabel { get; set; }

        /// <remarks/>
        public InvoiceSettingsCountryAmountTaxRateLabel TaxRateLabel { get; set; }

        /// <remarks/>
        public InvoiceSettingsCountryAmountTaxes Taxes { get; set; }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory( "code" )]
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1" )]
    public class InvoiceSettingsCountryAmountTaxes
    {
        /// <remarks/>
        [XmlElement( "Tax" )]
        public InvoiceSettingsCountryAmountTaxesTax[] Tax { get; set; }

        /// <remarks/>
        [XmlArrayItem( "Tax", typeof( InvoiceSettingsCountryAmountTaxesTaxGroupTax ), IsNullable = false )]
        public InvoiceSettingsCountryAmountTaxesTaxGroupTax[][] TaxGroup { get; set; }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory( "code" )]
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1" )]
    public class InvoiceSettingsCountryAmountTaxesTax
    {
        /// <remarks/>
        public string Keywords { get; set; }

        /// <remarks/>
        [XmlElement( "Percentage" )]
        public decimal[] Percentage { get; set; }

        /// <remarks/>
        [XmlElement( DataType = "date" )]
        public DateTime StartDate { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public bool StartDateSpecified { get; set; }

        /// <remarks/>
        [XmlElement( DataType = "date" )]
        public DateTime EndDate { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public bool EndDateSpecified { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public string Name { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public bool IsStandalone { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public bool IsStandaloneSpecified { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public bool IsNegative { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public bool IsNegativeSpecified { get; set; }
    }
}
