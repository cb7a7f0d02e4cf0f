/*
 * Defines XML-serializable pieces of a document's data: choice and boolean values, named
 * properties, assembling and rule errors, pages, tables and fields in the urn:docData namespace,
 * plus a standalone PageText root in urn:pageText. NamedProperty, AssemblingError, Error and Page
 * give value equality. In each, Equals(object) first demands the exact same runtime type and then
 * defers to the typed Equals. GetHashCode folds the same fields that Equals compares, multiplying
 * by 397 and XOR-ing in unchecked arithmetic, so equal objects hash alike. Page also has
 * ShouldSerialize methods that leave negative template numbers out of the written XML.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme
{
	/// <summary>
	/// Text and Type are written as XML attributes; unlike its neighbours, this class sets no
	/// XmlType namespace of its own.
	/// </summary>
	public class Suggest
	{
		[XmlAttribute]
		public string Text { get; set; }

		[XmlAttribute]
		public SuggestType Type { get; set; }
	}

	/// <summary>
	/// Keeps the chosen value as one string with lower and upper bounds on how many options may be
	/// selected; nothing in this class checks the bounds against each other or against Value.
	/// </summary>
	[Serializable]
	[XmlType(Namespace="urn:docData")]
	public class ChoiceValue : Value
	{
		[XmlAttribute]
		public string Value { get; set; }

		[XmlAttribute]
		public int MinSelectedCount { get; set; }

		[XmlAttribute]
		public int MaxSelectedCount { get; set; }
	}

	[Serializable]
	[XmlType(Namespace="urn:docData")]
	public class BooleanValue : Value
	{
		[XmlAttribute]
		public bool Value { get; set; }
	}


    [Serializable]
    [XmlType(Namespace = "urn:docData")]
    public class NamedProperty : IEquatable<NamedProperty>
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Value { get; set; }

        /// <summary>
        /// Name and Value are compared with string.Equals, which is ordinal and treats two nulls as
        /// equal.
        /// </summary>
        public bool Equals(NamedProperty other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return string.Equals(Name, other.Name) && string.Equals(Value, other.Value);
        }

        /// <summary>
        /// Requiring GetType() to match means an instance of a derived class never equals a plain
        /// NamedProperty, which keeps equality symmetric.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return obj.GetType() == GetType() && Equals((NamedProperty) obj);
        }

        /// <summary>
        /// Null fields count as 0; for example, Name and Value both null hash to (0 * 397) ^ 0 = 0.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return ((Name?.GetHashCode() ?? 0) * 397) ^ (Value?.GetHashCode() ?? 0);
            }
        }
    }

    [Serializable]
    [XmlType(Namespace = "urn:docData")]
    public class AssemblingError : IEquatable<AssemblingError>
    {
        /// <summary>
        /// XmlSerializer builds objects through this constructor, so an element without Weight or
        /// Position attributes reads back with -1 rather than 0.
        /// </summary>
        public AssemblingError()
        {
            Weight = -1;
            Position = -1;
        }

        [XmlElement("DocumentNodeRef")]
        public string[] DocumentNodeRef { get; set; }

        [XmlAttribute]
        public AssemblingErrorType Type { get; set; }

        [XmlAttribute]
        public string Description
        {
            get;
            set;
        }

        [XmlAttribute]
        public int Weight { get; set; }

        [XmlAttribute]
        public int Position { get; set; }

        [XmlAttribute]
        public string SectionName { get; set; }

        /// <summary>
        /// DocumentNodeRef matches when both arrays are the same reference, including both null, or
        /// when both are non-null with equal elements in the same order; null against an empty
        /// array is unequal.
        /// </summary>
        public bool Equals(AssemblingError other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return (DocumentNodeRef == other.DocumentNodeRef ||
                    DocumentNodeRef != null && other.DocumentNodeRef != null &&
                    DocumentNodeRef.SequenceEqual(other.DocumentNodeRef)) && Type == other.Type &&
                   string.Equals(Description, other.Description) && Weight == other.Weight &&
                   Position == other.Position && string.Equals(SectionName, other.SectionName);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return obj.GetType() == GetType() && Equals((AssemblingError) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes the array by content, matching how Equals compares it.
                var hashCode = Document.ArrayHash(DocumentNodeRef);
                // Each step multiplies the running hash by 397 and XORs in the next field;
                // overflow wraps silently because of unchecked, and the field set must stay the
                // same as in Equals.
                hashCode = (hashCode * 397) ^ (int) Type;
                hashCode = (hashCode * 397) ^ (Description?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ Weight;
                hashCode = (hashCode * 397) ^ Position;
                hashCode = (hashCode * 397) ^ (SectionName?.GetHashCode() ?? 0);
                return hashCode;
            }
        }
    }

    /// <summary>
    /// Has its own XmlRoot, so a PageText can be read or written as a whole document; each Text
    /// entry is a repeated Text child element with no wrapper.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="urn:pageText")]
    [XmlRoot("PageText", Namespace="urn:pageText", IsNullable=false)]
    public class PageText
    {
        [XmlElement("Text")]
        public Text[] Text { get; set; }

        [XmlAttribute]
        public int PageId { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docData")]
    public class Rect
    {
        /// <summary>
        /// XmlText makes Value the element's text content rather than an attribute or child
        /// element.
        /// </summary>
        [XmlText(typeof(string))]
        public string Value { get; set; }
    }

    /// <summary>
    /// Carries no XML attributes. The constructor takes its arguments in the order x1, y1, x2, y2,
    /// which differs from the order of the assignments below.
    /// </summary>
    public class Rectangle
    {
        public Rectangle(int x1, int y1, int x2, int y2)
        {
            X1 = x1;
            X2 = x2;
            Y1 = y1;
            Y2 = y2;
        }

        public int X1 { get; set; }

        public int Y1 { get; set; }

        public int X2 { get; set; }

        public int Y2 { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docData")]
    public class TableBlocks
    {
        /// <summary>
        /// Region items appear as repeated Region child elements directly under this element.
        /// </summary>
        [XmlElement("Region")]
        public TableBlock[] Region { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docData")]
    public class TableRow
    {
        /// <summary>
        /// TableBlockId starts as an empty string rather than null, so a row read without that
        /// attribute still has a non-null block id.
        /// </summary>
        public TableRow()
        {
            TableBlockId = "";
            RowNumber = 0;
        }

        [XmlElement("Cell")]
        public Field[] Cell { get; set; }

        [XmlAttribute]
        public string TableBlockId { get; set; }

        [XmlAttribute]
        public int RowNumber { get; set; }

        [XmlAttribute]
        public int Id { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docData")]
    public class Error : IEquatable<Error>
    {
        [XmlElement("DocumentNodeRef")]
        public string[] DocumentNodeRef { get; set; }

        [XmlAttribute]
        public ErrorSeverity Severity { get; set; }

        [XmlAttribute]
        public ErrorType Type { get; set; }

        [XmlAttribute]
        public string Message {
            get;
            set;
        }

        [XmlAttribute]
        public string ContextNodeRef { get; set; }

        [XmlAttribute]
        public string FocusedNodeRef { get; set; }

        [XmlAttribute]
        public string RuleName { get; set; }

        [XmlAttribute]
        public string RuleDefRef { get; set; }

        /// <summary>
        /// RuleDefRef takes no part in this comparison, so two errors that differ only in
        /// RuleDefRef are equal; GetHashCode leaves it out too, which keeps the two consistent.
        /// </summary>
        public bool Equals(Error other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return (DocumentNodeRef == other.DocumentNodeRef ||
                    DocumentNodeRef != null && other.DocumentNodeRef != null &&
                    DocumentNodeRef.SequenceEqual(other.DocumentNodeRef)) && Severity == other.Severity &&
                   Type == other.Type && string.Equals(Message, other.Message) &&
                   string.Equals(ContextNodeRef, other.ContextNodeRef) &&
                   string.Equals(FocusedNodeRef, other.FocusedNodeRef) && string.Equals(RuleName, other.RuleName);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return obj.GetType() == GetType() && Equals((Error) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The array is hashed by content, matching how Equals compares it.
                var hashCode = Document.ArrayHash(DocumentNodeRef);
                // Enums are cast to int so their underlying values feed the same multiply-and-XOR
                // chain as the strings.
                hashCode = (hashCode * 397) ^ (int) Severity;
                hashCode = (hashCode * 397) ^ (int) Type;
                hashCode = (hashCode * 397) ^ (Message?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (ContextNodeRef?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (FocusedNodeRef?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (RuleName?.GetHashCode() ?? 0);
                return hashCode;
            }
        } 
    }

    [Serializable]
    [XmlType(Namespace="urn:docData")]
    public class Page : IEquatable<Page>
    {
        /// <summary>
        /// These zeros match the int defaults. A negative value set later is dropped from output by
        /// the ShouldSerialize methods below.
        /// </summary>
        public Page()
        {
            SectionTemplateId = 0;
            FlexibleInstanceId = 0;
            SectionTemplatePageNumber = 0;
        }

        [XmlAttribute]
        public int Id { get; set; }

        [XmlAttribute]
        public int Modification { get; set; }

        [XmlAttribute]
        public bool HasColorImage { get; set; }

        [XmlAttribute]
        public int ImageResolution { get; set; }

		[XmlAttribute]
		public string KeyValue { get; set; }

		[XmlAttribute]
		public int SectionTemplateId { get; set; }

		[XmlAttribute]
		public string SectionTemplateName { get; set; }

		[XmlAttribute]
		public int FlexibleInstanceId { get; set; }

		[XmlAttribute]
		public int SectionTemplatePageNumber { get; set; }

        [XmlAttribute]
        public int ImageWidth { get; set; }

        [XmlAttribute]
        public int ImageHeight { get; set; }

		[XmlAttribute]
		public string Comment { get; set; }

        [XmlAttribute]
        public int GroupIntoSection { get; set; }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeSectionTemplateId before writing that attribute and
        /// omits it when this returns false. For example, -1 is not written, and reading the XML
        /// back leaves the constructor's 0; a value of 0 is written.
        /// </summary>
        public bool ShouldSerializeSectionTemplateId()
        {
            return SectionTemplateId >= 0;
        }

        public bool ShouldSerializeSectionTemplatePageNumber()
        {
            return SectionTemplatePageNumber >= 0;
        }

        public bool ShouldSerializeFlexibleInstanceId()
        {
            return FlexibleInstanceId >= 0;
        }

        /// <summary>
        /// ImageWidth, ImageHeight and GroupIntoSection are not compared, so pages that differ only
        /// in those equal each other; GetHashCode uses the same field set.
        /// </summary>
        public bool Equals(Page other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return Id == other.Id && Modification == other.Modification &&
                   HasColorImage == other.HasColorImage && ImageResolution == other.ImageResolution &&
                   string.Equals(KeyValue, other.KeyValue) &&
                   SectionTemplateId == other.SectionTemplateId &&
                   string.Equals(SectionTemplateName, other.SectionTemplateName) &&
                   FlexibleInstanceId == other.FlexibleInstanceId &&
                   SectionTemplatePageNumber == other.SectionTemplatePageNumber &&
                   string.Equals(Comment, other.Comment);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return obj.GetType() == GetType() && Equals((Page) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = Id;
                hashCode = (hashCode * 397) ^ Modification;
                // A bool has no int value to XOR directly, so its own hash code is used in its
                // place.
                hashCode = (hashCode * 397) ^ HasColorImage.GetHashCode();
                hashCode = (hashCode * 397) ^ ImageResolution;
                hashCode = (hashCode * 397) ^ (KeyValue?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ SectionTemplateId;
                hashCode = (hashCode * 397) ^ (SectionTemplateName?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ FlexibleInstanceId;
                hashCode = (hashCode * 397) ^ SectionTemplatePageNumber;
                hashCode = (hashCode * 397) ^ (Comment?.GetHashCode()?? 0);
                return hashCode;
            }
        }
    }

    [Serializable]
    [XmlType(Namespace="urn:docData")]
    public class Regions
    {
        [XmlElement("Region")]
        public Region[] Region { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docData")]
    public class Table : IFormElement
    {
        /// <summary>
        /// Each TableRow is written as a repeated Row element, named after the property because no
        /// name is given.
        /// </summary>
        [XmlElement]
        public TableRow[] Row { get; set; }

        [XmlElement]
        public TableBlocks Regions { get; set; }

        [XmlAttribute]
        public int Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public bool IsHidden { get; set; }

		/// <summary>
		/// Caption and HideableColumns have no XmlAttribute, so XmlSerializer writes them as child
		/// elements rather than attributes.
		/// </summary>
		public string Caption { get; set; }
        public string HideableColumns { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="urn:docData")]
    public class Fields
    {
        /// <summary>
        /// Field and Table entries are written as repeated child elements named after their
        /// properties, with no wrapper element around either array.
        /// </summary>
        [XmlElement]
        public Field[] Field { get; set; }

        [XmlElement]
        public Table[] Table { get; set; }
    }
}
