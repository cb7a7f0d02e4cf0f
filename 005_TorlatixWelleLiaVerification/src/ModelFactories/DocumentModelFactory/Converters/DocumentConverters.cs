/*
 * Builds one instance of each document converter and exposes it through typed IConverter
 * properties, so callers pick a converter by direction without constructing one. The action-info,
 * named-property, operator-info and page converters each serve both directions, with the same
 * object behind a ToModel and a ToService property. The data-set and assemblies converters are
 * exposed only in the template-to-model direction. Every instance is created once in the
 * constructor and returned by each later access.
 */
namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory.Converters
{
    public class DocumentConverters : IDocumentConverters
    {
        private readonly ActionInfoConverter _actionInfoConverter;
        private readonly DatasetConverter _datasetConverter;
        private readonly NamedPropertyConverter _namedPropertyConverter;
        private readonly OperatorInfoConverter _operatorInfoConverter;
        private readonly PageConverter _pageConverter;
        private readonly AssembliesConverter _assembliesConverter;

        /// <summary>
        /// All converters are created eagerly here, and the properties below only hand back these
        /// fields without ever creating new instances.
        /// </summary>
        public DocumentConverters()
        {
            _actionInfoConverter = new ActionInfoConverter();
            _datasetConverter = new DatasetConverter();
            _namedPropertyConverter = new NamedPropertyConverter();
            _operatorInfoConverter = new OperatorInfoConverter();
            _pageConverter = new PageConverter();
            _assembliesConverter = new AssembliesConverter();
        }
        public IConverter<BusinessModels.DocumentDataScheme.ActionInfo, Models.Document.ActionInfo>
            ActionInfoToModelConverter => _actionInfoConverter;

        /// <summary>
        /// Returns the same object as ActionInfoToModelConverter, seen through its reverse
        /// interface, and the other paired properties below follow this pattern.
        /// </summary>
        public IConverter<Models.Document.ActionInfo, BusinessModels.DocumentDataScheme.ActionInfo>
            ActionInfoToServiceConverter => _actionInfoConverter;

        public IConverter<BusinessModels.TemplateScheme.DataSetDef, Models.Document.Dataset>
            DataSetConverter => _datasetConverter;

        public IConverter<BusinessModels.DocumentDataScheme.NamedProperty[], Models.Document.NamedProperty[]>
            NamedPropertiesToModelConverter => _namedPropertyConverter;

        public IConverter<Models.Document.NamedProperty[], BusinessModels.DocumentDataScheme.NamedProperty[]>
            NamedPropertiesToServiceConverter => _namedPropertyConverter;

        public IConverter<BusinessModels.DocumentDataScheme.OperatorInfo, Models.Document.OperatorInfo>
            OperatorInfoToModelConverter => _operatorInfoConverter;

        public IConverter<Models.Document.OperatorInfo, BusinessModels.DocumentDataScheme.OperatorInfo>
            OperatorInfoToServiceConverter => _operatorInfoConverter;

        public IConverter<BusinessModels.DocumentDataScheme.Page[], Models.Document.Page[]>
            PagesToModelConverter => _pageConverter;

        public IConverter<Models.Document.Page[], BusinessModels.DocumentDataScheme.Page[]>
            PagesToServiceConverter => _pageConverter;

        public IConverter<BusinessModels.TemplateScheme.Assemblies, Torlatix.WelleLia.Verification.Models.Document.Assembly.Assemblies>
            AssembliesToModelConverter => _assembliesConverter;
    }
}
