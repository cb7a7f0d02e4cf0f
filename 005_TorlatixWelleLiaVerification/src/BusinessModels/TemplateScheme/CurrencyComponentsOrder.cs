/*
 * Names the order of sign, symbol and value in currency text, serialized under urn:docDefData.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme {
    [Serializable]
    [XmlType(Namespace = "urn:docDefData")]
    public enum CurrencyComponentsOrder {
        /// <summary>
        /// Explicit numbers fix each member's integer value regardless of declaration order.
        /// </summary>
        SignSymbolValue = 0,
        SymbolSignValue = 1,
        SignValueSymbol = 2,
        ValueSignSymbol = 3
    }
}
