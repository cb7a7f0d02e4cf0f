/*
 * Converts a template data-set definition into the document model's Dataset. It copies the set's
 * flags, sends each column definition through ConvertColumn, and that method maps the column type
 * through ConvertColumnType. A null definition, whether the whole set or a single column, becomes
 * null, so a Columns array may contain null entries.
 */
using System;
using System.Linq;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models.Document;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory.Converters
{
    public class DatasetConverter : IConverter<BusinessModels.TemplateScheme.DataSetDef, Models.Document.Dataset>
    {
        public Models.Document.Dataset Convert(BusinessModels.TemplateScheme.DataSetDef def)
        {
            if (def == null)
            {
                return null;
            }

            return new Models.Document.Dataset
            {
                Name = def.Name,
                CanOperatorsAddRecords = def.CanOperatorsAddRecords,
                CanOperatorsEditRecords = def.CanOperatorsEditRecords,
                Columns = def.Columns?.Select(ConvertColumn).ToArray()
            };
        }

        private static DatasetColumn ConvertColumn(DataSetColumnDef def)
        {
            if (def == null)
            {
                return null;
            }

            // IsFilteringEnabled in the source feeds IsFilteringKeyActive in the model, and the
            // other properties are copied under matching names.
            return new DatasetColumn
            {
                CanNotBeEmpty = def.CanNotBeEmpty,
                Name = def.Name,
                IsPrimaryKey = def.IsPrimaryKey,
                IsFilteringKey = def.IsFilteringKey,
                IsFilteringKeyActive = def.IsFilteringEnabled,
                MaxVariantCount = def.MaxVariantCount,
                FieldType = ConvertColumnType(def.FieldType)
            };
        }

        private static DatasetFieldType ConvertColumnType(BusinessModels.TemplateScheme.DataSetColumnType columnType)
        {
            switch (columnType)
            {
                case DataSetColumnType.Integer:
                    return DatasetFieldType.Int;
                case DataSetColumnType.Double:
                    return DatasetFieldType.Double;
                // Any column type other than Integer or Double, including an undefined enum value,
                // becomes Text, so this mapping never throws.
                default:
                    return DatasetFieldType.Text;
            }
        }
    }
}
