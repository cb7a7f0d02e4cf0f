using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Field = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Field;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Interface for field value factory.
    /// </summary>
    public interface IFieldValueFactory
    {
        /// <summary>
        /// Creates new instance of field value from field <paramref name="serviceField"/> and document field <paramref name="field"/>.
        /// </summary>
        /// <param name="serviceField">Service field.</param>
        /// <param name="field">A <see cref="FieldBase"/> object.</param>
        FieldValue CreateFieldValue(Field serviceField, FieldBase field);
    }
}
