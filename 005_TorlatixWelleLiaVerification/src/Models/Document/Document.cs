using System;
using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document.Errors;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.Models.Document.Regions;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Torlatix.WelleLia.Verification.Models.Document.Validators;
using Assemblies = Torlatix.WelleLia.Verification.Models.Document.Assembly.Assemblies;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	/// <summary>
	/// Verification model of a document: what DocumentBuilder builds from the service document and
	/// its template, what the client edits, and what ServiceDocumentBuilder turns back for saving.
	/// Fields, regions, errors and rules are kept by id; the maps link them.
	/// </summary>
	[Serializable]
	public class Document
	{
		public int Id { get; set; }

		public int TemplateId { get; set; }

		public int TemplateVersion { get; set; }

		public string ExternalId { get; set; }

		public string Title { get; set; }

		public string Comment { get; set; }

		public bool HasChanges { get; set; }

		public bool UseForTraining { get; set; }

		public NamedProperty[] NamedProperties { get; set; }

		public ActionInfo CreateInfo { get; set; }

		public ActionInfo EditInfo { get; set; }

		public ActionInfo RecognizeInfo { get; set; }

		public ActionInfo VerifyInfo { get; set; }

		public ActionInfo ExportInfo { get; set; }

		public OperatorInfo OperatorInfo { get; set; }

		public Page[] Pages { get; set; }

		/// <summary>
		/// Sections of the template and the annex entry, in template order.
		/// </summary>
		public StructureItem[] StructureInfo { get; set; }

		public Dataset[] Datasets { get; set; }

		public Assemblies AssemblyInfo { get; set; }

		/// <summary>
		/// Fields by unique id.
		/// </summary>
		public Dictionary<int, FieldBase> Fields { get; set; }

		/// <summary>
		/// Parent of each field, by the field's unique id; top-level fields have parent -1.
		/// </summary>
		public IDictionary<int, FieldMapItem> FieldsMap { get; set; }

		/// <summary>
		/// Field values by parent field id, then by field unique id.
		/// </summary>
		public IDictionary<int, IDictionary<int, FieldValue>> FieldValueChunks { get; set; }

		public IDictionary<int, Suggest[]> Suggests { get; set; }

		public Dictionary<int, FieldValidator> Validators { get; set; }

		public Dictionary<int, Region> Regions { get; set; }

		public FieldRegionMapItem[] FieldRegionsMap { get; set; }

		public Dictionary<int, RegionMapItem> RegionsMap { get; set; }

		public Dictionary<int, Error> Errors { get; set; }

		public FieldErrorMapItem[] FieldErrorsMap { get; set; }

		public Dictionary<int, RuleBase> Rules { get; set; }

		public IDictionary<int, RuleChainInfo> RuleChains { get; set; }

		/// <summary>
		/// Ids of the rules that reference each field template path.
		/// </summary>
		public Dictionary<string, List<int>> FieldRulesMap { get; set; }

		public IDictionary<int, IList<RuleLockInfo>> FieldRulesLock { get; set; }

		/// <summary>
		/// Repeatable structures of the template by their field name path.
		/// </summary>
		public Dictionary<string, RepeatableStructureDef> RepeatableDefs { get; set; }

		/// <summary>
		/// Auto-filled field links by the template id path of the filled field.
		/// </summary>
		public Dictionary<string, FieldLinkInfo> FieldLinks { get; set; }
	}
}
