/*
 * Presents one batch to rule scripts as a read-only IBatchExtended. The batch record is loaded
 * from the application server by id on first need and kept in an injected cache. The batch type
 * and creator user are resolved from that record and cached the same way, so instances sharing
 * these caches make one service call per item. Project, attachments and stage info come from
 * factories passed in at construction and are called on every property read. Setters, editing
 * methods and a few getters throw a ScriptRuleException wrapping the reason and a text signature
 * of the refused call.
 */
using System;
using System.Linq;
using System.Resources;
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext
{
    public class BatchImpl : IBatchExtended
    {
        private readonly IApplicationServer _applicationServer;
        private readonly int _batchId;
        private readonly Func<IProject> _currentProjectFactory;
        private readonly Func<int, FileServiceObjectType, IUserAttachments> _currentAttachmentsFactory;
        private readonly Func<int, int, IStageInfo> _stageInfoFactory;
        /// <summary>
        /// Injected caches keyed by batch id, batch type id and user id respectively.
        /// </summary>
        private readonly IScriptCacheStorage<int, Batch> _batchCache;
        private readonly IScriptCacheStorage<int, BatchType> _batchTypeCache;
        private readonly IScriptCacheStorage<int, BusinessModels.ServiceModels.User> _userCache;

        /// <summary>
        /// Takes the batch id from the request and delegates to the id-based constructor.
        /// </summary>
        public BatchImpl(IApplicationServer applicationServer, RequestInfo requestInfo, IScriptCacheStorage<int, Batch> batchCache,
            IScriptCacheStorage<int, BatchType> batchTypeCache,
            IScriptCacheStorage<int, BusinessModels.ServiceModels.User> userCache, 
            Func<IProject> currentProjectFactory,
            Func<int, int, IStageInfo> stageInfoFactory, 
            Func<int, FileServiceObjectType, IUserAttachments> currentAttachmentsFactory) 
            : this(applicationServer, requestInfo.BatchId, batchCache, batchTypeCache, userCache, currentProjectFactory, stageInfoFactory, currentAttachmentsFactory)
        {
        }

        public BatchImpl(IApplicationServer applicationServer, int batchId, IScriptCacheStorage<int, Batch> batchCache,
            IScriptCacheStorage<int, BatchType> batchTypeCache,
            IScriptCacheStorage<int, BusinessModels.ServiceModels.User> userCache,
            Func<IProject> currentProjectFactory, 
            Func<int, int, IStageInfo> stageInfoFactory,
            Func<int, FileServiceObjectType, IUserAttachments> currentAttachmentsFactory)
        {
            _applicationServer = applicationServer;
            _batchId = batchId;
            _batchCache = batchCache;
            _batchTypeCache = batchTypeCache;
            _userCache = userCache;
            _currentProjectFactory = currentProjectFactory;
            _stageInfoFactory = stageInfoFactory;
            _currentAttachmentsFactory = currentAttachmentsFactory;
        }

        private Batch Batch
        {
            get
            {
                // Every member that reads batch data comes through here. The first read calls
                // GetBatch and stores the result; later reads, and other instances using the same
                // cache, reuse it.
                if (!_batchCache.ContainsKey(_batchId))
                {
                    var batch = _applicationServer.RunServiceMethod(service => service.GetBatch(_batchId));
                    _batchCache.Add(_batchId, batch);
                }
                
                return _batchCache[_batchId];
            }
        }

        private BatchType BatchType
        {
            get
            {
                var batch = Batch;
                // The lookup uses the batch's BatchTypeId, while the store uses the returned
                // type's Id. For type id 0 both are 0, because GetBatchType builds that entry
                // itself.
                if (!_batchTypeCache.ContainsKey(batch.BatchTypeId))
                {
                    var batchType = GetBatchType(batch);
                    _batchTypeCache.Add(batchType.Id, batchType);
                }
                
                return _batchTypeCache[batch.BatchTypeId];
            }
        }

        private BusinessModels.ServiceModels.User User
        {
            get
            {
                var batch = Batch;
                // Resolves the batch creator for CreatedBy: fetched with GetUser on first need,
                // then stored by user id.
                if (!_userCache.ContainsKey(batch.CreatorId))
                {
                    var user = _applicationServer.RunServiceMethod(service => service.GetUser(batch.CreatorId));
                    _userCache.Add(user.Id, user);
                }

                return _userCache[batch.CreatorId];
            }
        }

        private BatchType GetBatchType(Batch batch)
        {
            // Type id 0 gets a locally built placeholder named Default with Id 0 and no service
            // call; any other id is fetched with GetBatchType.
            if (batch.BatchTypeId == 0)
            {
                return new BatchType { Name = "Default", Id = 0};
            }
            
            return _applicationServer.RunServiceMethod(service => service.GetBatchType(batch.BatchTypeId));
        }
        /// <summary>
        /// Neither this method nor the others through ApplySectionTemplate changes the batch. Each
        /// throws a ScriptRuleException with the exclusive-batch-access message and a signature
        /// string naming the call.
        /// </summary>
        public void MovePage(IDocument sourceDocument, IDocument targetDocument, int sourcePageIndex, int targetPageIndex)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.ScriptExclusiveBatchAccessRequired), 
                $"{nameof(IBatch)}.{nameof(MovePage)}({nameof(IDocument)} _{nameof(sourceDocument)}, {nameof(IDocument)} _{nameof(targetDocument)}, {nameof(Int32)} _{nameof(sourcePageIndex)})");
        }

        public void MoveDocument(IDocument sourceDocument, int targetPosition)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.ScriptExclusiveBatchAccessRequired), 
                $"{nameof(IBatch)}.{nameof(MoveDocument)}({nameof(IDocument)} _{nameof(sourceDocument)}, {nameof(Int32)} _{nameof(targetPosition)})");
        }

        public IDocument CreateDocumentFromPage(int documentIndex, IPage sourcePage)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.ScriptExclusiveBatchAccessRequired), 
                $"{nameof(IBatch)}.{nameof(CreateDocumentFromPage)}({nameof(Int32)} _{nameof(documentIndex)}, {nameof(IPage)} _{nameof(sourcePage)})");
        }

        public void DeleteDocument(IDocument document)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.ScriptExclusiveBatchAccessRequired), 
                $"{nameof(IBatch)}.{nameof(DeleteDocument)}({nameof(IDocument)} _{nameof(document)})");
        }

        public void DeletePage(IPage page)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.ScriptExclusiveBatchAccessRequired), 
                $"{nameof(IBatch)}.{nameof(DeletePage)}({nameof(IPage)} _{nameof(page)})");
        }

        public void CleanRecognitionResults(IDocument document)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.ScriptExclusiveBatchAccessRequired), 
                $"{nameof(IBatch)}.{nameof(CleanRecognitionResults)}({nameof(IDocument)} _{nameof(document)})");
        }

        public IPage CreatePageFromImage(IPictureObject picture, object document = null, 
            object position = null, object pageOriginInfo = null)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.ScriptExclusiveBatchAccessRequired), 
                $"{nameof(IBatch)}.{nameof(CreatePageFromImage)}({nameof(IPictureObject)} _{nameof(picture)}, object _{nameof(document)}, object _{nameof(position)}, object _{nameof(pageOriginInfo)})");
        }

        public void ApplySectionTemplate(string documentTemplateName, string sectionTemplateName, string pages)
        {
            throw new ScriptRuleException(new NotSupportedException(Rules.ScriptExclusiveBatchAccessRequired), 
                $"{nameof(IBatch)}.{nameof(ApplySectionTemplate)}({nameof(String)} _{nameof(documentTemplateName)}, {nameof(String)} _{nameof(sectionTemplateName)}, {nameof(String)} _{nameof(pages)})");
        }

        public string BatchTypeName => BatchType.Name;
        /// <summary>
        /// Scripts cannot enumerate the batch's documents: reading Documents throws, although
        /// DocumentsCount is answered from the cached record.
        /// </summary>
        public IDocuments Documents => throw new ScriptRuleException(new NotSupportedException(Rules.CannotAccessOtherDocumentsFromRuleCheckScript),
            $"{nameof(IBatch)}.get_Documents()");
        public int DocumentsCount => Batch.DocumentsCount;

        /// <summary>
        /// Not implemented for scripts; reading either property throws a ScriptRuleException
        /// wrapping a NotImplementedException.
        /// </summary>
        public IBatchItem AsBatchItem => throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented),
            $"{nameof(IBatch)}.get_AsBatchItem()");
        public ILayoutTrainingBatch AsLayoutTrainingBatch => throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented),
            $"{nameof(IBatch)}.get_AsLayoutTrainingBatch()");

        /// <summary>
        /// Delegates the lookup of one named value to the Properties object built on each read
        /// below.
        /// </summary>
        public string get_RegistrationProperty(string name)
        {
            return RegistrationProperties.Get(name);
        }

        public IProperties RegistrationProperties => this.Properties;

        public int Id => Batch.Id;
        public string Name {
            get => Batch.Name;
            set => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptExclusiveBatchAccessRequired),
                $"{nameof(IBatch)}.set_Name({nameof(String)} _name)");
        }
        public IProperties Properties
        {
            get
            {
                // Builds a new Properties object on each read from the name/value pairs of the
                // cached batch. A null property list yields an empty collection instead of an
                // exception.
                var registrationProperties = Batch.Properties;
                var properties = registrationProperties?.Select(prop => (prop.Name, prop.Value));
                return new Properties(properties ?? Enumerable.Empty<(string Name, string Value)>()); 
            }
        }

        public string Comment {
            get => Batch.Description;
            set => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptExclusiveBatchAccessRequired),
                $"{nameof(IBatch)}.set_Comment({nameof(String)} _comment)");
        }
        /// <summary>
        /// The factory is called on every read; no project is stored here.
        /// </summary>
        public IProject Project => _currentProjectFactory();
        public TProcessingPriority Priority
        {
            // The stored number is cast to the enum without a range check, so an unmatched value
            // comes through as a bare number.
            get => (TProcessingPriority) Batch.Priority;
            set => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptExclusiveBatchAccessRequired),
                $"{nameof(IBatch)}.set_Priority({nameof(TProcessingPriority)} _priority)");
        }
        /// <summary>
        /// Attachments are requested for this batch id with object type Batch.
        /// </summary>
        public IUserAttachments Attachments => _currentAttachmentsFactory(_batchId, FileServiceObjectType.Batch);
        /// <summary>
        /// Reading this can trigger both the batch load and the batch type load, since it needs
        /// BatchType.Id and the batch's StageExternalId.
        /// </summary>
        public IStageInfo StageInfo => _stageInfoFactory(BatchType.Id, Batch.StageExternalId);
        /// <summary>
        /// Dates are held as Windows file times, with 0 meaning unset. A value of 0 returns a boxed
        /// null; any other value is converted with DateTime.FromFileTime to local time.
        /// </summary>
        public object CreationDate => Batch.CreationDate == 0 ? default (DateTime?) : DateTime.FromFileTime(Batch.CreationDate);
        /// <summary>
        /// Each read wraps the cached creator record in a new Principal.
        /// </summary>
        public IPrincipal CreatedBy => new Principal(User);
        public object SlaStartDate
        {
            get => Batch.SLAStartDate == 0 ? default (DateTime?) : DateTime.FromFileTime(Batch.SLAStartDate);
            set => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptExclusiveBatchAccessRequired),
                $"{nameof(IBatch)}.set_SlaStartDate({nameof(Object)} _slaStartDate)");
        }

        public object SlaExpirationDate
        {
            get => Batch.SLAExpirationDate == 0 ? default (DateTime?) : DateTime.FromFileTime(Batch.SLAExpirationDate);
            set => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptExclusiveBatchAccessRequired),
                $"{nameof(IBatch)}.set_SlaExpirationDate({nameof(Object)} _slaExpirationDate)");
        }

        public int SlaWarningPeriod
        {
            // The getter is not implemented and throws; the setter throws like the other setters.
            get => throw new ScriptRuleException(new NotImplementedException(Rules.ScriptRuleNotImplemented),
                $"{nameof(IBatch)}.get_SlaWarningPeriod()");
            set => throw new ScriptRuleException(new NotSupportedException(Rules.ScriptExclusiveBatchAccessRequired),
                $"{nameof(IBatch)}.set_SlaWarningPeriod({nameof(Int32)} _slaWarningPeriod)");
        }

        /// <summary>
        /// Like BatchTypeName, this can cause a GetBatchType call on first use, unless the type id
        /// is 0.
        /// </summary>
        public int BatchTypeId => BatchType.Id;
    }
}
