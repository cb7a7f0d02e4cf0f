/*
 * Each property exposes one IConverter. The ToModel properties turn BusinessModels types into
 * Models.Document types, and the ToService properties turn them back. ActionInfo, NamedProperty
 * arrays, OperatorInfo and Page arrays have converters in both directions.
 */
namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory.Converters
{
    /// <summary>
    /// The converters between the service document's parts and the model's, in both directions.
    /// </summary>
    public interface IDocumentConverters
    {
        IConverter<BusinessModels.DocumentDataScheme.ActionInfo, Models.Document.ActionInfo> ActionInfoToModelConverter { get; }

        IConverter<Models.Document.ActionInfo, BusinessModels.DocumentDataScheme.ActionInfo> ActionInfoToServiceConverter { get; }

        /// <summary>
        /// This and AssembliesToModelConverter are the only converters that read template scheme
        /// types, and neither has a reverse converter here.
        /// </summary>
        IConverter<BusinessModels.TemplateScheme.DataSetDef, Models.Document.Dataset> DataSetConverter { get; }

        /// <summary>
        /// Converts the whole array in one call, as the pages converters do.
        /// </summary>
        IConverter<BusinessModels.DocumentDataScheme.NamedProperty[], Models.Document.NamedProperty[]> NamedPropertiesToModelConverter { get; }

        IConverter<Models.Document.NamedProperty[], BusinessModels.DocumentDataScheme.NamedProperty[]> NamedPropertiesToServiceConverter { get; }

        IConverter<BusinessModels.DocumentDataScheme.OperatorInfo, Models.Document.OperatorInfo> OperatorInfoToModelConverter { get; }

        IConverter<Models.Document.OperatorInfo, BusinessModels.DocumentDataScheme.OperatorInfo> OperatorInfoToServiceConverter { get; }

        IConverter<BusinessModels.DocumentDataScheme.Page[], Models.Document.Page[]> PagesToModelConverter { get; }

        IConverter<Models.Document.Page[], BusinessModels.DocumentDataScheme.Page[]> PagesToServiceConverter { get; }

        IConverter<BusinessModels.TemplateScheme.Assemblies, Models.Document.Assembly.Assemblies> AssembliesToModelConverter { get; }
    }
}
