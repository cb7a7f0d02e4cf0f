/*
 * Describes a document template as an XML-serializable object tree in the urn:docDefData
 * namespace, read and written by XmlSerializer. DocumentDefinition is the root: it holds sections,
 * annexes, data sets, rule chains and styles. Sections contain nested FieldDef trees, whose fields
 * carry value formats and RuleDef entries. Constructors set defaults that stay in place for any
 * attribute the XML omits. Two members work over the loaded tree: GetAllCacheNames gathers rule
 * data source names from section fields, and AnnexInfo totals occurrence bounds across annexes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme
{
    /// <summary>
    /// Root element; array properties marked XmlElement appear as repeated sibling elements with no
    /// wrapper element around them.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="urn:docDefData")]
    [XmlRoot("DocumentDefinition", Namespace = "urn:docDefData", IsNullable = false)]
    public class DocumentDefinition
    {
        [XmlElement("Annex")]
        public AnnexDef[] Annex { get; set; }

        [XmlElement("Section")]
        public SectionDef[] Section { get; set; }

        [XmlElement("CurrencySymbols")]
        public CurrencySymbols CurrencySymbols { get; set; }

        /// <summary>
        /// With no XmlElement attribute, this serializes as an element named after the property,
        /// DefaultStyle.
        /// </summary>
        public FormControlStyle DefaultStyle { get; set; }

        [XmlElement("DataSet")]
        public DataSetDef[] DataSet { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public int TemplateIdForDBCaches { get; set; }

        [XmlAttribute]
        public int TemplateVersionForDBCaches { get; set; }

        [XmlElement("Assemblies")]
        public Assemblies Assemblies { get; set; }

        /// <summary>
        /// The property is named RuleChains, but it maps to repeated RuleDefChain elements.
        /// </summary>
        [XmlElement("RuleDefChain")]
        public RuleDefChain[] RuleChains { get; set; }

        [XmlElement("InvoiceFeatures")]
        public InvoiceFeatures InvoiceFeatures { get; set; }

        /// <summary>
        /// Visits only each section's direct Field entries, not the section's own RuleDef or any
        /// deeper nested fields. Every rule's DataSourceName goes into a set, so a repeated name
        /// appears once and a null name is kept as a single null entry. Section and each section's
        /// Field must be non-null here, since foreach over a null array throws
        /// NullReferenceException.
        /// </summary>
        public IEnumerable<string> GetAllCacheNames()
        {
            var all = new HashSet<string>();

            foreach (var s in Section)
            {
                foreach (var f in s.Field)
                {
                    if (f.RuleDef != null)
                    {
                        all.UnionWith(f.RuleDef.Select(x => x.DataSourceName));
                    }
                }
            }

            return all;
        }

        /// <summary>
        /// Computed on every read and, being get-only, never serialized. Returns null when Annex is
        /// null. Otherwise it adds the MinOccurs and MaxOccurs of every annex onto one new
        /// AnnexInfo, so annexes with bounds (1,2) and (0,3) add 1 to MinOccurs and 5 to MaxOccurs.
        /// An empty Annex array returns the new AnnexInfo untouched.
        /// </summary>
        public AnnexInfo AnnexInfo
        {
            get
            {
                return Annex?.Aggregate(new AnnexInfo(), (x, y) =>
                {
                    // The seed object is changed and returned at each step, so a single AnnexInfo
                    // accumulates all the totals.
                    x.MinOccurs += y.MinOccurs;
                    x.MaxOccurs += y.MaxOccurs;
                    return x;
                });
            }
        }
    }

    /// <summary>
    /// A field node that can hold further fields through Field; XmlInclude lets SectionDef
    /// instances be written and read where a FieldDef is expected.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="urn:docDefData")]
    [XmlInclude(typeof(SectionDef))]
    public class FieldDef
    {
        /// <summary>
        /// XmlSerializer runs this before reading attributes, so these values remain for any
        /// attribute the XML leaves out; a field without IsVisible therefore stays visible.
        /// </summary>
        public FieldDef()
        {
            IsSummary = false;
            MaxRegions = 0;
            LocalizationKey = "";
            IsVisible = true;
            IsSegment = false;
        }

        /// <summary>
        /// Child fields form a recursive tree; GetAllCacheNames does not descend into it.
        /// </summary>
        [XmlElement("Field")]
        public FieldDef[] Field { get; set; }

        public FieldValueDef ValueDef { get; set; }


        [XmlElement("RuleDef")]
        public RuleDef[] RuleDef { get; set; }

        [XmlElement("WebCustomActionDef")]
        public FieldWebCustomActionDef WebCustomActionDef { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Caption { get; set; }

        [XmlAttribute]
        public int Id { get; set; }

        [XmlAttribute]
        public FieldType Type { get; set; }

        [XmlAttribute]
        public bool ReadOnly { get; set; }

        [XmlAttribute]
        public bool IsRepeatable { get; set; }

        [XmlAttribute]
        public bool HasTableLayout { get; set; }

        [XmlAttribute]
        public bool IsVisible { get; set; }

        [XmlAttribute]
        public bool IsSegment { get; set; }

        [XmlAttribute]
        public bool HasServerRules { get; set; }

        [XmlAttribute]
        public bool HasServerFormatChecks { get; set; }

        [XmlAttribute]
        public bool IsSummary { get; set; }

        [XmlAttribute]
        public int MaxRegions { get; set; }

        [XmlAttribute]
        public string LocalizationKey { get; set; }

        [XmlAttribute]
        public bool IsExportable { get; set; }

        [XmlAttribute]
        public bool IsIndexed { get; set; }

        [XmlAttribute]
        public bool ShouldBeMatched { get; set; }

        [XmlAttribute]
        public NodeSourceType AutoFilledNodeSource { get; set; }

        [XmlAttribute]
        public string DataSource { get; set; }

        /// <summary>
        /// XmlSerializer skips this property, so its value does not round-trip through the template
        /// XML.
        /// </summary>
        [XmlIgnore]
        public string CustomScript { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:docDefData")]
    public class FieldValueDef
    {
        public BasicValueInfo BasicValueInfo { get; set; }

        public TextProcessingParams TextProcessingParams { get; set; }

        [XmlElement]
        public ChoiceFormat ChoiceFormat { get; set; }

        [XmlElement]
        public BooleanFormat BooleanFormat { get; set; }
        
        /// <summary>
        /// CurrencyFormat and NumberFormat share the NumberFormat type; in XML they are told apart
        /// by the element name, which is taken from the property name.
        /// </summary>
        [XmlElement]
        public NumberFormat CurrencyFormat { get; set; }
        
        [XmlElement]
        public DateTimeFormat DateTimeFormat { get; set; }
        
        [XmlElement]
        public NumberFormat NumberFormat { get; set; }
        
        [XmlElement]
        public TextFormat TextFormat { get; set; }
        
        [XmlElement]
        public DateTimeNormalizationFormat DateTimeNormalizationFormat { get; set; }
        
        [XmlElement]
        public NumberNormalizationFormat NumberNormalizationFormat { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docDefData")]
    public class Font
    {
        [XmlAttribute]
        public string FontName { get; set; }

        /// <summary>
        /// Holds the XML FontSize attribute, which is in points. FontSize below returns its PtToPx
        /// conversion and, being get-only, is not written back.
        /// </summary>
        [XmlAttribute("FontSize")]
        public int FontSizePt { get; set; }

        [XmlAttribute]
        public int FontFlags { get; set; }

        /// <summary>
        /// FontFlags is a bit mask with 1 for bold, 2 for italic and 4 for underline, so FontFlags
        /// 5 gives bold and underline but not italic. These get-only properties are not serialized.
        /// </summary>
        public bool IsBold => (FontFlags & 1) == 1;
        public bool IsItalic => (FontFlags & 2) == 2;
        public bool IsUnderline => (FontFlags & 4) == 4;

        public int FontSize => FormScheme.SerializeConverters.PtToPx(FontSizePt);
    }

    [Serializable]
    [XmlType(Namespace="urn:docDefData")]
    public class FormControlStyle
    {
        public Font Font { get; set; }
        public Font StaticFont { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docDefData")]
    public class Languages
    {
        [XmlElement]
        public int[] Language { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docDefData")]
    public class NumberFormat
    {
        [XmlElement("RecordFormat")]
        public NumberRecordFormat RecordFormat { get; set; }

        /// <summary>
        /// Read from and written to the ValueRestriction element.
        /// </summary>
        [XmlElement("ValueRestriction")]
        public NumberValueRestriction ValueResctriction { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docDefData")]
    public class NumberRecordFormat
    {
        [XmlAttribute]
        public bool IsInteger { get; set; }

        [XmlAttribute]
        public bool MustHaveFractionalPart { get; set; }

        [XmlAttribute]
        public bool AllowMoreThanTwoDigitsInFractionPart { get; set; }

        [XmlAttribute]
        public bool AllowSpaceAsDecimalMark { get; set; }

        [XmlAttribute]
        public bool AllowRightSideMinusSignForNegativeValues { get; set; }

        [XmlAttribute]
        public bool AllowBracketForNegativeValues { get; set; }

        [XmlAttribute]
        public bool ResolveSeparatorsAmbiguityByLanguage { get; set; }

        [XmlElement("Languages")]
        public Languages Languages { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docDefData")]
    public class NumberValueRestriction
    {
        [XmlAttribute]
        public double MinValue { get; set; }

        [XmlAttribute]
        public double MaxValue { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docDefData")]
    public class RuleDef
    {
        /// <summary>
        /// These values match the DefaultValue attributes below. On write, XmlSerializer omits an
        /// attribute equal to its DefaultValue, and on read this constructor restores that same
        /// value, so defaults round-trip.
        /// </summary>
        public RuleDef()
        {
            IsEnabled = true;
            IsSeverityError = false;
            ShowRuleNameInErrorMessage = false;
        }

        public RuleCondition ApplyCondition { get; set; }

        [XmlElement("CheckSumRule")]
        public CheckSumRule CheckSumRule { get; set; }

        [XmlElement("CompareFieldsRule")]
        public CompareFieldsRule CompareFieldsRule { get; set; }

        [XmlElement("DataBaseCheckRule")]
        public DatabaseCheckRule DataBaseCheckRule { get; set; }

        /// <summary>
        /// Element names here contain dots and must match the XML exactly; the property names are
        /// not used for them.
        /// </summary>
        [XmlElement("WelleLia.Rules.CalcSumRule")]
        public WelleLiaRulesCalcSumRule WelleLiaRulesCalcSumRule { get; set; }

        [XmlElement("MergeFieldsRule")]
        public MergeFieldsRule MergeFieldsRule { get; set; }

        [XmlElement("NumberCompareRule")]
        public NumberCompareRule NumberCompareRule { get; set; }

        [XmlElement("WelleLia11.Rules.InnCheckRule")]
        public Object InnCheckRule { get; set; }

        [XmlElement("ScriptRule")]
        public ScriptRule ScriptRule { get; set; }

        [XmlAttribute]
        public int Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string ClassName { get; set; }

        [XmlAttribute]
        [DefaultValue(true)]
        public bool IsEnabled { get; set; }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool IsSeverityError { get; set; }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool ShowRuleNameInErrorMessage { get; set; }

        /// <summary>
        /// Collected across section fields by DocumentDefinition.GetAllCacheNames.
        /// </summary>
        [XmlAttribute]
        public string DataSourceName { get; set; }

        [XmlAttribute]
        public string LocalizationKey { get; set; }
    }

    /// <summary>
    /// Adds a RuleDefRef attribute to the Assembly entry.
    /// </summary>
    public class ScriptRuleAssembly : Assembly
    {
        [XmlAttribute]
        public string RuleDefRef { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docDefData")]
    public class TextFormat
    {
        /// <summary>
        /// An element without a MaxLength attribute reads back as -1.
        /// </summary>
        public TextFormat()
        {
	        MaxLength = -1;
        }

	    [XmlAttribute]
	    public int MaxLength { get; set; }

        [XmlElement("AllowedValue")]
        public string[] AllowedValues { get; set; }

	    [XmlAttribute]
	    public string RegularExpression { get; set; }

	    [XmlAttribute]
	    public string RegularExpressionDescription { get; set; }

        /// <summary>
        /// The property names differ from the XML; these map to the AllowedValuesSourceTable and
        /// AllowedValuesSourceField attributes.
        /// </summary>
        [XmlAttribute("AllowedValuesSourceTable")]
        public string DatasetName { get; set; }

        [XmlAttribute("AllowedValuesSourceField")]
        public string DatasetField { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docDefData")]
    public class TextProcessingParams
    {
        [XmlAttribute]
        public bool AutoUpperCase { get; set; }

        [XmlAttribute]
        public bool AutoLowerCase { get; set; }

        [XmlAttribute]
        public bool RemoveExceedingSpaces { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docDefData")]
    public sealed class FieldWebCustomActionDef
    {
        [XmlElement("ScriptSourceCode")]
        public string ScriptSourceCode { get; set; }

        [XmlAttribute]
        public bool IsEnabled { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docDefData")]
    public class SectionDef : FieldDef
    {
        /// <summary>
        /// The FieldDef constructor runs first, so its field defaults also apply to sections;
        /// IsInvoice is then set to false.
        /// </summary>
        public SectionDef()
        {
            IsInvoice = false;
        }

        /// <summary>
        /// No default is set for the occurrence bounds, so a bound missing from the XML reads as 0.
        /// </summary>
        [XmlAttribute]
        public int MinOccurs { get; set; }

        [XmlAttribute]
        public int MaxOccurs { get; set; }

        [XmlAttribute]
        public bool IsInvoice { get; set; }

        [XmlAttribute]
        public bool IsFlexible { get; set; }

        [XmlAttribute]
        public string KeyField { get; set; }

        [XmlAttribute]
        public bool IsSummarySection { get; set; }
    }
}
