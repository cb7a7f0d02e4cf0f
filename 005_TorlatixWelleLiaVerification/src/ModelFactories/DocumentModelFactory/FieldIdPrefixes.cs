namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Paths of the parent field that a child field's id, name and template id paths are built
    /// on; empty for top-level fields.
    /// </summary>
    public class FieldIdPrefixes
    {
        public string FieldIdPrefix { get; set; }

        public string FieldNamePrefix { get; set; }

        public string FieldIdTemplatePathPrefix { get; set; }
    }
}
