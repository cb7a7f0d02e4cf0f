/*
 * Declares the plain data classes that XmlSerializer maps to and from three XML vocabularies:
 * batch-type settings under urn:batchType, project properties under urn:projectProperties and
 * document-definition data under urn:docDefData. The classes hold no logic beyond constructor
 * defaults. When a document is read, XmlSerializer calls each parameterless constructor and then
 * overwrites only the members whose attributes or elements are present, so constructor values
 * stand for anything missing. Arrays marked XmlElement appear as repeated child elements with no
 * wrapper. ProjectProperties and CurrencySymbols are the two classes whose XmlRoot names them as
 * document roots.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme
{
    /// <summary>
    /// Both members are XML attributes; Destination is read as an int, so non-numeric text in the
    /// document makes deserialization throw.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:batchType")]
    public class RoutingEdge
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Destination { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:batchType")]
    public class ImageProcessingOptions
    {
        /// <summary>
        /// XmlSerializer runs this before applying attributes, so a document that omits them reads
        /// back with skew correction by separators and by text on and rotation set to NoRotation.
        /// None of these members carries DefaultValue, so every one is still written on save,
        /// defaults included.
        /// </summary>
        public ImageProcessingOptions()
        {
            // CorrectSkewByBlackSquares and Mirror are strings rather than bools, so the
            // serializer stores whatever text it finds; "true" and "false" are only the defaults,
            // and code that uses them has to parse the text itself.
            this.CorrectSkewByBlackSquares = "true";
            this.Mirror = "false";
            this.CorrectSkewByBlackSeparators = true;
            this.CorrectSkewByText = true;
            this.Rotate = RotationType.NoRotation;
        
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CorrectSkewByBlackSquares { get; set; }


        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Mirror { get; set; }

        /// <summary>
        /// The bool attributes set neither here nor in the constructor default to false and are
        /// written as "true" or "false".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool StoreOnlyBW { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Invert { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RemoveGarbage { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CorrectSkewByBlackSeparators { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CorrectSkewByText { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TreatImageAsPhoto { get; set; }

        /// <summary>
        /// Written as the RotationType member name; text that matches no member makes
        /// deserialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RotationType Rotate { get; set; }
    }

    /// <summary>
    /// Both values are attributes; a missing IsRequired reads as false because nothing else sets
    /// it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:batchType")]
    public class RegistrationProperty
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsRequired { get; set; }
    }
}
namespace Torlatix.WelleLia.Verification.BusinessModels.ProjectPropertiesScheme
{

	/// <summary>
	/// Value is free text next to an enum Type, so interpreting Value according to Type is up to
	/// the code that reads it; a null Name, Description or Value is simply left out on save.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:projectProperties")]
	[System.SerializableAttribute()]
	public class EnvironmentVariable
	{

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Name { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Description { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Value { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public EnvironmentVariableType Type { get; set; }
	}

	/// <summary>
	/// Serializes as a root &lt;ProjectProperties&gt; element in urn:projectProperties; with
	/// IsNullable false, a null root is not written with xsi:nil.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:projectProperties")]
	[System.Xml.Serialization.XmlRootAttribute("ProjectProperties", Namespace = "urn:projectProperties", IsNullable = false)]
	[System.SerializableAttribute()]
	public class ProjectProperties
	{

		/// <summary>
		/// Each variable is a direct &lt;EnvironmentVariable&gt; child repeated once per entry,
		/// with no enclosing list element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("EnvironmentVariable")]
		public EnvironmentVariable[] EnvironmentVariables { get; set; }
	}
}
namespace Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme
{

    /// <summary>
    /// Has no XML mapping attributes, so if serialized its two counts would become child elements,
    /// unlike the same-named counts on AnnexDef, which are attributes.
    /// </summary>
    public class AnnexInfo
    {
        public int MinOccurs { get; set; }

        public int MaxOccurs { get; set; }
    }

    /// <summary>
    /// The enum attribute picks the conversion mode; the two texts are plain strings that are
    /// omitted on save when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.SerializableAttribute()]
    public class BooleanFormat
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BooleanToStringConversion BooleanToStringConversion { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SelectedText { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NotSelectedText { get; set; }
    }

    /// <summary>
    /// Every flag is a bool attribute with no DefaultValue, so all of them are written on each save
    /// even when false, and any flag missing on load reads as false.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.SerializableAttribute()]
    public class DateTimeNormalizationFormat
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HasYear { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HasMonth { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HasDay { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HasDayOfWeek { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool FourDigitsYear { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MonthByName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TwoDigitsOrFullNameMonth { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TwoDigitsDay { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HasMonthPrefix { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HasYearPrefix { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HasDayPostfix { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HasHours { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HasMinutes { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HasSeconds { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HasAmPmSuffix { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TwentyFourHours { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TwoDigitsHours { get; set; }

        /// <summary>
        /// Written as the enum member name; unrecognised text makes deserialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DateComponentsOrder DateComponentsOrder { get; set; }

        /// <summary>
        /// Both delimiters are strings, so they may hold more than one character; null delimiters
        /// are left out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DateDelimiter { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TimeDelimiter { get; set; }
    }

    /// <summary>
    /// Fields become repeated &lt;Field&gt; children, each carrying only a Ref attribute.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.SerializableAttribute()]
    public class InvoiceFeature
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsEnabled { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Field")]
        public InvoiceFeatureField[] Fields { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.SerializableAttribute()]
    public class InvoiceFeatureField
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Ref { get; set; }
    }

    /// <summary>
    /// A container whose features appear as repeated &lt;Feature&gt; elements directly under it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.SerializableAttribute()]
    public class InvoiceFeatures
    {
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public InvoiceFeature[] Features { get; set; }
    }

    /// <summary>
    /// The digit limits are independent int attributes; nothing here keeps
    /// MinNumberOfDigitsAfterDecimal at or below MaxNumberOfDigitsAfterDecimal or rejects negative
    /// values.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.SerializableAttribute()]
    public class NumberNormalizationFormat
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MinNumberOfDigitsInIntegerPart { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MinNumberOfDigitsAfterDecimal { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxNumberOfDigitsAfterDecimal { get; set; }

        /// <summary>
        /// Symbols are strings and are omitted when null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DecimalSymbol { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DigitGroupingSymbol { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DigitsGroupingStyle GroupingStyle { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CurrencyComponentsOrder ComponentsOrder { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UseBracketsForNegativeValue { get; set; }
    }

    /// <summary>
    /// Adds IsReadOnly to the alias and node reference it inherits; the XmlInclude on
    /// CommonRuleField lets an instance sit in a CommonRuleField array, where it is tagged with
    /// xsi:type on save.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.SerializableAttribute()]
    public class ScriptRuleField : CommonRuleField
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsReadOnly { get; set; }
    }

    /// <summary>
    /// Carries no XmlType, unlike most classes in this namespace.
    /// </summary>
    public class RuleDefChain
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }

        /// <summary>
        /// An XmlElement without a name uses the property name, so each reference is a separate
        /// &lt;RuleDefRef&gt; element holding text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string[] RuleDefRef { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.SerializableAttribute()]
    public class AnnexDef
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MinOccurs { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxOccurs { get; set; }
    }

    
    /// <summary>
    /// The two single assemblies are optional child elements left out when null, while ScriptRule
    /// and Reference repeat once per array entry.
    /// </summary>
    public class Assemblies
    {

        [System.Xml.Serialization.XmlElementAttribute("CustomAssemblyScript")]
        public Assembly CustomAssemblyScript { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("GlobalRulesModule")]
        public Assembly GlobalRulesModule { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ScriptRule")]
        public ScriptRuleAssembly[] ScriptRule { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Reference")]
        public AssemblyReference[] Reference { get; set; }
    }

    /// <summary>
    /// Inside this namespace the name Assembly resolves to this class ahead of any imported type of
    /// the same name.
    /// </summary>
    public class Assembly
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FileName { get; set; }
    }

    /// <summary>
    /// Type is an enum attribute; the three name and path strings are omitted on save when null.
    /// </summary>
    public class AssemblyReference
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AssemblyReferenceType Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OriginalName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FullName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OriginalPath { get; set; }
    }
    
    /// <summary>
    /// The three members are always written; CanBeEmpty and TreatErrorsAsWarnings read as false
    /// when absent.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.SerializableAttribute()]
    public class BasicValueInfo
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FieldDataType Type { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CanBeEmpty { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TreatErrorsAsWarnings { get; set; }
    }

    public class CheckSumRule
    {

        /// <summary>
        /// Setting the flags to false matches their DefaultValue(false). XmlSerializer skips an
        /// attribute equal to its DefaultValue on save, and a missing attribute keeps the
        /// constructor value on load, so a flag left out of the XML round-trips as false.
        /// </summary>
        public CheckSumRule()
	    {
            this.CompareWithNumber = false;
            this.CanVerifyFields = false;
            this.NonzeroItems = false;
	    }

        [System.Xml.Serialization.XmlElementAttribute("Field")]
        public CommonRuleField[] Field { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CompareWithNumber { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CanVerifyFields { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool NonzeroItems { get; set; }

        /// <summary>
        /// Paired with ComparingValueSpecified by XmlSerializer's Specified convention: the
        /// attribute is written only when the flag is true, and loading sets the flag when the
        /// attribute is present. This tells an absent value apart from an explicit 0.0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double ComparingValue { get; set; }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; it only steers whether ComparingValue is
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComparingValueSpecified { get; set; }

        /// <summary>
        /// Same pairing as ComparingValue; code that assigns a Precision must also set
        /// PrecisionSpecified to true, or the value is dropped on save.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Precision { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrecisionSpecified { get; set; }
    }

    /// <summary>
    /// The two limits are separate ints; nothing here checks that MinSelected does not exceed
    /// MaxSelected.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.SerializableAttribute()]
    public class ChoiceFormat
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MinSelected { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxSelected { get; set; }
    }

    /// <summary>
    /// XmlInclude registers ScriptRuleField with the serializer, so a Field array typed as
    /// CommonRuleField can hold that subclass and read it back from its xsi:type.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScriptRuleField))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.SerializableAttribute()]
    public class CommonRuleField
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AliasName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TemplateNodeRef { get; set; }
    }

    /// <summary>
    /// Unlike the other rule classes, the Field array here is typed as ScriptRuleField, so the
    /// IsReadOnly attribute is available on every entry.
    /// </summary>
    public class ScriptRule
    {
        [System.Xml.Serialization.XmlElementAttribute("Field")]
        public ScriptRuleField[] Field { get; set; }
    }

    public class CompareFieldsRule
    {

        /// <summary>
        /// The values match the DefaultValue attributes below, so a zero direction or false
        /// ExactCompare is omitted on save and restored on load.
        /// </summary>
        public CompareFieldsRule()
	    {
            this.CompareSortDirection = 0;
            this.ExactCompare = false;
	    }

        [System.Xml.Serialization.XmlElementAttribute("Field")]
        public CommonRuleField[] Field { get; set; }

        /// <summary>
        /// A plain int with no range check; only 0 is treated specially, as the default that is not
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int CompareSortDirection { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ExactCompare { get; set; }
    }

    /// <summary>
    /// Serializes as a root &lt;CurrencySymbols&gt; element in urn:docDefData; a null root is not
    /// written with xsi:nil.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.Xml.Serialization.XmlRootAttribute("CurrencySymbols", Namespace = "urn:docDefData", IsNullable = false)]
    [System.SerializableAttribute()]
    public class CurrencySymbols
    {

        /// <summary>
        /// Each symbol is a &lt;Symbol&gt; element holding text, repeated directly under the root.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Symbol")]
        public string[] Symbol { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.SerializableAttribute()]
    public class DatabaseCheckRule
    {
        /// <summary>
        /// Carries no mapping attribute, so it is a single child element named RecordIdField with
        /// DatabaseCheckRuleField's attributes, distinct from the repeated &lt;Field&gt; entries.
        /// </summary>
        public DatabaseCheckRuleField RecordIdField { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Field")]
        public DatabaseCheckRuleField[] Field { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IgnoreEmptyFields { get; set; }
    }

    public class WelleLiaRulesCalcSumRule
    {

        /// <summary>
        /// Matches DefaultValue(false) on TwoNonZeroFields, so the attribute appears in the XML
        /// only when it is true.
        /// </summary>
        public WelleLiaRulesCalcSumRule()
	    {
            this.TwoNonZeroFields = false;
	    }

        [System.Xml.Serialization.XmlElementAttribute("Field")]
        public CommonRuleField[] Field { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool TwoNonZeroFields { get; set; }
    }

    public class MergeFieldsRule
    {

        /// <summary>
        /// IncludeSeparator defaults to false to match its DefaultValue; Separator has no default
        /// and stays null, and so is not written, unless it is set.
        /// </summary>
        public MergeFieldsRule()
	    {
            this.IncludeSeparator = false;
	    }

        [System.Xml.Serialization.XmlElementAttribute("Field")]
        public CommonRuleField[] Field { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Separator { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IncludeSeparator { get; set; }
    }

    public class NumberCompareRule
    {

        /// <summary>
        /// Matches DefaultValue(false), so RecognizeCopecks is written only when true.
        /// </summary>
        public NumberCompareRule()
	    {
            this.RecognizeCopecks = false;
	    }

        [System.Xml.Serialization.XmlElementAttribute("Field")]
        public CommonRuleField[] Field { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool RecognizeCopecks { get; set; }
    }

    /// <summary>
    /// Field here is a single string attribute, unlike the Field arrays of the rule classes; the
    /// comparison values come from repeated &lt;Value&gt; elements.
    /// </summary>
    public class RuleCondition
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Field { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RuleConditionType Type { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Value")]
        public string[] Values { get; set; }
    }

    /// <summary>
    /// All nine flags are bool attributes without DefaultValue, so each is written on every save
    /// and reads as false when absent.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.SerializableAttribute()]
    public class DatabaseCheckRuleField
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DatabaseAlias { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DocumentDefinitionField { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ShouldSearch { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsFuzzySearch { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DoNotSearchIfFieldIsEmpty { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EnterValueFromDB { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool OnlyIfFieldIsEmpty { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AllowEmptyValueInDB { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CheckAgainstDB { get; set; }
    }

    /// <summary>
    /// MaxVariantCount is an int attribute that is always written, including 0; FieldType is
    /// written as its enum member name.
    /// </summary>
    public class DataSetColumnDef
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaxVariantCount { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsPrimaryKey { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CanNotBeEmpty { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsFilteringKey { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsFilteringEnabled { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DataSetColumnType FieldType { get; set; }
    }

    /// <summary>
    /// Columns appear as repeated &lt;Column&gt; elements under the data-set element, alongside the
    /// name and two permission attributes.
    /// </summary>
    public class DataSetDef
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CanOperatorsEditRecords { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CanOperatorsAddRecords { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Column")]
        public DataSetColumnDef[] Columns { get; set; }
    }

    /// <summary>
    /// MinValue and MaxValue are DateTime attributes with no Specified flag, so both are always
    /// written, and an unset bound is written as DateTime's default value.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.SerializableAttribute()]
    public class DateTimeFormat
    {
        [System.Xml.Serialization.XmlElementAttribute("RecordFormat")]
        public DateTimeRecordFormat[] RecordFormat { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DateTime MinValue { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DateTime MaxValue { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:docDefData")]
    [System.SerializableAttribute()]
    public class DateTimeRecordFormat
    {

        /// <summary>
        /// Only the second and third orders are set to NotSpecified; the primary
        /// DateComponentsOrder is left at the enum's zero value, which is what a document without
        /// that attribute reads as.
        /// </summary>
        public DateTimeRecordFormat()
	    {
            // The qualified and short forms name the same enum; the short form below still
            // resolves to the type even though this class has a property with the same name.
            this.SecondDateComponentsOrder = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.DateComponentsOrder.NotSpecified;
            this.ThirdDateComponentsOrder = DateComponentsOrder.NotSpecified;
	    }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IncludeTime { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TimeDelimiter { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IncludeDate { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DateDelimiter { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DateComponentsOrder DateComponentsOrder { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DateComponentsOrder SecondDateComponentsOrder { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DateComponentsOrder ThirdDateComponentsOrder { get; set; }

        /// <summary>
        /// These flags have no constructor default or DefaultValue, so they read as false when
        /// absent and are always written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MayIncludeMonthInWords { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MayIncludeDayOfWeek { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UseFirstSuitableDateComponentsOrder { get; set; }

        /// <summary>
        /// Serialized as a single &lt;Languages&gt; child element and left out when null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Languages")]
        public Languages Languages { get; set; }
    }
}
