using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document;
using Field = Torlatix.WelleLia.Verification.Models.Document.Fields.FieldBase;
namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Interface for fields utility class.
    /// </summary>
    public interface IFieldUtils
    {
        /// <summary>
        /// Returns sub-fields of specified <see cref="Field"/> element.
        /// </summary>
        /// <param name="document">A <see cref="Document"/> object.</param>
        /// <param name="parentId">Parent field identifier.</param>
        IEnumerable<Field> GetFieldsForParent(Document document, int parentId);
    }
}
