using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Field = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Field;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using TableRow = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.TableRow;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Fields factory.
    /// </summary>
    public interface IFieldFactory
    {
        /// <summary>
        /// Creates document field instance from document service instance.
        /// </summary>
        /// <param name="serviceField">Field from service model.</param>
        /// <param name="fieldTemplate">Field construction template.</param>
        /// <param name="prefixes">Prefixes for inner id identifier values.</param>
        /// <param name="isInstance">Indicates if section is repeatable section instance.</param>
        FieldBase Create(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance);

        /// <summary>
        /// Creates document field instance from service document table instance.
        /// </summary>
        /// <param name="table">Table from service model.</param>
        /// <param name="fieldTemplate">Field construction template.</param>
        /// <param name="prefixes">Prefixes for inner id identifier values.</param>
        FieldBase Create(Table table, FieldDef fieldTemplate, FieldIdPrefixes prefixes);

        /// <summary>
        /// Creates document field instance from service document table row instance.
        /// </summary>
        /// <param name="row">Table from service model.</param>
        /// <param name="fieldTemplate">Field construction template.</param>
        /// <param name="prefixes">Prefixes for inner id identifier values.</param>
        FieldBase Create(TableRow row, FieldDef fieldTemplate, FieldIdPrefixes prefixes);
    }
}
