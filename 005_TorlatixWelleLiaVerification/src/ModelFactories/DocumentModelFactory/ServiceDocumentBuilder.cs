/*
 * Converts the verification model Document into the service document, the reverse of the model
 * builder. InitBuild keeps the source model and creates an empty service document. FillBaseInfo
 * copies scalar values and converts named properties, action infos, operator info and pages.
 * UnmapFields then rebuilds the sections from the model's fields. Both fill steps return without
 * doing anything when there is no source or target.
 */
using System;
using System.Linq;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory.Converters;
using Torlatix.WelleLia.Verification.Models.Document;
using Document = Torlatix.WelleLia.Verification.Models.Document.Document;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public class ServiceDocumentBuilder : IServiceDocumentBuilder
    {
        private readonly IDocumentConverters _converters;
        private readonly IServiceFieldFactory _fieldFactory;
        /// <summary>
        /// Source model from the last InitBuild called with a non-null argument; a null call does
        /// not clear it.
        /// </summary>
        private Models.Document.Document _document;
        private readonly IFieldUtils _fieldUtils;
        
        private const string ConvertersBrokenMessage = "_converters are broken";

        public ServiceDocumentBuilder(IDocumentConverters converters, IServiceFieldFactory fieldFactory, IFieldUtils fieldUtils)
        {
            _converters = converters;
            _fieldFactory = fieldFactory;
            _fieldUtils = fieldUtils;
        }

        public void InitBuild(Models.Document.Document document)
        {
            // A null model sets Document to null and leaves _document as it was. The later steps
            // then return early because Document is null.
            if (document == null)
            {
                Document = null;
                return;
            }
            
            Document = new BusinessModels.DocumentDataScheme.Document();
            _document = document;
        }

        public void FillBaseInfo()
        {
            // The converters are checked before the null-document check, so a broken set throws
            // even when there is nothing to fill.
            if (_converters.NamedPropertiesToServiceConverter == null ||
                _converters.ActionInfoToServiceConverter == null ||
                _converters.OperatorInfoToServiceConverter == null ||
                _converters.PagesToServiceConverter == null)
                throw new InvalidOperationException(ConvertersBrokenMessage);

            if (_document == null || Document == null)
                return;

            Document.Id = _document.Id;
            Document.TemplateId = _document.TemplateId;
            Document.ExternalId = _document.ExternalId;
            Document.TemplateVersion = _document.TemplateVersion;
            Document.Comment = _document.Comment;
            // HasChanges is inverted back into Unchanged.
            Document.Unchanged = !_document.HasChanges;
            Document.UseForTraining = _document.UseForTraining;

            Document.NamedProperties = _converters.NamedPropertiesToServiceConverter.Convert(_document.NamedProperties);
            // The service property is spelled CreatInfo and receives the model's CreateInfo.
            Document.CreatInfo = _converters.ActionInfoToServiceConverter.Convert(_document.CreateInfo);
            Document.EditInfo = _converters.ActionInfoToServiceConverter.Convert(_document.EditInfo);
            Document.RecognizeInfo = _converters.ActionInfoToServiceConverter.Convert(_document.RecognizeInfo);
            Document.VerifyInfo = _converters.ActionInfoToServiceConverter.Convert(_document.VerifyInfo);
            Document.ExportInfo = _converters.ActionInfoToServiceConverter.Convert(_document.ExportInfo);
            Document.OperatorInfo = _converters.OperatorInfoToServiceConverter.Convert(_document.OperatorInfo);
            Document.Pages = _converters.PagesToServiceConverter.Convert(_document.Pages);
        }

        public void UnmapFields()
        {
            if (_document == null || Document == null)
                return;

            // Each entry that GetFieldsForParent returns for parent -1 is passed, together with
            // the whole model, to CreateField, which builds one service section. A null result
            // leaves Sections null.
            var sections = _fieldUtils.GetFieldsForParent(_document, -1);
            Document.Sections = sections?.Select(s => _fieldFactory.CreateField(s, _document)).ToArray();
        }

        public BusinessModels.DocumentDataScheme.Document Document { get; private set; }
    }
}
