/*
 * Models a whole processed document as the root XML element of the urn:docData schema. It holds
 * action records, operator data, pages, errors, named properties and the field tree under
 * Sections, plus attributes for identity, template and symbol counts. Equality is by value across
 * every property, arrays included. GetHashCode mixes the same properties, using ArrayHash for the
 * arrays, so equal documents always hash alike and the type works as a dictionary key. The nested
 * types supply their own Equals and GetHashCode, and the results of this class depend on them.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme
{
  [Serializable]
  [XmlType(Namespace = "urn:docData")]
  [XmlRoot("Document", Namespace = "urn:docData", IsNullable = false)]
  public class Document: IEquatable<Document>
  {
    /// <summary>
    /// A new document starts marked unchanged, at index 0, with TemplateId and TemplateVersion at
    /// -1 rather than 0.
    /// </summary>
    public Document()
    {
      Unchanged = true;
      Index = 0;
      TemplateId = -1;
      TemplateVersion = -1;
    }

    public ActionInfo CreatInfo { get; set; }

    public ActionInfo EditInfo { get; set; }

    public ActionInfo RecognizeInfo { get; set; }

    public ActionInfo VerifyInfo { get; set; }

    public ActionInfo ExportInfo { get; set; }

    [XmlArrayItem("AssemblingError", IsNullable = false)]
    public AssemblingError[] AssemblingErrors{ get; set; }

    [XmlArrayItem("Page", IsNullable = false)]
    public Page[] Pages{ get; set; }

	[XmlArrayItem("NamedProperty", IsNullable = false)]
	public NamedProperty[] NamedProperties { get; set; }

	[XmlArrayItem("Error", IsNullable = false)]
    public Error[] Errors{ get; set; }

    /// <summary>
    /// Serialized as an XML array named Sections whose items are Field elements; IsNullable = false
    /// means no null entries are written.
    /// </summary>
    [XmlArrayItem("Field", IsNullable = false)]
    public Field[] Sections{ get; set; }

    public OperatorInfo OperatorInfo { get; set; }

    [XmlAttribute]
    public int Id { get; set; }

    [XmlAttribute]
    public int Index { get; set; }

    [XmlAttribute]
    public string ExternalId { get; set; }

    [XmlAttribute]
    public string TemplateName { get; set; }

    [XmlAttribute]
    public int TemplateId { get; set; }

    [XmlAttribute]
    public int TemplateVersion { get; set; }

    [XmlAttribute]
    public string ProcessingErrors { get; set; }

      [XmlAttribute]
    public string ProcessingWarnings { get; set; }

    [XmlAttribute]
    public string RecognizedSymbolsCount { get; set; }

    [XmlAttribute]
    public string UncertainSymbolsCount { get; set; }

    [XmlAttribute]
    public string TotalSymbolsCount { get; set; }

    [XmlAttribute]
    public int SymbolsForVerification { get; set; }

    [XmlAttribute]
    public string Title { get; set; }

    [XmlAttribute]
    public string Comment { get; set; }

    /// <summary>
    /// Both boolean attributes are always written, since this class defines no ShouldSerialize
    /// methods for them.
    /// </summary>
    [XmlAttribute]
    public bool Unchanged { get; set; }

    [XmlAttribute]
    public bool UseForTraining { get; set; }

    public bool Equals(Document other)
    {
      if (other == null) {
        return false;
      }

      if (ReferenceEquals(this, other))
      {
        return true;
      }
      // Each array counts as equal when both refer to the same array, or both are non-null and
      // hold equal elements in the same order. A null array and an empty array are therefore
      // unequal. Single nested objects go through the static object.Equals, which treats two nulls
      // as equal and one null as unequal before calling the instance Equals.
      return Equals(CreatInfo, other.CreatInfo) && Equals(EditInfo, other.EditInfo) && Equals(RecognizeInfo, other.RecognizeInfo) && Equals(VerifyInfo, other.VerifyInfo)
             && Equals(ExportInfo, other.ExportInfo) && (AssemblingErrors == other.AssemblingErrors || (AssemblingErrors != null && other.AssemblingErrors != null && AssemblingErrors.SequenceEqual(other.AssemblingErrors)))
             && (Pages == other.Pages || (Pages != null && other.Pages != null && Pages.SequenceEqual(other.Pages))) && (NamedProperties == other.NamedProperties || (NamedProperties != null && other.NamedProperties != null && NamedProperties.SequenceEqual(other.NamedProperties))) && (Errors == other.Errors || (Errors != null && other.Errors != null && Errors.SequenceEqual(other.Errors))) && (Sections == other.Sections || (Sections != null && other.Sections != null && Sections.SequenceEqual(other.Sections)))
             && Equals(OperatorInfo, other.OperatorInfo) && Id == other.Id && Index == other.Index && string.Equals(ExternalId, other.ExternalId)
             && string.Equals(TemplateName, other.TemplateName) && TemplateId == other.TemplateId && TemplateVersion == other.TemplateVersion
             && string.Equals(ProcessingErrors, other.ProcessingErrors) && string.Equals(ProcessingWarnings, other.ProcessingWarnings) && string.Equals(RecognizedSymbolsCount, other.RecognizedSymbolsCount)
             && string.Equals(UncertainSymbolsCount, other.UncertainSymbolsCount) && string.Equals(TotalSymbolsCount, other.TotalSymbolsCount) && SymbolsForVerification == other.SymbolsForVerification
             && string.Equals(Title, other.Title) && string.Equals(Comment, other.Comment) && Unchanged == other.Unchanged && UseForTraining == other.UseForTraining;
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj))
      {
        return false;
      }

      if (ReferenceEquals(this, obj))
      {
        return true;
      }

      // The exact type check means a subclass instance never equals a plain Document through this
      // overload.
      return obj.GetType() == GetType() && Equals((Document) obj);
    }

    public override int GetHashCode()
    {
      // Every property compared in Equals is mixed in here in the same way: the running hash is
      // multiplied by 397 and XORed with the next part. Keeping the two lists the same keeps equal
      // documents hashing alike.
      unchecked // Overflow is fine, just wrap
      {
        int hashCode = CreatInfo?.GetHashCode() ?? 0;
        hashCode = (hashCode * 397) ^ (EditInfo?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ (RecognizeInfo?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ (VerifyInfo?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ (ExportInfo?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ ArrayHash(AssemblingErrors);
        hashCode = (hashCode * 397) ^ ArrayHash(Pages);
        hashCode = (hashCode * 397) ^ ArrayHash(NamedProperties);
        hashCode = (hashCode * 397) ^ ArrayHash(Errors);
        hashCode = (hashCode * 397) ^ ArrayHash(Sections);
        hashCode = (hashCode * 397) ^ (OperatorInfo?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ Id;
        hashCode = (hashCode * 397) ^ Index;
        hashCode = (hashCode * 397) ^ (ExternalId?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ (TemplateName?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ TemplateId;
        hashCode = (hashCode * 397) ^ TemplateVersion;
        hashCode = (hashCode * 397) ^ (ProcessingErrors?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ (ProcessingWarnings?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ (RecognizedSymbolsCount?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ (UncertainSymbolsCount?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ (TotalSymbolsCount?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ SymbolsForVerification;
        hashCode = (hashCode * 397) ^ (Title?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ (Comment?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ Unchanged.GetHashCode();
        hashCode = (hashCode * 397) ^ UseForTraining.GetHashCode();
        return hashCode;
      }
    }

    /// <summary>
    /// Hashes an array by its elements, in order, as the Equals methods of this scheme compare
    /// arrays; a null array gives 0.
    /// </summary>
    internal static int ArrayHash<T>(T[] items)
    {
      if (items == null)
      {
        return 0;
      }

      unchecked
      {
        // Starting at 17 rather than 0 keeps an empty array's hash apart from a null array's. That
        // matches Equals, which treats the two as unequal.
        int hash = 17;
        foreach (var item in items)
        {
          // Worked example: elements with hashes 5 and null give 17*397=6749, 6749^5=6744, then
          // 6744*397=2677368, 2677368^0=2677368.
          hash = (hash * 397) ^ (item?.GetHashCode() ?? 0);
        }
        return hash;
      }
    }
  }
}
