/*
 * Two-way mapper between business-layer and view-model NamedProperty arrays that copies Name and
 * Value into new elements.
 */
using System.Linq;
using Torlatix.WelleLia.Verification.Models.Document;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory.Converters
{
    public class NamedPropertyConverter :
        IConverter<BusinessModels.DocumentDataScheme.NamedProperty[], NamedProperty[]>,
        IConverter<NamedProperty[], BusinessModels.DocumentDataScheme.NamedProperty[]>
    {
        public NamedProperty[] Convert(BusinessModels.DocumentDataScheme.NamedProperty[] props)
        {
            if (props == null)
            {
                return null;
            }

            // A null array maps to null and a null element to a null slot, so length and order are
            // kept: three inputs with the middle one null give three outputs with the middle one
            // null.
            return props.Select(p => p == null
                ? null
                : new NamedProperty {Name = p.Name, Value = p.Value}).ToArray();
        }

        public BusinessModels.DocumentDataScheme.NamedProperty[] Convert(NamedProperty[] props)
        {
            if (props == null)
            {
                return null;
            }

            return props.Select(p => p == null
                ? null
                : new BusinessModels.DocumentDataScheme.NamedProperty {Name = p.Name, Value = p.Value}).ToArray();
        }
    }
}
