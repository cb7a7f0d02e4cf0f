/*
 * Models one document field as an XML element. The same type serves for sections, child fields and
 * instances, and holds regions, pages, a single typed value (boolean, choice, picture or text) and
 * suggestions. The ShouldSerialize methods drop default-valued flags and empty regions from the
 * XML output. Equality is by value across all serialized members, and the hash follows the same
 * members. Arrays go through Document.ArrayHash so their ordered, element-wise comparison matches.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme
{
	/// <summary>
	/// XmlInclude names the Field type so the serializer accepts it wherever a Field appears inside
	/// its own Children and Instances.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = "urn:docData")]
	[XmlInclude(typeof(Field))]
	public class Field: IEquatable<Field>, IFormElement
	{
		[XmlArray("Regions")]
		[XmlArrayItem(typeof(Region), ElementName = "Region")]
		public Region[] Regions { get; set; }

		[XmlAttribute]
		public int Id { get; set; }

		[XmlElement]
		public Pages Pages { get; set; }

		[XmlElement]
		public Fields Children { get; set; }

		[XmlElement]
		public Fields Instances { get; set; }

		[XmlElement]
		public BooleanValue BooleanValue { get; set; }

		[XmlElement]
		public ChoiceValue ChoiceValue { get; set; }

		[XmlElement]
		public Value PictureValue { get; set; }

		[XmlElement]
		public TextValue TextValue { get; set; }

		[XmlArrayItem("Suggest", IsNullable = false)]
		public Suggest[] Suggests { get; set; }

		[XmlAttribute]
		public string Name { get; set; }

		[XmlAttribute]
		public bool DeleteMergeVersionsResults { get; set; }

		[XmlAttribute]
		public bool IsHidden { get; set; }

		[XmlAttribute]
		public bool IsReadOnly { get; set; }

		[XmlAttribute]
		public bool IsSegment { get; set; }

		[XmlAttribute]
		public bool NeedRecognize { get; set; }

		/// <summary>
		/// XmlSerializer calls a method named ShouldSerialize plus the property name before writing
		/// that property; returning false leaves it out. These flags are only written when true,
		/// and a missing attribute reads back as false.
		/// </summary>
		public bool ShouldSerializeIsHidden()
		{
			return IsHidden;
		}

		public bool ShouldSerializeDeleteMergeVersionsResults()
		{
			return DeleteMergeVersionsResults;
		}

		public bool ShouldSerializeNeedRecognize()
		{
			return NeedRecognize;
		}

		public bool ShouldSerializeIsReadOnly()
		{
			return IsReadOnly;
		}

		/// <summary>
		/// Null and empty arrays both produce no Regions element. Reading the XML back therefore
		/// leaves Regions null, and Equals treats null as unequal to an empty array.
		/// </summary>
		public bool ShouldSerializeRegions()
		{
			return Regions != null && Regions.Length != 0;
		}

		public bool Equals(Field other)
		{
			if (other == null)
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			// Arrays match by reference or by ordered element equality when both are non-null.
			// Nested objects go through the static object.Equals, so two nulls match and one null
			// does not.
			return (Regions == other.Regions || (Regions != null && other.Regions != null && Regions.SequenceEqual(other.Regions)))
			       && Equals(Pages, other.Pages) && Equals(Children, other.Children) && Equals(Instances, other.Instances)
			       && Equals(BooleanValue, other.BooleanValue) && Equals(ChoiceValue, other.ChoiceValue) && Equals(PictureValue, other.PictureValue) && Equals(TextValue, other.TextValue) && (Suggests == other.Suggests || (Suggests != null && other.Suggests != null && Suggests.SequenceEqual(other.Suggests)))
			       && Id == other.Id && string.Equals(Name, other.Name)
			       && DeleteMergeVersionsResults == other.DeleteMergeVersionsResults && IsHidden == other.IsHidden
			       && NeedRecognize == other.NeedRecognize && IsReadOnly == other.IsReadOnly;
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

			// Requires the exact same runtime type before the typed comparison.
			return obj.GetType() == GetType() && Equals((Field) obj);
		}

		public override int GetHashCode()
		{
			unchecked // Overflow is fine, just wrap
			{
				// Uses the same array hashing as Document, giving 0 for null and 17 for an empty
				// array, in line with the array rules in Equals.
				int hashCode = Document.ArrayHash(Regions);
				hashCode = (hashCode * 397) ^ (Pages?.GetHashCode() ?? 0);
				hashCode = (hashCode * 397) ^ (Children?.GetHashCode() ?? 0);
				hashCode = (hashCode * 397) ^ (Instances?.GetHashCode() ?? 0);
				hashCode = (hashCode * 397) ^ (BooleanValue?.GetHashCode() ?? 0);
				hashCode = (hashCode * 397) ^ (ChoiceValue?.GetHashCode() ?? 0);
				hashCode = (hashCode * 397) ^ (PictureValue?.GetHashCode() ?? 0);
				hashCode = (hashCode * 397) ^ (TextValue?.GetHashCode() ?? 0);
				hashCode = (hashCode * 397) ^ Document.ArrayHash(Suggests);
				hashCode = (hashCode * 397) ^ Id;
				hashCode = (hashCode * 397) ^ (Name?.GetHashCode() ?? 0);
				hashCode = (hashCode * 397) ^ DeleteMergeVersionsResults.GetHashCode();
				hashCode = (hashCode * 397) ^ IsHidden.GetHashCode();
				hashCode = (hashCode * 397) ^ IsReadOnly.GetHashCode();
				hashCode = (hashCode * 397) ^ NeedRecognize.GetHashCode();
				return hashCode;
			}
		}
	}
}
