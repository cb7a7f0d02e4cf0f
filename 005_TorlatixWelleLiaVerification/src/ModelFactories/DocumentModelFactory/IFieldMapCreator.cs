using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Field = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Field;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Interface for fields map creator.
    /// </summary>
    public interface IFieldMapCreator
    {
        /// <summary>
        /// Creates new instance of field from it service representation <paramref name="serviceField"/>.
        /// </summary>
        /// <param name="fieldRegionMaps">Field and region maps.</param>
        /// <param name="serviceField">A <see cref="Field"/> object.</param>
        /// <param name="parentId">Parent identifier.</param>
        /// <param name="docDefinition">Document definition.</param>
        /// <param name="fieldTemplate">Field template.</param>
        /// <param name="prefixes">Field prefixes for inner identifiers.</param>
        /// <param name="isInstance">Indicates if field is repeatable section instance.</param>
        FieldBase CreateField(FieldRegionMaps fieldRegionMaps, Field serviceField, int parentId,
            DocumentDefinition docDefinition, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance);

        /// <summary>
        /// Creates new instance of repeatable section <paramref name="serviceInstance"/>.
        /// </summary>
        /// <param name="fieldRegionMaps">Field and region maps.</param>
        /// <param name="serviceInstance">Repeatable section instance.</param>
        /// <param name="fieldTemplate">Field template.</param>
        /// <param name="prefixes">Field prefixes for inner identifiers.</param>
        /// <param name="instanceIndex">Index of instance.</param>
        /// <param name="parentId">Parent identifier.</param>
        FieldBase CreateInstance(FieldRegionMaps fieldRegionMaps, Field serviceInstance, FieldDef fieldTemplate, FieldIdPrefixes prefixes, int instanceIndex, int parentId);

        /// <summary>
        /// Creates new instance of table.
        /// </summary>
        /// <param name="fieldRegionMaps">Field and region maps.</param>
        /// <param name="table">A <see cref="Table"/> object.</param>
        /// <param name="docDefinition">Document definition.</param>
        /// <param name="fieldTemplate">Field template.</param>
        /// <param name="prefixes">Field prefixes for inner identifiers.</param>
        FieldBase CreateTable(FieldRegionMaps fieldRegionMaps, Table table, DocumentDefinition docDefinition,
            FieldDef fieldTemplate, FieldIdPrefixes prefixes);

        /// <summary>
        /// Creates new instance of table row.
        /// </summary>
        /// <param name="fieldRegionMaps">Field and region maps.</param>
        /// <param name="table">A <see cref="Table"/> object.</param>
        /// <param name="fieldTemplate">Field template.</param>
        /// <param name="field">Row field.</param>
        /// <param name="rowIndex">Index of row in table model.</param>
        FieldBase CreateTableRow(FieldRegionMaps fieldRegionMaps, Table table, FieldDef fieldTemplate,
            FieldBase field, int rowIndex);
    }
}
