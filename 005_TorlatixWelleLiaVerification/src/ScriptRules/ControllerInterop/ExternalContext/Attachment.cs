/*
 * Exposes file attachments to rule scripts as read-only byte buffers. AbstractAttachment
 * implements IUserAttachment over an abstract Content array. The indexer, Count, AsString,
 * ReadAsStream and ToFile all read through Content. Members that would change the attachment data
 * throw a ScriptRuleException that wraps a NotSupportedException and carries a text signature of
 * the refused call. SpecificAttachment supplies Content by downloading one object's named
 * attachment from the application server on first need and keeping it in a shared script cache, so
 * later reads through the same cache and key skip the service call.
 */
using System;
using System.IO;
using System.Resources;
using System.Text;
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext
{
	/// <summary>
	/// Cache value for one downloaded attachment; SpecificAttachment stores these in its cache and
	/// reads Content back out.
	/// </summary>
	public class SpecificAttachmentContent
	{
		public byte[] Content { get; set; }
	}
	
	public class GlobalAttachmentContent
	{
		public byte[] Content { get; set; }
	}

	public class UserAttachmentName
	{
		public string Name { get; set; }
	}

	public abstract class AbstractAttachment : IUserAttachment
	{
		protected AbstractAttachment(string name)
		{
			Name = name;
		}

		public void SetSize(int size)
		{
			throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyObjectDataFromThisScript),
				$"{nameof(IUserAttachment)}.{nameof(SetSize)}({nameof(Int32)} _{nameof(size)})");
		}

		/// <summary>
		/// Reading Content here may trigger the download in SpecificAttachment; File.WriteAllBytes
		/// creates the file or overwrites an existing one.
		/// </summary>
		public void ToFile(string fileName)
		{
			File.WriteAllBytes(fileName, Content);
		}

		public void FromFile(string fileName)
		{
			throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyObjectDataFromThisScript), 
				$"{nameof(IUserAttachment)}.{nameof(FromFile)}({nameof(String)} _{nameof(fileName)})");
		}

		public void UploadAttachment()
		{
			throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyObjectDataFromThisScript), 
				$"{nameof(IUserAttachment)}.{nameof(UploadAttachment)}()");
		}

		/// <summary>
		/// Despite its name, this returns the byte array itself rather than a Stream.
		/// </summary>
		public byte[] ReadAsStream()
		{
			return Content;
		}
		
		/// <summary>
		/// This is the one setting a script may change. It affects only how AsString decodes the
		/// bytes, not the bytes themselves. Its integer value is passed to Encoding.GetEncoding as
		/// a code-page identifier.
		/// </summary>
		public TCodePage CodePage { get; set; } = TCodePage.CP_UTF8;

		/// <summary>
		/// Count, the indexer, AsString, ToFile and ReadAsStream all evaluate this on every use, so
		/// the subclass decides whether the bytes are loaded once or each time.
		/// </summary>
		protected abstract byte[] Content { get; }

		public byte this[int index]
		{
			get
			{
				// This explicit check makes a bad index surface as a ScriptRuleException rather
				// than a raw array exception. For example, with Count 3, index 2 returns the last
				// byte, while 3 or -1 throws.
				if (index >= 0 && index < Count)
				{
					return Content[index];
				}

				throw new ScriptRuleException(new IndexOutOfRangeException(Rules.ScriptIndexOutOfTheRange), 
					$"{nameof(IUserAttachment)}.get_Item({nameof(Int32)} _{nameof(index)}");
			}
			set
			{
				throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyAReadonlyFieldNoName), 
					$"{nameof(IUserAttachment)}.set_Item({nameof(Int32)} _{nameof(index)}, {nameof(Byte)} _item");
			}
		}

		public int Count => Content.Length;

		public string Name { get; }

		public string AsString {
			get => Encoding.GetEncoding((int) CodePage).GetString(Content);
			set
			{
				throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyAReadonlyFieldNoName),
					$"{nameof(IUserAttachment)}.set_AsString({nameof(String)} _asString");
			}
		}
	}

	public class SpecificAttachment : AbstractAttachment
	{
		/// <summary>
		/// Injected cache, keyed by object id, object type and attachment name; batch, project and
		/// session ids are not part of the key.
		/// </summary>
		private readonly IScriptCacheStorage<(int objectId, FileServiceObjectType type, string name), 
			SpecificAttachmentContent> _cache;
		private readonly IApplicationServer _applicationServer;
		private readonly int _objectId;
		private readonly FileServiceObjectType _type;
		private readonly int _batchId;
		private readonly int _projectId;
		private readonly int _sessionId;

		/// <summary>
		/// Batch, project and session ids are copied from requestInfo here and are used only as
		/// arguments to the download call.
		/// </summary>
		public SpecificAttachment(IApplicationServer applicationServer, string name, int objectId, 
			FileServiceObjectType type, RequestInfo requestInfo, 
			IScriptCacheStorage<(int objectId, FileServiceObjectType type, string name), SpecificAttachmentContent> cache)
			: base(name)
		{
			_applicationServer = applicationServer;
			_objectId = objectId;
			_type = type;
			_batchId = requestInfo.BatchId;
			_projectId = requestInfo.ProjectId;
			_sessionId = requestInfo.SessionId;
			_cache = cache;
		}

		protected override byte[] Content
		{
			get
			{
				var attachmentKey = (_objectId, _type, Name);
				// On a cache miss, GetAttachment is called with the object type as its integer
				// value and the result is stored under the key. Every read, first or later,
				// returns the cached entry.
				if (!_cache.ContainsKey(attachmentKey))
				{
					var attachmentBytes = _applicationServer.RunServiceMethod(service => service.GetAttachment(
						_objectId,
						_batchId,
						_projectId,
						(int) _type,
						Name,
						_sessionId)); 
					_cache.Add(attachmentKey, new SpecificAttachmentContent { Content = attachmentBytes});
				}

				return _cache[attachmentKey].Content;
			}
		}
	}
}
