/*
 * Models a batch request as XML in the urn:batchItemRequest namespace: a BatchItemOperation root
 * holds Document elements, and each Document holds Page elements. XmlSerializer calls the
 * ShouldSerializeX methods by naming convention, so attributes that hold their default value, or
 * that a constructor flag switches off, are left out of the XML. Equality cascades down the tree:
 * a batch compares its documents in order, a document compares its pages in order, and a page
 * compares only its Id and TransformImage.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels.BatchOperationScheme
{
	using System;
	using System.Linq;
	using System.Xml.Serialization;

	[Serializable]
	[XmlType(Namespace = "urn:batchItemRequest")]
	[XmlRoot("BatchItemOperation", Namespace = "urn:batchItemRequest", IsNullable = false)]
	public class BatchOperation : IEquatable<BatchOperation>
	{
		[XmlElement("Document")]
		public DocumentOperation[] Document { get; set; }

		[XmlAttribute]
		public bool RecheckBatchIntegrity { get; set; }

		public bool Equals(BatchOperation other)
		{
			if(other == null)
			{
				return false;
			}
			if(ReferenceEquals(this, other))
			{
				return true;
			}
			// Two arrays match if they are the same reference, which includes both being null.
			// Otherwise both must be non-null and SequenceEqual checks DocumentOperation.Equals
			// item by item, so the order of documents matters.
			return (Document == other.Document || Document != null && other.Document != null && Document.SequenceEqual(other.Document)) && RecheckBatchIntegrity == other.RecheckBatchIntegrity;
		}

		public override bool Equals(object obj)
		{
			if(obj == null)
			{
				return false;
			}
			if(ReferenceEquals(this, obj))
			{
				return true;
			}
			// The exact type check means a subclass instance never equals a base instance, even
			// with the same data.
			if(obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((BatchOperation) obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Document hashes are folded in order with a multiplier of 31, and a null entry
				// counts as 0. For two documents hashing 1 and 2, this gives 1*31+2 = 33.
				// Unchecked lets large products wrap instead of throwing.
				return ((Document != null ? Document.Aggregate(0, (h, d) => h * 31 + (d != null ? d.GetHashCode() : 0)) : 0) * 397) ^ RecheckBatchIntegrity.GetHashCode();
			}
		}
	}

	[Serializable]
	[XmlType(Namespace = "urn:batchItemRequest")]
	public class DocumentOperation : IEquatable<DocumentOperation>
	{
		/// <summary>
		/// This flag can only be set through the constructor. The parameterless constructor, which
		/// XmlSerializer uses when reading, leaves it false, so Position is written.
		/// </summary>
		private readonly bool _ignorePosition;

		public DocumentOperation()
		{
		}

		public DocumentOperation(bool ignorePosition)
		{
			_ignorePosition = ignorePosition;
		}

		[XmlElement("Page")]
		public PageOperation[] Page { get; set; }

		[XmlAttribute]
		public int Id { get; set; }

		[XmlAttribute]
		public bool IsDeleted { get; set; }

		[XmlAttribute]
		public int Position { get; set; }

		[XmlAttribute]
		public DocumentRecognitionCommand RecognizeCommand { get; set; }

		[XmlAttribute]
		public string TemplateName { get; set; }

		public bool ShouldSerializePosition() { return !_ignorePosition; }

		public bool ShouldSerializeRecognizeCommand() { return RecognizeCommand != DocumentRecognitionCommand.NoCommand; }

		public bool ShouldSerializeTemplateName()
		{
			// A null Page array makes the null-conditional yield null, which ?? turns into false.
			return RecognizeCommand == DocumentRecognitionCommand.ApplyTemplate ||
				   RecognizeCommand == DocumentRecognitionCommand.Recognize ||
				   (Page?.Any(p => p.RecognizeCommand != PageRecognitionCommand.NoCommand) ?? false);
		}

		public bool ShouldSerializeIsDeleted() { return IsDeleted; }

		public bool Equals(DocumentOperation other)
		{
			if(other == null)
			{
				return false;
			}
			if(ReferenceEquals(this, other))
			{
				return true;
			}
			// Position, RecognizeCommand and TemplateName are not compared, so documents that
			// differ only in those are equal. The hash matches this by leaving them out too.
			return (Page == other.Page || Page != null && other.Page != null && Page.SequenceEqual(other.Page)) && Id == other.Id && IsDeleted == other.IsDeleted;
		}

		public override bool Equals(object obj)
		{
			if(obj == null)
			{
				return false;
			}
			if(ReferenceEquals(this, obj))
			{
				return true;
			}
			if(obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((DocumentOperation) obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return (((Page != null ? Page.Aggregate(0, (h, p) => h * 31 + (p != null ? p.GetHashCode() : 0)) : 0) * 397) ^ Id) * 397 ^ IsDeleted.GetHashCode();
			}
		}
	}

	[Serializable]
	[XmlType(Namespace = "urn:batchItemRequest")]
	public class PageOperation : IEquatable<PageOperation>
	{
		private readonly bool _ignoreNeedTemplateVerification;

		public PageOperation()
		{
			// Zero is also what the bool constructor leaves, and ShouldSerializeGroupIntoSection
			// omits a zero value from the XML.
			GroupIntoSection = 0;
		}

		public PageOperation(bool ignoreNeedTemplateVerification)
		{
			_ignoreNeedTemplateVerification = ignoreNeedTemplateVerification;
		}

		[XmlAttribute]
		public int Id { get; set; }

		[XmlAttribute]
		public ImageTransformation TransformImage { get; set; }

		[XmlAttribute]
		public PageRecognitionCommand RecognizeCommand { get; set; }

		[XmlAttribute]
		public bool NeedTemplateVerification { get; set; }

		[XmlAttribute]
		public string TemplateName { get; set; }

		[XmlAttribute]
		public int GroupIntoSection { get; set; }

		/// <summary>
		/// Passing true to the constructor suppresses this attribute even when
		/// NeedTemplateVerification is true.
		/// </summary>
		public bool ShouldSerializeNeedTemplateVerification() { return !_ignoreNeedTemplateVerification; }

		public bool ShouldSerializeTransformImage() { return TransformImage != ImageTransformation.NoOperation; }

		public bool ShouldSerializeRecognizeCommand() { return RecognizeCommand != PageRecognitionCommand.NoCommand; }

		public bool ShouldSerializeTemplateName()
		{
			return RecognizeCommand == PageRecognitionCommand.ApplyTemplate ||
				   RecognizeCommand == PageRecognitionCommand.Recognize;
		}

		public bool ShouldSerializeGroupIntoSection() { return GroupIntoSection != 0; }

		public bool Equals(PageOperation other)
		{
			if(other == null)
			{
				return false;
			}
			if(ReferenceEquals(this, other))
			{
				return true;
			}
			// Only Id and TransformImage count; the command, template and section fields do not
			// affect equality.
			return Id == other.Id && TransformImage == other.TransformImage;
		}

		public override bool Equals(object obj)
		{
			if(obj == null)
			{
				return false;
			}
			if(ReferenceEquals(this, obj))
			{
				return true;
			}
			if(obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((PageOperation) obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// For example, Id 2 gives 794, which is then XORed with the enum's integer value.
				return (Id * 397) ^ (int) TransformImage;
			}
		}
	}
}
