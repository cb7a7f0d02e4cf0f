/*
 * Turns a model Document back into a service document by running the builder's InitBuild,
 * FillBaseInfo and UnmapFields in that order, then returning the builder's Document. A null input
 * returns null without touching the builder.
 */
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.Models.Document;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public class ServiceDocumentBuildDirector : IServiceDocumentBuildDirector
    {
        private readonly IServiceDocumentBuilder _docBuilder;

        public ServiceDocumentBuildDirector(IServiceDocumentBuilder docBuilder)
        {
            _docBuilder = docBuilder;
        }

        public BusinessModels.DocumentDataScheme.Document Construct(Models.Document.Document document)
        {
            if (document == null)
                return null;

            _docBuilder.InitBuild(document);
            _docBuilder.FillBaseInfo();
            _docBuilder.UnmapFields();
            
            return _docBuilder.Document;
        }
    }
}
