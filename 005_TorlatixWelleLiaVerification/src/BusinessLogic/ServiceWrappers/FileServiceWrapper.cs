/*
 * Moves verification data to and from a remote file service, turning stored byte streams into
 * model objects and model objects back into XML. Public methods choose an object type, an object
 * id, a stream name and sometimes a version, then call the base class's LoadObject/LoadObjectAsync
 * or SaveObject/SaveObjectAsync. Payloads are mostly UTF-8 XML. Form layouts are UTF-16 after a
 * two-byte prefix, and invoice settings are read either way. Batch types and project properties
 * are cached in the process-wide MemoryCache, while templates go into the injected cache storage.
 * The refresh methods first create a subtask through the server request repository, then store the
 * serialized batch operation under the new subtask id, and only then run or process it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.Serialization;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.BatchOperationScheme;
using Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.BusinessModels.ProjectPropertiesScheme;
using Torlatix.WelleLia.Verification.BusinessModels.RoutingScheme;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Utils;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using System.Runtime.Caching;
using Torlatix.WelleLia.Verification.BusinessModels.FormScheme;
using Torlatix.WelleLia.Verification.BusinessModels.InvoiceSettings;
using Document = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Document;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
  /// <summary>
  /// The base class receives the application server address, both handler suffixes, the
  /// client-certificate settings and extra headers from the config, so this class only picks what
  /// to read or write and how to convert it.
  /// </summary>
  public sealed class FileServiceWrapper : FileServiceWrapperBase, IFileServiceWrapper
  {
    #region Fields and constants

    /// <summary>
    /// Stream names select one stream inside a stored object, so one object can hold several. For
    /// example, a task object is written under DocumentBody, RoutingInfo and VerificationRequest by
    /// different methods below.
    /// </summary>
    private const string DocumentStreamName = "DocumentBody";
    private const string ImageGrayscaleStreamName = "BlackWhiteImage";
    private const string ImageColorStreamName = "ColorImage";
    private const string PageTextStreamName = "RecognizedWords";
    /// <summary>
    /// Used both for refresh requests written to a new subtask and for line-item extrapolation
    /// requests written to an existing task.
    /// </summary>
    private const string AssemblingErrorCheckStreamName = "VerificationRequest";
    private const string TemplateStreamName = "TemplateBody";
    private const string LocalizationStreamName = "Localization";
    private const string FormStreamName = "FormLayoutBody";
    private const string RoutingStreamName = "RoutingInfo";
    private const string BatchTypeStreamName = "BatchTypeBody";
    private const string ProjectPropertiesStreamName = "ProjectProperties";
    private const string CustomFormHtmlStream = "CustomFormHtml";
    private const string CustomFormCssStream = "CustomFormCss";

    /// <summary>
    /// Used only for templates. Batch types and project properties use MemoryCache.Default instead.
    /// </summary>
    private readonly ICacheStorage cacheStorage;

    private const string TemplateCacheStorageName = "TemplateCache";
    /// <summary>
    /// Unlike the other stream names, this one carries a file extension and is used as it stands.
    /// </summary>
    private const string InvoiceSettingsStreamName = "InvoiceSettings.xml";
    /// <summary>
    /// Creates subtasks and then runs or processes them for the refresh methods.
    /// </summary>
    private readonly IServerRequestRepository _serverRequestRepo;

    #endregion

    #region Constructors

    public FileServiceWrapper(IVerificationAuthInfoStorage authTicketStorage,
      ICommonConfig commonConfig,
      ICacheStorage cacheStorage,
      IServerRequestRepository serverRequestRepo,
      IHttpContextProvider provider)
      : base(provider, authTicketStorage, commonConfig.ApplicationServer, NonLocalizedResources.FileServiceHandlerSuffix, NonLocalizedResources.FileServiceExternalHandlerSuffix, commonConfig.UseClientCertificate, commonConfig.ClientCertificateThumbprint, commonConfig.GetAdditionalHeaders())
    {
      this.cacheStorage = cacheStorage;
      _serverRequestRepo = serverRequestRepo;
    }

    #endregion

    #region Loading objects

    /// <summary>
    /// Reads the DocumentBody stream of the document object without passing a version, then parses
    /// it as UTF-8 XML.
    /// </summary>
    public Document LoadDocument(int sessionId, int projectId, int batchId, int documentId)
    {
      var loadedDocument = LoadObject(sessionId, projectId, batchId, FileServiceObjectType.Document,
        DocumentStreamName, documentId);

      return parseDocument(loadedDocument);
    }

    public async Task<Document> LoadDocumentAsync(int sessionId, int projectId, int batchId, int documentId)
    {
      var loadedDocument = await LoadObjectAsync(sessionId, projectId, batchId, FileServiceObjectType.Document,
          DocumentStreamName, documentId).ConfigureAwait(false);

      return parseDocument(loadedDocument);
    }

    /// <summary>
    /// Reads the document stored on a task object at version 1, the same version SaveDocumentToTask
    /// writes.
    /// </summary>
    public Document LoadDocumentFromTask(int sessionId, int projectId, int batchId, int taskId)
    {
      var loadedDocument = LoadObject(sessionId, projectId, batchId, FileServiceObjectType.Task,
        DocumentStreamName, taskId, 1);

      return parseDocument(loadedDocument);
    }

    public async Task<Document> LoadDocumentFromTaskAsync(int sessionId, int projectId, int batchId, int taskId)
    {
      var loadedDocument = await LoadObjectAsync(sessionId, projectId, batchId, FileServiceObjectType.Task,
          DocumentStreamName, taskId, 1).ConfigureAwait(false);

      return parseDocument(loadedDocument);
    }

    /// <summary>
    /// The flag only switches between the color and the grayscale stream. The base call takes
    /// pageId as the object id, then pageVersion, then documentId.
    /// </summary>
    public byte[] LoadPageImage(int sessionId, int projectId, int batchId, int documentId, int pageId, int pageVersion, bool loadInColor)
    {
      var streamName = loadInColor ? ImageColorStreamName : ImageGrayscaleStreamName;

      return LoadObject(sessionId, projectId, batchId, FileServiceObjectType.Image, streamName, pageId, pageVersion, documentId);
    }

    public async Task<byte[]> LoadPageImageAsync(int sessionId, int projectId, int batchId, int documentId, int pageId, int pageVersion,
      bool loadInColor)
    {
      var streamName = loadInColor ? ImageColorStreamName : ImageGrayscaleStreamName;

      return await LoadObjectAsync(sessionId, projectId, batchId, FileServiceObjectType.Image, streamName, pageId, pageVersion, documentId).ConfigureAwait(false);
    }

    /// <summary>
    /// Passes an empty stream name, so the ImageThumbnail object type and the ids alone select the
    /// data.
    /// </summary>
    public byte[] LoadPageThumbnail(int sessionId, int projectId, int batchId, int documentId, int pageId, int pageVersion)
    {
      return LoadObject(sessionId, projectId, batchId, FileServiceObjectType.ImageThumbnail, string.Empty, pageId,
        pageVersion, documentId);
    }

    public async Task<byte[]> LoadPageThumbnailAsync(int sessionId, int projectId, int batchId, int documentId, int pageId,
      int pageVersion)
    {
      return await LoadObjectAsync(sessionId, projectId, batchId, FileServiceObjectType.ImageThumbnail, string.Empty, pageId,
          pageVersion, documentId).ConfigureAwait(false);
    }

    /// <summary>
    /// Recognized words are a stream of the page's Image object, read with version 0 and parsed as
    /// UTF-8 XML.
    /// </summary>
    public PageText LoadPageText(int sessionId, int projectId, int batchId, int documentId, int pageId)
    {
      var loadedText = LoadObject(sessionId, projectId, batchId, FileServiceObjectType.Image, PageTextStreamName, pageId, 0, documentId);

      return XmlTools.FromXml<PageText>(Encoding.UTF8.GetString(loadedText));
    }

    public async Task<PageText> LoadPageTextAsync(int sessionId, int projectId, int batchId, int documentId, int pageId)
    {
      var loadedText = await LoadObjectAsync(sessionId, projectId, batchId, FileServiceObjectType.Image, PageTextStreamName, pageId, 0, documentId).ConfigureAwait(false);

      return XmlTools.FromXml<PageText>(Encoding.UTF8.GetString(loadedText));
    }

    public BatchType LoadBatchType(int sessionId, int projectId, int batchTypeId)
    {
      // The cache is process-wide, and the sync and async variants build the same key, so either
      // one can fill the cache for the other. For example, session 12, project 3, batch type 0
      // gives the key "12_3_0".
      var cache = MemoryCache.Default;
      var cacheKey = $"{sessionId}_{projectId}_{batchTypeId}";
      var batchType = cache.Get(cacheKey) as BatchType;
      if (batchType == null)
      {
        var objectType = FileServiceObjectType.ExternalBatchType;
        var objectId = batchTypeId;
        // A batch type id of 0 means the project's own batch type, which is read from the Project
        // object with the project id as object id.
        if (batchTypeId == 0)
        {
          objectType = FileServiceObjectType.Project;
          objectId = projectId;
        }

        // Batch id 0 is passed because batch types are not tied to a batch.
        var loadedBatchType = LoadObject(sessionId, projectId, 0,
          objectType, BatchTypeStreamName, objectId, 1);
        batchType = XmlTools.FromXml<BatchType>(Encoding.UTF8.GetString(loadedBatchType));

        // Null results are not cached, so the next call asks the service again. Entries expire at
        // an absolute time 1740 minutes (29 hours) after they are added.
        if (batchType != null)
        {
          // MemoryCache.Add leaves an existing entry in place and returns false, so a concurrent
          // caller that filled the key first keeps its object.
          cache.Add(cacheKey, batchType, DateTime.Now.AddMinutes(1740));
        }
      }

      return batchType;
    }

    public ProjectProperties LoadProjectProperties(int sessionId, int projectId)
    {
      var cache = MemoryCache.Default;
      // The "_projectProps" suffix keeps these keys apart from batch type keys, which always end
      // in a number.
      var cacheKey = $"{sessionId}_{projectId}_projectProps";
      var projectProperties = cache.Get(cacheKey) as ProjectProperties;
      if (projectProperties == null)
      {
        var objectType = FileServiceObjectType.Project;
        var objectId = projectId;

        var loadedProjectProperties = LoadObject(sessionId, projectId, 0,
          objectType, ProjectPropertiesStreamName, objectId, 1);
        // A null parse result is returned to the caller but not cached, the same as for batch
        // types.
        projectProperties = XmlTools.FromXml<ProjectProperties>(Encoding.UTF8.GetString(loadedProjectProperties));

        if (projectProperties != null)
        {
          cache.Add(cacheKey, projectProperties, DateTime.Now.AddMinutes(1740));
        }
      }

      return projectProperties;
    }

    public async Task<BatchType> LoadBatchTypeAsync(int sessionId, int projectId, int batchTypeId)
    {
      var cache = MemoryCache.Default;
      var cacheKey = $"{sessionId}_{projectId}_{batchTypeId}";
      var batchType = cache.Get(cacheKey) as BatchType;
      if (batchType == null)
      {
        var objectType = FileServiceObjectType.ExternalBatchType;
        var objectId = batchTypeId;
        if (batchTypeId == 0)
        {
          objectType = FileServiceObjectType.Project;
          objectId = projectId;
        }

        var loadedBatchType = await LoadObjectAsync(sessionId, projectId, 0,
          objectType, BatchTypeStreamName, objectId, 1).ConfigureAwait(false);
        batchType = XmlTools.FromXml<BatchType>(Encoding.UTF8.GetString(loadedBatchType));

        if (batchType != null)
        {
          cache.Add(cacheKey, batchType, DateTime.Now.AddMinutes(1740));
        }
      }

      return batchType;
    }

    public async Task<DocumentDefinition> LoadTemplateAsync(int sessionId, int projectId, int templateId, int templateVersion)
    {
      // The cache key holds no session id, so cached templates are shared across sessions. For
      // example, project 5, template 7, version 2 gives "5_7_2".
      var fullId = getTemplateFullId(projectId, templateId, templateVersion);

      var template = cacheStorage.GetStorageEntity<DocumentDefinition>(TemplateCacheStorageName, fullId);

      if (template != null) return template;

      // В кэше шаблона нет - скачаем.
      var loadedTemplate = await LoadObjectAsync(sessionId, projectId, 0, FileServiceObjectType.Template,
          TemplateStreamName, templateId, templateVersion).ConfigureAwait(false);

      template = XmlTools.FromXml<DocumentDefinition>(Encoding.UTF8.GetString(loadedTemplate));

      // Положим шаблон в кэш.
      cacheStorage.AddOrUpdateStorageEntity(TemplateCacheStorageName, fullId, template);

      return template;
    }

    public async Task<Dictionary<string, string>> LoadTemplateLocalizationAsync(int sessionId, int projectId, int templateId, int templateVersion, int langId)
    {
      // Negative language ids are clamped to 0. For example, -1 reads the stream "Localization0.".
      if (langId < 0)
      {
        langId = 0;
      }

      // The stream name is the prefix, the language id and a trailing dot. For example, langId 2
      // gives "Localization2.".
      var loadedLocalization = await LoadObjectAsync(sessionId, projectId, 0, FileServiceObjectType.Template,
        string.Format("{0}{1}.", LocalizationStreamName, langId), templateId, templateVersion).ConfigureAwait(false);

      return parseLocalization(loadedLocalization);
    }

    public Dictionary<string, string> LoadTemplateLocalization(int sessionId, int projectId, int templateId,
      int templateVersion, int langId)
    {
      if (langId < 0)
      {
        langId = 0;
      }

      // Same stream naming as the async variant, built with interpolation instead of
      // string.Format.
      var loadedLocalization = LoadObject(sessionId, projectId, 0, FileServiceObjectType.Template,
        $"{LocalizationStreamName}{langId}.", templateId, templateVersion);

      return parseLocalization(loadedLocalization);
    }

    public FormLayouts LoadForm(int sessionId, int projectId, int templateId, int templateVersion)
    {
      var loadedForm = LoadObject(sessionId, projectId, 0, FileServiceObjectType.Template,
        FormStreamName, templateId, templateVersion);

      // Drops the first two bytes and decodes the rest as UTF-16 little-endian before parsing.
      return XmlTools.FromXml<FormLayouts>(System.Text.Encoding.Unicode.GetString(
        loadedForm.Skip(2).ToArray())); // Пропускаем BOM
    }

    public string LoadEulaText(string streamName)
    {
      // EULA objects use zero for the session, project and batch ids. The caller picks the stream
      // name, and the object id is 1.
      var loadedEula = LoadObject(0, 0, 0, FileServiceObjectType.Eula, streamName, 1);

      return System.Text.Encoding.UTF8.GetString(loadedEula);
    }

    public EulaSettings LoadEulaSettings()
    {
      var loadedEula = LoadObject(0, 0, 0, FileServiceObjectType.Eula, "EulaSettings", 1);
      // An empty or missing response yields null instead of an XML parse error. The second check
      // also catches bytes that decode to an empty string.
      if (loadedEula == null || loadedEula.Length == 0) return null;

      var settingsXml = Encoding.UTF8.GetString(loadedEula);
      if (string.IsNullOrEmpty(settingsXml)) return null;
      return XmlTools.FromXml<EulaSettings>(settingsXml);
    }

    public async Task<string> LoadEulaTextAsync(string streamName)
    {
      // Mirrors LoadEulaText. Unlike the settings loaders, it does not check for an empty response
      // before decoding.
      var loadedEula = await LoadObjectAsync(0, 0, 0, FileServiceObjectType.Eula, streamName, 1).ConfigureAwait(false);

      return System.Text.Encoding.UTF8.GetString(loadedEula);
    }

    public async Task<EulaSettings> LoadEulaSettingsAsync()
    {
      var loadedEula = await LoadObjectAsync(0, 0, 0, FileServiceObjectType.Eula, "EulaSettings", 1).ConfigureAwait(false);
      if (loadedEula == null || loadedEula.Length == 0) return null;

      var settingsXml = Encoding.UTF8.GetString(loadedEula);
      if (string.IsNullOrEmpty(settingsXml)) return null;
      return XmlTools.FromXml<EulaSettings>(settingsXml);
    }

    public async Task<FormLayouts> LoadFormAsync(int sessionId, int projectId, int templateId, int templateVersion)
    {
      // Same decoding as LoadForm: two leading bytes are skipped and the rest is read as UTF-16.
      var loadedForm = await LoadObjectAsync(sessionId, projectId, 0, FileServiceObjectType.Template,
          FormStreamName, templateId, templateVersion).ConfigureAwait(false);

      return XmlTools.FromXml<FormLayouts>(System.Text.Encoding.Unicode.GetString(
        loadedForm.Skip(2).ToArray())); // Пропускаем BOM
    }

    #endregion

    #region Sending objects

    public void SaveDocument(int sessionId, int projectId, int batchId, int documentId, int documentVersion, Document document)
    {
      // Serializes with the docData prefix bound to urn:docData. The third ToXml argument is false
      // for every save in this class.
      var namespaces = new XmlSerializerNamespaces();
      namespaces.Add("docData", "urn:docData");

      SaveObject(sessionId, projectId, batchId, FileServiceObjectType.Document,
        DocumentStreamName, documentId, documentVersion, XmlTools.ToXml(document, namespaces, false));
    }

    public async Task SaveDocumentAsync(int sessionId, int projectId, int batchId, int documentId, int documentVersion, Document document)
    {
      var namespaces = new XmlSerializerNamespaces();
      namespaces.Add("docData", "urn:docData");

      // Writes the document under the given document id and the version the caller supplies,
      // unlike task saves, which always use version 1.
      await SaveObjectAsync(sessionId, projectId, batchId, FileServiceObjectType.Document,
          DocumentStreamName, documentId, documentVersion, XmlTools.ToXml(document, namespaces, false)).ConfigureAwait(false);
    }

    public void SaveDocumentToTask(int sessionId, int projectId, int batchId, int taskId, Document document)
    {
      var namespaces = new XmlSerializerNamespaces();
      namespaces.Add("docData", "urn:docData");

      // Always writes version 1 of the task object, matching LoadDocumentFromTask.
      SaveObject(sessionId, projectId, batchId, FileServiceObjectType.Task,
        DocumentStreamName, taskId, 1, XmlTools.ToXml(document, namespaces, false));
    }

    public async Task SaveDocumentToTaskAsync(int sessionId, int projectId, int batchId, int taskId, Document document)
    {
      var namespaces = new XmlSerializerNamespaces();
      namespaces.Add("docData", "urn:docData");

      await SaveObjectAsync(sessionId, projectId, batchId, FileServiceObjectType.Task,
        DocumentStreamName, taskId, 1, XmlTools.ToXml(document, namespaces, false)).ConfigureAwait(false);
    }

    public async Task<CheckRulesRequestStatus> RefreshTaskStateAsSubtaskAsync(int sessionId, int projectId, int batchId, BatchOperation batchOperation, int[] newDocIds)
    {
      var namespaces = new XmlSerializerNamespaces();
      namespaces.Add("batchItemRequest", "urn:batchItemRequest");

      // The request is serialized before the subtask exists, so the saved content does not depend
      // on the subtask id.
      var fileContent = XmlTools.ToXml(batchOperation, namespaces, false);

      // Verifies the operation's documents except the new ones. For example, ids {1,2,3} with
      // newDocIds {3} give {1,2}. Except also removes duplicate ids, and a null Document list
      // leaves DocIds null.
      var docIdsToVerify = batchOperation.Document?.Select(d => d.Id);

      if (newDocIds != null)
      {
        docIdsToVerify = docIdsToVerify?.Except(newDocIds);
      }

      // Stage external id 950 and priority 3 are fixed here and in CreateRefreshTaskAsync, so a
      // change must be made in both.
      var request = new SubtaskInfo()
      {
        BatchId = batchId,
        SessionId = sessionId,
        DocIds = docIdsToVerify?.ToArray(),
        StageExternalId = 950,
        Priority = 3
      };
      var subtaskId = await _serverRequestRepo.CreateSubtaskAsync(request).ConfigureAwait(false);

      // A subtask id below 1 means creation failed. Nothing is saved and Failed is returned.
      if (subtaskId < 1)
      {
        return CheckRulesRequestStatus.Failed;
      }

      // The request body is written to the new subtask's VerificationRequest stream before
      // RunSubtask is called. Its status becomes the result.
      await SaveObjectAsync(sessionId, projectId, batchId, FileServiceObjectType.Task, AssemblingErrorCheckStreamName,
        subtaskId, 1, fileContent).ConfigureAwait(false);

      return await _serverRequestRepo.RunSubtask(subtaskId, sessionId).ConfigureAwait(false);

    }
    /// <summary>
    /// Prepares the same request and subtask as RefreshTaskStateAsSubtaskAsync but returns an int:
    /// -1 when creation fails, otherwise the value from ProcessSubtask. Under Windows
    /// authentication it calls the repository's synchronous methods instead of the async ones.
    /// </summary>
    public async Task<int> CreateRefreshTaskAsync(int sessionId, int projectId, int batchId, BatchOperation batchOperation, int[] newDocIds)
    {
      var namespaces = new XmlSerializerNamespaces();
      namespaces.Add("batchItemRequest", "urn:batchItemRequest");
      var fileContent = XmlTools.ToXml(batchOperation, namespaces, false);
      var docIdsToVerify = batchOperation.Document?.Select(d => d.Id);
      if (newDocIds != null)
      {
        docIdsToVerify = docIdsToVerify?.Except(newDocIds);
      }
      var request = new SubtaskInfo()
      {
        BatchId = batchId,
        SessionId = sessionId,
        DocIds = docIdsToVerify?.ToArray(),
        StageExternalId = 950,
        Priority = 3
      };
      // Provider comes from the base class. IsWinAuth decides between the blocking and the awaited
      // repository call, both here and when processing.
      var subtaskId = Provider.IsWinAuth
        ? _serverRequestRepo.CreateSubtask(request)
        : await _serverRequestRepo.CreateSubtaskAsync(request).ConfigureAwait(false);
      if (subtaskId < 1)
      {
        return -1;
      }

      await SaveObjectAsync(sessionId, projectId, batchId, FileServiceObjectType.Task, AssemblingErrorCheckStreamName,
        subtaskId, 1, fileContent).ConfigureAwait(false);
      return Provider.IsWinAuth
        ? _serverRequestRepo.ProcessSubtask(sessionId, subtaskId)
        : await _serverRequestRepo.ProcessSubtaskAsync(sessionId, subtaskId).ConfigureAwait(false);
    }
    /// <summary>
    /// Writes the extrapolation request over an existing task's VerificationRequest stream at
    /// version 1. Nothing is created or run here.
    /// </summary>
    public void ExtrapolateLineItems(int sessionId, int projectId, int batchId, int taskId, LineItemsExtrapolationRequest extrapolationRequest)
    {
      var namespaces = new XmlSerializerNamespaces();
      namespaces.Add("lineItemsExtrapolation", "urn:lineItemsExtrapolation");

      SaveObject(sessionId, projectId, batchId, FileServiceObjectType.Task,
        AssemblingErrorCheckStreamName, taskId, 1, XmlTools.ToXml(extrapolationRequest, namespaces, false));
    }
    public async Task ExtrapolateLineItemsAsync(int sessionId, int projectId, int batchId, int taskId,
      LineItemsExtrapolationRequest extrapolationRequest)
    {
      // The async variant binds a different prefix and namespace URI, so its XML output differs
      // from ExtrapolateLineItems.
      var namespaces = new XmlSerializerNamespaces();
      namespaces.Add("extr", "urn:lineItemsExtrapolationRequest");

      await SaveObjectAsync(sessionId, projectId, batchId, FileServiceObjectType.Task,
        AssemblingErrorCheckStreamName, taskId, 1, XmlTools.ToXml(extrapolationRequest, namespaces, false)).ConfigureAwait(false);
    }

    public void SaveRoutingInformation(int sessionId, int projectId, int batchId, int taskId, RoutingInfo routingInfo)
    {
      // Rejects a null routing object before anything is serialized or sent.
      if (routingInfo == null)
      {
        throw new ArgumentNullException("routingInfo");
      }

      var namespaces = new XmlSerializerNamespaces();
      namespaces.Add("route", "urn:route");

      SaveObject(sessionId, projectId, batchId, FileServiceObjectType.Task,
        RoutingStreamName, taskId, 1, XmlTools.ToXml(routingInfo, namespaces, false));
    }

    public async Task SaveRoutingInformationAsync(int sessionId, int projectId, int batchId, int taskId, RoutingInfo routingInfo)
    {
      if (routingInfo == null)
      {
        throw new ArgumentNullException("routingInfo");
      }

      var namespaces = new XmlSerializerNamespaces();
      namespaces.Add("route", "urn:route");

      await SaveObjectAsync(sessionId, projectId, batchId, FileServiceObjectType.Task,
        RoutingStreamName, taskId, 1, XmlTools.ToXml(routingInfo, namespaces, false)).ConfigureAwait(false);
    }

    public async Task<InvoiceSettings> GetInvoiceSettingsAsync(int sessionId, int projectId, int templateId,
      int templateVersion)
    {
      // Reads the template's InvoiceSettings.xml stream by template id only. No version is passed
      // to the base call.
      var rawSettings = await LoadObjectAsync(sessionId, projectId, 0, FileServiceObjectType.Template,
        InvoiceSettingsStreamName, templateId).ConfigureAwait(false);
      // A null response or one shorter than two bytes yields null.
      var bom = rawSettings?.Take(2).ToArray();
      if (bom == null || bom.Length < 2)
      {
        return null;
      }

      // FF FE at the start marks UTF-16 little-endian, so those two bytes are dropped and the rest
      // decoded as Unicode. Any other start decodes the whole array as UTF-8.
      var xmlSettings = bom[0] == 0xFF && bom[1] == 0xFE
        ? System.Text.Encoding.Unicode.GetString(rawSettings.Skip(2).ToArray())
        : System.Text.Encoding.UTF8.GetString(rawSettings.ToArray());
      return XmlTools.FromXml<InvoiceSettings>(xmlSettings);
    }

    #endregion

    /// <summary>
    /// Reads a file the caller names from the template object without a version.
    /// LoadTemplateVersionedFileAsync passes one.
    /// </summary>
    public byte[] LoadTemplateAttachedFile(int sessionId, int projectId, int templateId, string fileName)
    {
      return LoadObject(sessionId, projectId, 0, FileServiceObjectType.Template, fileName, templateId);
    }

    public async Task<byte[]> LoadTemplateAttachedFileAsync(int sessionId, int projectId, int templateId, string fileName)
    {
      return await LoadObjectAsync(sessionId, projectId, 0, FileServiceObjectType.Template, fileName, templateId).ConfigureAwait(false);
    }

    public async Task<byte[]> LoadTemplateVersionedFileAsync(int sessionId, int projectId, int templateId, int templateVersion, string fileName)
    {
      return await LoadObjectAsync(sessionId, projectId, 0, FileServiceObjectType.Template, fileName, templateId, templateVersion).ConfigureAwait(false);
    }

    /// <summary>
    /// Project files are read from the Project object with the project id as object id and version
    /// 1, as batch types and project properties are.
    /// </summary>
    public async Task<byte[]> LoadProjectAttachedFileAsync(int sessionId, int projectId, string fileName)
    {
      return await LoadObjectAsync(sessionId, projectId, 0, FileServiceObjectType.Project, fileName, projectId, 1).ConfigureAwait(false);
    }

    /// <summary>
    /// Originals are stored on an Original object whose id is the batch id itself. The caller
    /// supplies the stream name.
    /// </summary>
    public Task<byte[]> LoadOriginalFileAsync(int sessionId, int projectId, int batchId, string originalFileStreamName)
    {
      return LoadObjectAsync(sessionId, projectId, batchId, FileServiceObjectType.Original, originalFileStreamName, batchId);
    }

    #region Privates

    /// <summary>
    /// Returns null for an empty response. Otherwise it collects String elements in
    /// urn:localization, groups them by their Key attribute and keeps the first LocalizedValue of
    /// each group, stored under the lowercased key. For example, two entries keyed "Title" yield
    /// one entry "title" with the first value. Keys that differ only in case, such as "Title" and
    /// "title", form separate groups and then collide, so ToDictionary throws.
    /// </summary>
    private Dictionary<string, string> parseLocalization(byte[] response)
    {
      if (response == null || response.Length == 0) return null;

      var localization = System.Text.Encoding.UTF8.GetString(response);
      XNamespace ns = (XNamespace)"urn:localization";

      return XDocument.Parse(localization).Descendants(ns + "String").GroupBy(p => p.Attribute("Key")?.Value)
        .ToDictionary(x => x.Key.ToLowerInvariant(), x => x.First().Attribute("LocalizedValue")?.Value);
    }

    /// <summary>
    /// Builds the template cache key as project, template and version joined by underscores. The
    /// session id is not part of the key.
    /// </summary>
    private static string getTemplateFullId(int projectId, int templateId, int templateVersion)
    {
      return $"{projectId}_{templateId}_{templateVersion}";
    }

    /// <summary>
    /// Decodes the bytes as UTF-8 and deserializes them as a Document. Used by all four document
    /// loaders.
    /// </summary>
    private Document parseDocument(byte[] bytes)
    {
      return XmlTools.FromXml<Document>(Encoding.UTF8.GetString(bytes));
    }

    #endregion
  }
}
