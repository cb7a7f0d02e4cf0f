using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.Models.Document.Regions;
using Torlatix.WelleLia.Verification.Models.Document.Validators;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// What DocumentMapsBuilder collects while it walks the service fields: the fields, their
    /// values, suggestions, regions and validators, and the links between them.
    /// </summary>
    public class FieldRegionMaps
    {
        public List<FieldBase> Fields { get; } = new List<FieldBase>();

        /// <summary>
        /// Parent link of each field by its unique id.
        /// </summary>
        public Dictionary<int, FieldMapItem> FieldsMap { get; } = new Dictionary<int, FieldMapItem>();

        /// <summary>
        /// Child field ids of each parent id; -1 holds the top-level fields.
        /// </summary>
        public Dictionary<int, List<int>> ReverseFieldsMap { get; } = new Dictionary<int, List<int>>();

        /// <summary>
        /// Field values by parent id, then by field unique id.
        /// </summary>
        public Dictionary<int, IDictionary<int, FieldValue>> FieldValueChunks { get; } = new Dictionary<int, IDictionary<int, FieldValue>>();

        public List<Region> Regions { get; } = new List<Region>();

        public List<FieldRegionMapItem> FieldRegionMap { get; } = new List<FieldRegionMapItem>();

        public Dictionary<int, Suggest[]> Suggests { get; } = new Dictionary<int, Suggest[]>();

        public List<FieldValidator> Validators { get; } = new List<FieldValidator>();
    }
}
