/*
 * Gives scripts a read-only view of the user attachments of one object in the current batch and
 * project. Attachment names are fetched from the application server on first use and cached per
 * object id and attachment type in a cache supplied from outside, so later checks, and other
 * instances sharing it, make no further server calls. Getting an attachment is handed to a
 * factory, and adding or deleting always throws.
 */
using System;
using System.Linq;
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Helpers;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext
{
	public class UserAttachments : IUserAttachments
	{
		private readonly IScriptCacheStorage<(int, FileServiceObjectType), UserAttachmentName[]> _cache;
		private readonly IApplicationServer                               _applicationServer;
		private readonly int                                              _batchId;
		private readonly int                                              _projectId;
		private readonly Func<int, FileServiceObjectType, string, SpecificAttachment> _currentBatchAttachmentFactory;
		private readonly int                                              _objectId;
		private readonly FileServiceObjectType                            _type;

		public UserAttachments(IApplicationServer applicationServer, RequestInfo requestInfo, IScriptCacheStorage<(int, FileServiceObjectType), UserAttachmentName[]> cache,
			Func<int, FileServiceObjectType, string, SpecificAttachment> currentBatchAttachmentFactory, int objectId, FileServiceObjectType type)
		{
			_applicationServer            = applicationServer;
			_batchId                      = requestInfo.BatchId;
			_projectId                    = requestInfo.ProjectId;
			_cache                        = cache;
			_currentBatchAttachmentFactory = currentBatchAttachmentFactory;
			_objectId                     = objectId;
			_type                         = type;
		}

		private string[] AttachmentNames
		{
			get
			{
				// The cache is keyed by object id and type, so each object keeps its own names.
				if (!_cache.ContainsKey((_objectId, _type)))
				{
					var names = _applicationServer.RunServiceMethod(
						service => service.GetAttachmentNames(_objectId, _batchId, _projectId, (int)_type));
					// A null answer is cached as an empty list, so the server is not asked again
					// and IsEmpty reports true.
					_cache.Add((_objectId, _type), (names ?? new string[0])
						.Select(name => new UserAttachmentName {Name = name})
						.ToArray());
				}

				// Builds a fresh string array from the cached wrappers on each access, so Has,
				// Names and IsEmpty each copy the list.
				return _cache[(_objectId, _type)].Select(wrapper => wrapper.Name).ToArray();
			}
		}

		public bool Has(string name)
		{
			// Exact, case-sensitive match using default string equality.
			return AttachmentNames.Contains(name);
		}

		public IUserAttachment Get(string name)
		{
			// Does not check the cached names, so a name that Has rejects is still passed to the
			// factory.
			return _currentBatchAttachmentFactory(_objectId, _type, name);
		}

		public IUserAttachment AddNew(string name)
		{
			// Always throws, so scripts using this context cannot add attachments; Delete behaves
			// the same way.
			throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyObjectDataFromThisScript),
				"IUserAttachments.AddNew(String _name)");
		}

		public void Delete(string name)
		{
			throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyObjectDataFromThisScript),
				"IUserAttachments.Delete(String _name)");
		}

		public IVARIANTArray Names
		{
			get { return new VariantArray<string>(AttachmentNames); }
		}

		public bool IsEmpty
		{
			get
			{
				return !AttachmentNames.Any();
			}
		}
	}
}
