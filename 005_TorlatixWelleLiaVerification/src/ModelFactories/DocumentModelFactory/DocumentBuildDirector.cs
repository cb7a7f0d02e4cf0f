/*
 * Runs an injected document builder through a fixed series of build steps to turn document data
 * and a template definition into a document model. It then returns the document that the builder
 * holds.
 */
using System;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models.Document;
using DocumentData = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Document;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
	public class DocumentBuildDirector : IDocumentBuildDirector
	{
		private readonly IDocumentBuilder _builder;

		public DocumentBuildDirector(IDocumentBuilder builder) => 
			_builder = builder;

		public Document Construct(DocumentData document, DocumentDefinition template)
		{
			if (document == null)
			{
				throw new ArgumentNullException(nameof(document));
			}

			// Only the document is checked for null; the template goes to InitBuild unchecked. The
			// steps run in this order on the one builder, and its Document is read only after the
			// last step.
			_builder.InitBuild(document, template);
			_builder.BuildBasicInfo();
			_builder.BuildRestoreInfo();
			_builder.BuildStructureInfo();
			_builder.BuildDataSets();
			_builder.BuildRules();
			_builder.BuildFieldRegionErrorMaps();
			_builder.BuildRulesMap();
			_builder.BuildAssemblies();
			_builder.BuildRulesLocks();

			return _builder.Document;
		}
	}
}
