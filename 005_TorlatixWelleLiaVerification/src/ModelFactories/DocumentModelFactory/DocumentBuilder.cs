/*
 * Builds the verification model Document step by step from a service document and its template
 * definition. InitBuild must run first: it stores the source document and template and creates an
 * empty model, and each Build method throws InvalidOperationException if it has not. Each Build
 * method fills part of the shared Document, mostly through injected converters, extractors and map
 * builders. Some steps read what earlier steps stored: BuildFieldRegionErrorMaps passes the rules
 * from BuildRules to the error builder, and BuildRulesMap and BuildRulesLocks do nothing until
 * rules exist, and for locks the fields as well.
 */
using System;
using System.Linq;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory.Converters;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Errors;
using Torlatix.WelleLia.Verification.Models.Document.Regions;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Dataset = Torlatix.WelleLia.Verification.Models.Document.Dataset;
using Document = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Document;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public class DocumentBuilder : IDocumentBuilder
    {
        /// <summary>
        /// Source data set by InitBuild. It is never null once Document exists, because InitBuild
        /// throws before creating Document when the argument is null.
        /// </summary>
        private Document _serviceDocument;
        /// <summary>
        /// May be null, since InitBuild does not check it, so each step decides how to handle a
        /// missing template.
        /// </summary>
        private DocumentDefinition _template;
        private readonly IDocumentConverters _converters;
        private readonly IDocumentMapsBuilder _mapsBuilder;
        private readonly IRuleMapBuilder _ruleMapBuilder;
        private readonly IRuleExtractor _ruleExtractor;
        private readonly ITemplateInfoExtractor _templateInfoExtractor;
        private readonly IRuleLockExtractor _ruleLockExtractor;
        private readonly IFieldLinksAnalyzer _fieldLinksAnalyzer;

        private const string InitBuildNotRunMessage = "InitBuild was not run";
        private const string ConvertersBrokenMessage = "_converters are broken";

        public DocumentBuilder(IDocumentConverters converters, IDocumentMapsBuilder mapsBuilder, IRuleMapBuilder ruleMapBuilder,
            IRuleExtractor ruleExtractor, ITemplateInfoExtractor templateInfoExtractor, IRuleLockExtractor ruleLockExtractor,
            IFieldLinksAnalyzer fieldLinksAnalyzer)
        {
            _ruleMapBuilder = ruleMapBuilder;
            _converters = converters;
            _mapsBuilder = mapsBuilder;
            _ruleExtractor = ruleExtractor;
            _templateInfoExtractor = templateInfoExtractor;
            _ruleLockExtractor = ruleLockExtractor;
            _fieldLinksAnalyzer = fieldLinksAnalyzer;
        }

        /// <summary>
        /// Starts a new build. A null document throws ArgumentNullException before anything is
        /// assigned; otherwise Document is replaced by a fresh empty model, discarding any earlier
        /// result.
        /// </summary>
        public void InitBuild(Document document, DocumentDefinition template)
        {
            _serviceDocument = document ?? throw new ArgumentNullException(nameof(document));
            _template = template;
            Document = new Models.Document.Document();
        }

        public void BuildBasicInfo()
        {
            // Document is null only before the first InitBuild, so this guard, repeated in every
            // step, makes InitBuild a precondition.
            if (Document == null)
                throw new InvalidOperationException(InitBuildNotRunMessage);

            Document.Id = _serviceDocument.Id;
            Document.TemplateId = _serviceDocument.TemplateId;
        }

        public void BuildRestoreInfo()
        {
            if (Document == null)
                throw new InvalidOperationException(InitBuildNotRunMessage);

            Document.ExternalId = _serviceDocument.ExternalId;
            Document.TemplateVersion = _serviceDocument.TemplateVersion;
            Document.Title = _serviceDocument.Title;
            Document.Comment = _serviceDocument.Comment;
            // The flag is inverted: the service side records Unchanged, while the model records
            // HasChanges.
            Document.HasChanges = !_serviceDocument.Unchanged;
            Document.UseForTraining = _serviceDocument.UseForTraining;

            // All four converters are checked before any is used, so a missing one throws without
            // touching the collections. The scalar fields above have already been copied by then.
            if (_converters.NamedPropertiesToModelConverter == null ||
                _converters.ActionInfoToModelConverter == null ||
                _converters.OperatorInfoToModelConverter == null ||
                _converters.PagesToModelConverter == null)
                throw new InvalidOperationException(ConvertersBrokenMessage);

            Document.NamedProperties = _converters.NamedPropertiesToModelConverter.Convert(_serviceDocument.NamedProperties);
            Document.CreateInfo = _converters.ActionInfoToModelConverter.Convert(_serviceDocument.CreatInfo);
            Document.EditInfo = _converters.ActionInfoToModelConverter.Convert(_serviceDocument.EditInfo);
            Document.RecognizeInfo = _converters.ActionInfoToModelConverter.Convert(_serviceDocument.RecognizeInfo);
            Document.VerifyInfo = _converters.ActionInfoToModelConverter.Convert(_serviceDocument.VerifyInfo);
            Document.ExportInfo = _converters.ActionInfoToModelConverter.Convert(_serviceDocument.ExportInfo);
            Document.OperatorInfo = _converters.OperatorInfoToModelConverter.Convert(_serviceDocument.OperatorInfo);
            Document.Pages = _converters.PagesToModelConverter.Convert(_serviceDocument.Pages);
        }

        public void BuildRules()
        {
            if (Document == null)
                throw new InvalidOperationException(InitBuildNotRunMessage);

            // ToArray materialises the rules once, so the same instances feed both the dictionary
            // and the chain extraction.
            var rules = _ruleExtractor.Extract(_template).ToArray();
            // ToDictionary throws ArgumentException if two rules share an Id, so rule ids must be
            // unique within the template.
            Document.Rules = rules.ToDictionary(x => x.Id, x => x);
            Document.RuleChains = _ruleExtractor.ExtractRuleChains(_template, rules);
        }

        public void BuildStructureInfo()
        {
            if (Document == null)
                throw new InvalidOperationException(InitBuildNotRunMessage);

            // Select is lazy, so the sections are mapped only when ToArray runs at the end. A null
            // template or section list yields an empty sequence rather than null.
            var structureItems =
                _template?.Section?.Select(x => new StructureItem
                {
                    Name = x.Name,
                    MaxOccurs = x.MaxOccurs,
                    MinOccurs = x.MinOccurs
                }) ?? Enumerable.Empty<StructureItem>();

            // The lifted comparison is false when the template or AnnexInfo is null, so an annex
            // entry is appended only for a positive MaxOccurs. For example, two sections plus an
            // annex with MaxOccurs 3 give three items, the last with IsAnnex set and no Name.
            if (_template?.AnnexInfo?.MaxOccurs > 0)
            {
                structureItems = structureItems.Concat(new[]
                    {
                        new StructureItem
                        {
                            IsAnnex = true,
                            MinOccurs = _template.AnnexInfo.MinOccurs,
                            MaxOccurs = _template.AnnexInfo.MaxOccurs
                        }
                    }
                );
            }

            Document.StructureInfo = structureItems.ToArray();
        }

        public void BuildDataSets()
        {
            if (Document == null)
                throw new InvalidOperationException(InitBuildNotRunMessage);
            // The converter is checked even when there is no template, so a broken converter
            // throws regardless.
            if (_converters.DataSetConverter == null)
                throw new InvalidOperationException(ConvertersBrokenMessage);

            // Unlike StructureInfo, a missing template or DataSet leaves Datasets null, not empty.
            Document.Datasets = _template?.DataSet?.Select(_converters.DataSetConverter.Convert).ToArray();
        }

        public void BuildAssemblies()
        {
            if (Document == null)
                throw new InvalidOperationException(InitBuildNotRunMessage);
            if (_converters.AssembliesToModelConverter == null)
                throw new InvalidOperationException(ConvertersBrokenMessage);

            // Assemblies is passed even when it is null; what comes back in that case is up to the
            // converter.
            Document.AssemblyInfo = _converters.AssembliesToModelConverter.Convert(_template?.Assemblies);
        }

        public void BuildFieldRegionErrorMaps()
        {
            if (Document == null)
                throw new InvalidOperationException(InitBuildNotRunMessage);
            // Without a template, or below when the maps builder returns null, the method returns
            // and leaves all field, region and error data unset.
            if (_template == null)
                return;

            var maps = _mapsBuilder.BuildFieldsRegions(_serviceDocument.Sections, _template.Section, _template);

            if (maps == null)
                return;

            // Template info is extracted with the validators found while mapping, so it has to
            // follow BuildFieldsRegions.
            var tplInfo = _templateInfoExtractor.Extract(_template, maps.Validators);
            Document.RepeatableDefs = tplInfo?.RepeatableDefs;
            Document.FieldLinks = tplInfo?.FieldLinks;

            // Fields are keyed by UniqueId, and regions and validators by Id; a duplicate key
            // makes ToDictionary throw.
            Document.Fields = maps.Fields?.ToDictionary(f => f.UniqueId, f => f);
            Document.FieldsMap = maps.FieldsMap;

            Document.Regions = maps.Regions?.ToDictionary(r => r.Id, r => r);
            Document.Validators = maps.Validators?.ToDictionary(r => r.Id, r => r);

            Document.FieldRegionsMap = maps.FieldRegionMap?.ToArray();
            Document.FieldValueChunks = maps.FieldValueChunks;
            Document.Suggests = maps.Suggests;

            // Runs only after Fields, FieldsMap and FieldLinks are stored on Document.
            // ReverseFieldsMap is used only here and is not kept on Document.
            _fieldLinksAnalyzer.Analyze(Document.Fields, Document.FieldsMap, maps.ReverseFieldsMap, Document.FieldLinks);

            Document.RegionsMap = _mapsBuilder.BuildRegionHierarchy(maps.Regions?.ToArray());

            // Rules are read from Document, so BuildRules must run first; otherwise the error
            // builder receives null here.
            var errorMaps = _mapsBuilder.BuildErrors(maps, _serviceDocument.Errors, Document.Rules?.Values.ToArray(),
                _template, _serviceDocument);
            // A null result returns after fields and regions are already set, leaving only Errors
            // and FieldErrorsMap unset.
            if (errorMaps == null)
                return;

            Document.Errors = errorMaps.Errors?.ToDictionary(e => e.Id, e => e);
            Document.FieldErrorsMap = errorMaps.FieldErrorMap?.ToArray();
        }

        public void BuildRulesMap()
        {
            if (Document == null)
                throw new InvalidOperationException(InitBuildNotRunMessage);
            // Returns and leaves FieldRulesMap unset when BuildRules has not run.
            if (Document.Rules == null)
                return;

            Document.FieldRulesMap = _ruleMapBuilder.Build(Document.Rules?.Values.ToArray());
        }

        public void BuildRulesLocks()
        {
            if (Document == null)
                throw new InvalidOperationException(InitBuildNotRunMessage);
            // Locks need both the rules and the fields from BuildFieldRegionErrorMaps; if either
            // is missing, FieldRulesLock stays unset.
            if (Document.Rules == null || Document.Fields == null)
                return;

            Document.FieldRulesLock = _ruleLockExtractor.Extract(Document.Fields.Values.ToArray(), Document.FieldsMap,
                Document.FieldValueChunks, Document.Rules);
        }

        /// <summary>
        /// Result of the current build. Only InitBuild replaces it, and callers read it after
        /// running the steps they need.
        /// </summary>
        public Models.Document.Document Document { get; private set; }
    }
}
