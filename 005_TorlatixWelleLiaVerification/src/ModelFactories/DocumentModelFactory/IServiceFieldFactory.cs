using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Field = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Field;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public interface IServiceFieldFactory
    {
        /// <summary>
        /// Creates the service field of a field of the model, with its value, regions and
        /// children.
        /// </summary>
        Field CreateField(FieldBase field, Document document);
    }
}
