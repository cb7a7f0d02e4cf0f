/*
 * Holds the document status part of the invoice settings XML. Status values and status reasons are
 * each read from a wrapper element whose items are named StatusValue and StatusReason.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.InvoiceSettings
{
    [XmlType(AnonymousType = true, Namespace = "http://www.torlatix.com/InvoiceSettings/v1")]
    [DesignerCategory("code")]
    [Serializable]
    public class InvoiceSettingsDocumentStatus
    {
        [XmlArrayItemAttribute("StatusValue", IsNullable = false)]
        public InvoiceSettingsDocumentStatusStatusValue[] StatusValues { get; set; }

        [XmlArrayItemAttribute("StatusReason", IsNullable = false)]
        public InvoiceSettingsDocumentStatusStatusReason[] StatusReasons { get; set; }
    }
}
