/*
 * Supplies the bytes of a file attached to a template, loading them from the file service with the
 * session, project, template id and attachment name. The content is cached under the template id
 * and name in the shared cache storage. Repeated reads, and other instances that use the same
 * storage, therefore skip the reload.
 */
using System.Runtime.InteropServices;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using TORLATIX.WelleLia;
// ReSharper disable InconsistentNaming

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IAttachment))]
    [ProgId(ComGuids.GlobalAttachment)]
    public class GlobalAttachment : AbstractAttachment
    {
        private readonly IScriptCacheStorage<(int templateId, string name), GlobalAttachmentContent> _cache;
        private readonly IFileServiceWrapper _fileService;
        private readonly int _templateId;
        private readonly int _projectId;
        private readonly int _sessionId;

        public GlobalAttachment(
            IFileServiceWrapper fileService,
            string name, 
            int templateId,
            RequestInfo requestInfo,
            IScriptCacheStorage<(int, string), GlobalAttachmentContent> cache) : base(name)
        {
            _fileService = fileService;
            _templateId = templateId;
            _projectId = requestInfo.ProjectId;
            _sessionId = requestInfo.SessionId;
            _cache = cache;
        }

        protected override byte[] Content
        {
            get
            {
                // The key holds only the template id and name, not the project or session.
                var key = (_templateId, Name);
                if (!_cache.ContainsKey(key))
                {
                    var content = _fileService.LoadTemplateAttachedFile(_sessionId, _projectId, _templateId, Name);
                    _cache.Add(key, new GlobalAttachmentContent { Content = content });
                }

                // Later reads return the stored bytes without calling the file service again.
                return _cache[key].Content;
            }
        }
    }
}
