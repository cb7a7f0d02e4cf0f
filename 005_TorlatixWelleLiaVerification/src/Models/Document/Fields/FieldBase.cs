using System;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Infrastructure.ModelBinders;
using Newtonsoft.Json;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// Fields basic data
	/// </summary>
	[JsonConverter(typeof(FieldConverter))]
	[Serializable]
	public abstract class FieldBase
	{

		/// <summary>
		/// Origin ID
		/// </summary>
		public int OriginalId { get; set; }

		/// <summary>
		/// Unique ID
		/// </summary>
		public int UniqueId { get; set; }

		/// <summary>
		/// Field type
		/// </summary>
		public FieldType FieldType { get; set; }

		/// <summary>
		/// Name
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Caption
		/// </summary>
		public string Caption { get; set; }

		/// <summary>
		/// Caption localization key.
		/// </summary>
		public string LocalizationKey { get; set; }

		/// <summary>
		/// Is readonly
		/// </summary>
		public bool IsReadonly { get; set; }

		/// <summary>
		/// Is visible
		/// </summary>
		public bool IsVisible { get; set; }

		/// <summary>
		/// Is segment
		/// </summary>
		public bool IsSegment { get; set; }

		/// <summary>
		/// Is exportable
		/// </summary>
		public bool IsExportable { get; set; }

		/// <summary>
		/// Indexed by FC fields. Used for position search.
		/// </summary>
		public bool IsIndexed { get; set; }

		/// <summary>
		/// Maximum number of regions.
		/// </summary>
		public int MaxRegions { get; set; }

		/// <summary>
		/// Field need to be recognized
		/// </summary>
		public bool NeedRecognize { get; set; }

		/// <summary>
		/// Field should be matched by rules.
		/// </summary>
		public bool ShouldBeMatched { get; set; }

		/// <summary>
		/// Ids path to field
		/// </summary>
		[TstIgnore]
		[JsonIgnore]
		public string FieldIdPath { get; set; }

		/// <summary>
		/// Template Ids path to field
		/// </summary>
		public string FieldIdTemplatePath { get; set; }

		/// <summary>
		/// Names path to field
		/// </summary>
		public string FieldNamePath { get; set; }

		/// <summary>
		/// Field custom script
		/// </summary>
		public string CustomScript { get; set; }

		/// <summary>
		/// Treat errors as warnings during validation
		/// </summary>
		public bool TreatErrorsAsWarnings { get; set; }

		/// <summary>
		/// Source field Id. If the field has been created with layout model, linked field id
		/// should be specified.
		/// </summary>
		public int SourceFieldId { get; set; }

		/// <summary>
		/// Is normalization format. DateTime supported for now.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool? HasDateTimeNormalizationFormat { get; set; }

		/// <summary>
		/// Returns a copy of fields.
		/// </summary>
		/// <returns>Copy of fields</returns>
		public object Clone()
		{
			// Shallow copy. Reference members such as strings are shared with the original, not
			// duplicated. The declared return type is object, so callers cast back to the concrete
			// field type.
			return MemberwiseClone();
		}
	}
}
