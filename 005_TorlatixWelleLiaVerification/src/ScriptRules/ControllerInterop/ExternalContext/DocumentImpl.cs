using System;
using System.Linq;
using System.Runtime.InteropServices;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Errors;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Autofac;
using TORLATIX.WelleLia;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.App_GlobalResources;
namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext
{
    /// <summary>
    /// Класс, представляющий экземпляр документа. Создается на основе Модели данных <see cref="Document"/>
    /// </summary>
    [Guid(ComGuids.DocumentImpl)]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IDocument))]
    [ProgId(ComGuids.DocumentImplProgId)]
    public class DocumentImpl : IDocument
    {
        /// <summary>
        /// Bit tested in Document.Flags by IsExcludedFromAutomaticAssembling.
        /// </summary>
        private const int SkipAssemblyFlag = 0x2000000;

        private readonly IApplicationServer _appServer;
        private readonly IFileServiceWrapper _fileService;
        private readonly RequestInfo _requestInfo;
        private readonly ExecutionContext _executionContext;
        private readonly Func<IBatchExtended> _currentBatchFactory;
        private readonly IScriptCacheStorage<int, Template[]> _templatesCache;
        private readonly IScriptCacheStorage<int, BusinessModels.ServiceModels.Document> _documentCache;
        private readonly IScriptCacheStorage<int, BusinessModels.DocumentDataScheme.Document> _documentFileServiceCache;
        private readonly Func<int, FileServiceObjectType, IUserAttachments> _currentAttachmentsFactory;
        private readonly Func<Template, IDocumentDefinitionInfo> _documentDefinitionInfoFactory;
        private readonly Func<int, int, IStageInfo> _stageInfoFactory;
        private readonly int _documentId;
        private readonly ILifetimeScope _scope;

        /// <summary>
        /// Read from the execution context on every access, so it reflects the document currently
        /// held by the rules result.
        /// </summary>
        private Models.Document.Document DocumentModel => _executionContext.CommonExecutionContext.ScriptRulesResult.Document;


        public DocumentImpl(IApplicationServer appServer, IFileServiceWrapper fileService, RequestInfo requestInfo, ExecutionContext executionContext, Func<IBatchExtended> currentBatchFactory, IScriptCacheStorage<int, Template[]> templatesCache, IScriptCacheStorage<int, BusinessModels.ServiceModels.Document> documentCache, Func<int, FileServiceObjectType, IUserAttachments> currentAttachmentsFactory, Func<Template, IDocumentDefinitionInfo> documentDefinitionInfoFactory, IScriptCacheStorage<int, BusinessModels.DocumentDataScheme.Document> documentFileServiceCache, ILifetimeScope scope, Func<int, int, IStageInfo> stageInfoFactory)
        {
            _appServer = appServer;
            _fileService = fileService;
            _requestInfo = requestInfo;
            _executionContext = executionContext;
            _currentBatchFactory = currentBatchFactory;
            _templatesCache = templatesCache;
            _documentCache = documentCache;
            _currentAttachmentsFactory = currentAttachmentsFactory;
            _documentDefinitionInfoFactory = documentDefinitionInfoFactory;
            _documentFileServiceCache = documentFileServiceCache;
            _scope = scope;
            _stageInfoFactory = stageInfoFactory;
            // The id is fixed at construction and keys the document caches below, even if the
            // context document changes later.
            _documentId = _executionContext.CommonExecutionContext.ScriptRulesResult.Document.Id;
        }


        #region IDocument

        /// <summary>
        /// Возвращает значение свойства документа.
        /// </summary>
        /// <param name="name">Имя свойства.</param>
        /// <returns>Значение свойства.</returns>
        public object Property(string name)
        {
            switch (name)
            {
                // Each time and user property returns null when the matching info record is
                // missing.
                case "Exported":
                    return DocumentModel.ExportInfo?.Time;
                case "ExportedBy":
                    return DocumentModel.ExportInfo?.FullUserName;
                case "Recognized":
                    return DocumentModel.RecognizeInfo?.Time;
                case "RecognizedBy":
                    return DocumentModel.RecognizeInfo?.FullUserName;
                case "Created":
                    return DocumentModel.CreateInfo?.Time;
                case "CreatedBy":
                    return DocumentModel.CreateInfo?.FullUserName;
                case "Modified":
                    return DocumentModel.EditInfo?.Time;
                case "ModifiedBy":
                    return DocumentModel.EditInfo?.FullUserName;
                case "Verified":
                    return DocumentModel.VerifyInfo?.Time;
                case "VerifiedBy":
                    return DocumentModel.VerifyInfo?.FullUserName;
                case "TotalSymbolsCount":
                    return TotalSymbolsCount;
                case "UncertainSymbolsCount":
                    return UncertainSymbolsCount;
                case "RecognizedSymbolsCount":
                    return RecognizedSymbolsCount;
                case "Comment":
                    return Comment;
                case "ProcessingErrors":
                    return ProcessingErrors;
                case "ProcessingWarnings":
                    return ProcessingWarnings;
                // ProcessingState is listed but falls through to the default, so it raises the
                // same missing-property error as an unknown name.
                case "ProcessingState":
                default:
                    throw new ScriptRuleException(new ArgumentException(
                        App_GlobalResources.Rules.ScriptDocumentNotHaveProperty.Replace("%0", name)),
                        "IDocument.Property(String _name)");
            }
        }


        #endregion IDocument
        #region IDocument_Impl

        /// RemoteDisabled: аргумент _name в скриптах не используется
        /// <summary>
        /// Возвращает поле документа.
        /// </summary>
        /// <param name="_name">Имя поля.</param>
        /// <returns>Поле.</returns>
        public IField Field(string _name)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.CannotAccessFieldsNotSpecifiedInRuleSettings),
                "IDocument.Field(String _name)");
        }

        /// RemoteDisabled: аргумент _name в скриптах не используется
        /// <summary>
        /// Проверяет наличие поля с заданным именем.
        /// </summary>
        /// <param name="_name">Имя поля.</param>
        /// <returns></returns>
        public bool HasField(string _name)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.CannotAccessFieldsNotSpecifiedInRuleSettings),
                "IDocument.HasField(String _name)");
        }

        /// RemoteDisabled
        /// <summary>
        /// Метод не поддерживается на сервере.
        /// </summary>
        public void SaveAs(string _fileName, object _options = null)
        {
            throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented),
                "IDocument.SaveAs(String _fileName, Object _options)");
        }

        /// RemoteDisabled: аргумент Name в скриптах не используется
        /// <summary>
        /// Возвращает значение поля, помеченного как ключевое в описании класса. 
        /// Метод подобен IDocument.Field (Name).Value, но работает быстрее. 
        /// </summary>
        public object IndexedItemValue(string Name)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.CannotAccessFieldsNotSpecifiedInRuleSettings),
                "IDocument.IndexedItemValue(String Name)");
        }

        /// <summary>
        /// Проверяет, разрешены ли в серверной лицензии TORLATIX WelleLia выбранные модули распознавания данного опознавателя.
        /// </summary>
        public bool IsModuleAllowedByLicense(string _authorId, string _moduleName)
        {
            throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented),
                "IDocument.IsModuleAllowedByLicense(String _authorId, String _moduleName)");
        }

        /// <summary>
        /// Создает новый экземпляр объекта IExportImageSavingOptions.
        /// </summary>
        public IExportImageSavingOptions
            NewImageSavingOptions()
        {
            throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented),
                "IDocument.NewImageSavingOptions()");
        }

        /// RemoteDisabled: аргумент _name в скриптах не используется
        /// <summary>
        /// Возвращает список значений всех полей, имеющих заданное имя.
        /// </summary>
        public IVARIANTArray IndexedItemValues(string _name)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.CannotAccessFieldsNotSpecifiedInRuleSettings),
                "IDocument.IndexedItemValues(String _name)");
        }

        /// <summary>
        /// Перезапускает проверку правил верификации для документа.
        /// </summary>
        /// RemoteDisabled
        public void CheckRules()
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyAReadonlyFieldNoName),
                "IDocument.CheckRules()");
        }


        /// <summary>
        /// Предпринимает попытку исправить ошибки сборки документа.
        /// </summary>
        /// RemoteDisabled: аргумент _reserved в скриптах не используется
        public void Repair(object _reserved = null)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyAReadonlyFieldNoName),
                "IDocument.Repair(Object _reserved)");
        }

        /// RemoteDisabled
        /// <summary>
        /// Преобразует данные документа в ADRR, ADSTIF, PDF или TXT/ASCII.
        /// <para>Метод не поддерживается на сервере.</para>
        /// </summary>
        public byte[] SaveAsStream(object _options = null)
        {
            throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented),
                "IDocument.SaveAsStream(Object _options)");
        }


        /// RemoteDisabled
        /// <summary>
        /// Осуществляет сериализацию документа в XML-файл.
        /// </summary>
        public void SaveXmlToFile(string _fileName)
        {
            throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented),
                "IDocument.SaveXmlToFile(String _fileName)");
        }

        /// RemoteDisabled
        /// <summary>
        /// Осуществляет сериализацию документа в XML-файл.
        /// </summary>
        public void SaveXmlToFileStorage()
        {
            throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented),
                "IDocument.SaveXmlToFileStorage()");
        }

        /// RemoteDisabled
        /// <summary>
        /// Метод не поддерживается на сервере.
        /// <para>Добавляет файл в список файлов экспорта.</para>
        /// </summary>
        /// <param name="_file">Путь и имя файла с результатами экспорта.</param>
        /// <param name="_name">Имя файла, который будет добавлен.</param>
        /// <param name="_replaceIfExists">Флаг, значение которого true - если файл нужно заменить, false - в противном случае.</param>
        public void AddFileToExportResults(string _file, string _name, Boolean _replaceIfExists)
        {
            throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented),
                "IDocument.AddFileToExportResults(String _file, String _name, Boolean _replaceIfExists)");
        }

        /// RemoteDisabled
        /// <summary>
        /// Применяет заданный шаблон к документу. 
        /// </summary>
        public void ApplyTemplate(string _templateName)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyAReadonlyFieldNoName),
                "IDocument.ApplyTemplate(String _templateName)");
        }

        /// <summary>
        /// Возвращает коллекцию страниц документа.
        /// </summary>
        public IPages Pages => new Pages(DocumentModel.Pages.Select(page => page.Id).ToArray(), _executionContext.CommonExecutionContext);

        /// RemoteDisabled
        /// <summary>
        /// Содержит описания полей первого уровня вложенности документа.
        /// </summary>
        public IFields Children => throw new ScriptRuleException(new NotSupportedException(Rules.CannotAccessFieldsNotSpecifiedInRuleSettings), "IDocument.get_Children()");

        /// RemoteDisabled
        /// <summary>
        /// Содержит разделы, найденные при сборке документа. Разделы содержат поля, найденные на документе.
        /// <para>Каждый раздел соответствует документу в пакете.</para>
        /// </summary>
        public IFields Sections => throw new ScriptRuleException(new NotSupportedException(Rules.CannotAccessFieldsNotSpecifiedInRuleSettings), "IDocument.get_Sections()");

        /// RemoteDisabled
        /// <summary>
        /// Не поддерживается на сервере.
        /// </summary>
        public IBatchItem AsBatchItem => throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented), "IDocument.get_AsBatchItem()");

        /// <summary>
        /// Проверяет, собран ли документ без ошибок сборки.
        /// </summary>
        public bool IsAssembled => AssemblingErrors.Count == 0;

        /// <summary>
        /// Always false, whatever the document state.
        /// </summary>
        public bool IsVerified => false; // Не поддерживается на сервере
        public bool IsExported => false; // Не поддерживается на сервере

        /// RemoteDisabled
        /// Аналогичен свойству DefinitionName
        public string TemplateName => DefinitionName;


        /// <summary>
        /// Возвращает имя описания класса документа.
        /// </summary>
        public string DefinitionName => Template?.Name ?? string.Empty;

        /// <summary>
        /// Same cache-then-load pattern as DocumentDefinitionInfoArray, using the project id of the
        /// request.
        /// </summary>
        private Template[] Templates
        {
            get
            {
                if (!_templatesCache.ContainsKey(_requestInfo.ProjectId))
                {
                    Template[] templates = _appServer.RunServiceMethod(service => service.GetTemplates(_requestInfo.ProjectId));
                    _templatesCache.Add(_requestInfo.ProjectId, templates);
                }

                return _templatesCache[_requestInfo.ProjectId];
            }
        }
        /// <summary>
        /// Тип текущего шаблона документа.
        /// Для неклассифицированных документов вернет null
        /// </summary>
        private Template Template => Templates.FirstOrDefault(t => t.Id == DocumentModel.TemplateId);

        /// <summary>
        /// Service-side document, fetched once per document id and then read from the cache; the
        /// symbol counts, flags, priority and properties all come from it.
        /// </summary>
        private BusinessModels.ServiceModels.Document Document
        {
            get
            {
                if (!_documentCache.ContainsKey(_documentId))
                {
                    BusinessModels.ServiceModels.Document document = _appServer.RunServiceMethod(service => service.GetDocument(_requestInfo.SessionId, _requestInfo.BatchId, _documentId));
                    _documentCache.Add(_documentId, document);
                }

                return _documentCache[_documentId];
            }
        }

        /// <summary>
        /// Document data from the file service, cached separately from the service document under
        /// the same id.
        /// </summary>
        private BusinessModels.DocumentDataScheme.Document FileServiceDocument
        {
            get
            {
                if (!_documentFileServiceCache.ContainsKey(_documentId))
                {
                    BusinessModels.DocumentDataScheme.Document document = _fileService.LoadDocument(_requestInfo.SessionId, _requestInfo.ProjectId,
                        _requestInfo.BatchId, _documentId);
                    _documentFileServiceCache.Add(_documentId, document);
                }

                return _documentFileServiceCache[_documentId];
            }
        }
        /// <summary>
        /// Возвращает сообщения об ошибках обработки документа.
        /// </summary>
        public string ProcessingErrors => FileServiceDocument.ProcessingErrors ?? string.Empty;

        /// <summary>
        /// Возвращает сообщения о предупреждениях обработки документа.
        /// </summary>
        public string ProcessingWarnings => FileServiceDocument.ProcessingWarnings ?? string.Empty;

        /// <summary>
        /// Возвращает количество символов в документе.
        /// </summary>
        public int TotalSymbolsCount => Document.TotalSymbols;

        /// <summary>
        /// Возвращает количество распознанных символов в документе.
        /// </summary>
        public int RecognizedSymbolsCount => Document.RecognizedSymbols;

        /// <summary>
        /// Возвращает количество неуверенно распознанных символов в документе.
        /// </summary>
        public int UncertainSymbolsCount => Document.UncertainSymbols;

        /// <summary>
        /// Возвращает количество символов требующих внимания при верификации.
        /// </summary>
        public int SymbolsForVerificationCount => Document.VerificationSymbols;

        /// <summary>
        /// Возвращает свойство документа Id.
        /// </summary>
        public string Id => Document.Id.ToString();

        /// <summary>
        /// Возвращает имя пачки документа.
        /// </summary>
        public string BatchName => Batch.Name;

        /// <summary>
        /// Возвращает свойство Batch документа.
        /// </summary>
        public IBatch Batch => _currentBatchFactory();

        /// RemoteDisabled
        /// <summary>
        /// Возвращает объект IProperties.
        /// </summary>
        public IProperties Properties
        {
            get
            {
                // A null property list yields an empty Properties collection instead of failing.
                var properties = Document.Properties?.Select(prop => (prop.Name, prop.Value));
                return new Properties(properties ?? Enumerable.Empty<(string, string)>());
            }
        }

        /// RemoteDisabled
        public string get_RegistrationProperty(string name)
        {
            return RegistrationProperties.Get(name);
        }

        /// RemoteDisabled
        /// <summary>
        /// Свойства регистрации.
        /// </summary>
        public IProperties RegistrationProperties => Properties;

        /// RemoteDisabled
        /// <summary>
        /// Содержит результат проверки заранее заданных бизнес-правил.
        /// </summary>
        public IActionResult Action => null; // На сервере не используется

        /// RemoteDisabled
        /// <summary>
        /// Содержит ошибки, обнаруженные на ключевых полях, из которых не удалось собрать документ.
        /// </summary>
        public IAssemblingErrors AssemblingErrors => new AssemblingErrors(DocumentModel.Errors.Values.OfType<Models.Document.Errors.KeyFieldAssemblingError>(), FileServiceDocument.AssemblingErrors.Where(error => error.Type != AssemblingErrorType.KeyValuesMismatch));
        // KeyValuesMismatch бывают не только у ключевых, но и у страниц
        /// RemoteDisabled
        /// <summary>
        /// Исключает документ из автоматической сборки.
        /// </summary>
        public bool IsExcludedFromAutomaticAssembling
        {
            // Any nonzero result of the mask counts as excluded.
            get { return (Document.Flags & SkipAssemblyFlag) > 0; }
            set
            {
                throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyAReadonlyFieldNoName),
                    "IDocument.set_IsExcludedFromAutomaticAssembling(Boolean _isExcludedFromAutomaticAssembling)");
            }
        }

        /// RemoteDisabled
        /// <summary>
        /// Возвращает комментарий к документу.
        /// </summary>
        public string Comment
        {
            get { return DocumentModel.Comment; }
            // Every setter throws, so the document stays read-only to scripts.
            set { throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyAReadonlyFieldNoName), "IDocument.set_Comment(String _comment)"); }
        }

        /// <summary>
        /// Содержит признак наличия ошибок на документе.
        /// </summary>
        public bool HasErrors => DocumentModel.Errors.Values.Any(val => (val as FieldError)?.Severity == ErrorSeverity.Error || !(val is FieldError) );

        /// <summary>
        /// Содержит признак наличия предупреждений на документе.
        /// </summary>
        public bool HasWarnings => DocumentModel.Errors.Values.Any(val => (val as FieldError)?.Severity == ErrorSeverity.Warning);

        /// <summary>
        /// Содержит информацию об этапе.
        /// </summary>
        public IStageInfo StageInfo => Batch.StageInfo;

        /// <summary>
        /// Содержит индекс документа во вложении.
        /// </summary>
        public int Index => Document.DocIndex;

        /// <summary>
        /// Возвращает приоритет обработки документа.
        /// </summary>
        public TProcessingPriority Priority
        {
            // Cast without range checking, so an unknown stored value passes through as an
            // undefined enum value.
            get { return (TProcessingPriority)Document.Priority; }
            set { throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyAReadonlyFieldNoName), "IDocument.set_Priority(TProcessingPriority _priority)"); }
        }

        /// <summary>
        /// Возвращает информационный объект IDocumentDefinitionInfo описания класса документа, к которому принадлежит документ.
        /// </summary>
        public IDocumentDefinitionInfo DocumentDefinition => _documentDefinitionInfoFactory(Template);

        /// RemoteDisabled
        /// <summary>
        /// Возвращает true если документ был хотя бы раз распознан текущим компонентом.
        /// </summary>
        public bool IsRecognized => true; // Не поддерживается на сервере, но не критично

        /// RemoteDisabled
        /// <summary>
        /// Возвращает true если документ был хотя бы раз проанализирован текущим компонентом.
        /// </summary>
        public bool IsAnalyzed => true; // Не поддерживается на сервере, но не критично

        /// RemoteDisabled
        /// <summary>
        /// Отсутствуют непрепарированные страницы
        /// </summary>
        public bool HasUnpreparedImages => false; // Не поддерживается на сервере, но не критично

        /// RemoteDisabled
        /// <summary>
        /// Содержит ошибки, обнаруженные при выполнении правил верификации. 
        /// </summary>
        public IRuleErrors RuleErrors => throw new ScriptRuleException(new NotSupportedException(Rules.NotAvailableForThisScriptType), "IDocument.get_RuleErrors()");

        /// RemoteDisabled
        /// <summary>
        /// Возвращает вложения, относящиеся к текущему документу.
        /// </summary>
        public IUserAttachments Attachments => _currentAttachmentsFactory(_documentId, FileServiceObjectType.VerificationScriptToDocument);

        /// RemoteDisabled
        /// <summary>
        /// Свойство InternalId не реализуется в скриптах. В случае обращения к этому свойству генерируется exception.
        /// </summary>
        public int InternalId => throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented), "IDocument.get_InternalId()");
        /// <summary>
        /// A new batch is built through the factory on each read to get the batch type id.
        /// </summary>
        public IStageInfo PreviousStageInfo => _stageInfoFactory(_currentBatchFactory().BatchTypeId, Document.PreviousStageId);
        public int ProhibitedUserId => Document.ProhibitedUserId;
        /// RemoteDisabled
        /// Документ был использован для дообучения.
        public bool IsUsedForTraining { get; set; } = false;

        #endregion IDocument_Impl
    }
}
