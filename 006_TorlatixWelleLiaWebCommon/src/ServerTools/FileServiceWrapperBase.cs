/*
 * Builds requests for a remote file service and sends them all through one HttpWebServiceProxy
 * created in the constructor. Loading sends a URL-encoded form string, and the raw response bytes
 * come back to the caller. Saving builds a multipart/form-data body: one part per field, then a
 * blob part holding the object body, then a closing delimiter. One tick-based boundary ties those
 * parts to the Content-Type header. Every method logs its parameters at debug level before
 * sending. Each sync/async pair builds the same payload and differs only in which proxy method it
 * calls, so edits must be made in both.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using NLog;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
	public abstract class FileServiceWrapperBase
	{
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// The boundary filled in here must be the same value used in every body part and in the
		/// terminator, or the server cannot split the parts.
		/// </summary>
		private const string MultipartContentTypeFormat = "multipart/form-data; boundary={0}";
		/// <summary>
		/// Each field part is CRLF, "--" plus the boundary, a disposition header, a blank line and
		/// the value. With boundary 42, name "batchId" and value 7, it yields
		/// "\r\n--42\r\ncontent-disposition: form-data; name=\"batchId\"\r\n\r\n7".
		/// </summary>
		private const string SaveRequestBodyFormat =
			"\r\n--{0}\r\ncontent-disposition: form-data; name=\"{1}\"\r\n\r\n{2}";

		/// <summary>
		/// Opens the last part, under a fixed field name and filename. The object body is appended
		/// after it with no encoding.
		/// </summary>
		private const string SaveRequestBlobFormat =
			"\r\n--{0}\r\ncontent-disposition: form-data; name=\"blob\";filename=\"data.txt\"\r\n"
			+ "Content-Type: application/octet-stream\r\nContent-Transfer-Encoding: binary\r\n\r\n";

		private const string FileServiceLoadObjectContentType = "application/x-www-form-urlencoded";
		/// <summary>
		/// Placeholders are filled positionally, so argument order in LoadObject and
		/// LoadObjectAsync must follow this list. The object type goes in as its integer value.
		/// </summary>
		private const string FileServiceLoadObjectFormat =
			"Action=Load&sessionId={0}&projectId={1}&batchId={2}&objectType={3}&streamName={4}&objectId={5}&version={6}&parentId={7}";

		/// <summary>
		/// The "--boundary--" form marks the end of the multipart body.
		/// </summary>
		private const string SaveRequestEndFormat = "\r\n--{0}--\r\n";
		private readonly HttpWebServiceProxy _serviceProxy;

		/// <summary>
		/// The proxy reads HttpContext.Current in its constructor, so a subclass must be built
		/// while an HTTP request is being handled.
		/// </summary>
		protected FileServiceWrapperBase(IAuthInfoStorage ticketStorage
			, string appServer
			, string urlSuffixWindows
			, string urlSuffixCustom
			, bool useClientCertificate
			, string clientCertificateThumbprint
			, string[] additionalHeaders)
		{
			_serviceProxy = new HttpWebServiceProxy(ticketStorage, appServer, urlSuffixWindows, urlSuffixCustom
				, useClientCertificate, clientCertificateThumbprint, additionalHeaders);
		}

		protected byte[] LoadObject(int sessionId, int projectId, int batchId, FileServiceObjectType objectType
			, string streamName, int objectId, int objectVersion, int parentId)
		{
			var requestParameters = string.Format(FileServiceLoadObjectFormat, sessionId, projectId, batchId
				, (int) objectType, streamName, objectId, objectVersion, parentId);
			Logger.Debug($"LoadObject sessionId:{sessionId} projectId:{projectId} batchId:{batchId} "
				+ $"objectType:{objectType} streamName:{streamName} objectId:{objectId}"
				+ $" objectVersion:{objectVersion} parentId:{parentId}");
			// Returns the response body bytes exactly as the proxy read them.
			return _serviceProxy.ExecuteRequest(requestParameters, FileServiceLoadObjectContentType);
		}

		protected async Task<byte[]> LoadObjectAsync(int sessionId, int projectId, int batchId,
			FileServiceObjectType objectType, string streamName, int objectId, int objectVersion, int parentId)
		{
			var requestParameters = string.Format(FileServiceLoadObjectFormat, sessionId, projectId, batchId
				, (int)objectType, streamName, objectId, objectVersion, parentId);
			Logger.Debug($"LoadObjectAsync sessionId:{sessionId} projectId:{projectId} batchId:{batchId} "
				+ $"objectType:{objectType} streamName:{streamName} objectId:{objectId}"
				+ $" objectVersion:{objectVersion} parentId:{parentId}");
			// The proxy captured its request state at construction, so the continuation does not
			// need the original synchronization context.
			return await _serviceProxy.ExecuteRequestAsync(requestParameters
				, FileServiceLoadObjectContentType).ConfigureAwait(false);
		}

		protected void SaveObject(int sessionId, int projectId, int batchId, FileServiceObjectType objectType
			, string streamName, int objectId, int objectVersion, string objectBody, int parentId)
		{
			var builder = new StringBuilder();
			// Read once so the body parts, the terminator and the Content-Type header all share
			// the same boundary value.
			var boundaryTicks = DateTime.Now.Ticks;
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "Action", "Save");
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "sessionId", sessionId);
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "projectId", projectId);
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "batchId", batchId);
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "objectType", (int)objectType);
			// Only streamName is transformed, through EncodingTools.ConvertToBase64. The other
			// fields are numbers or the fixed "Save" action.
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "streamName",
				EncodingTools.ConvertToBase64(streamName));
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "objectId", objectId);
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "version", objectVersion);
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "parentId", parentId);
			// The blob part must come after all field parts, and the terminator must directly
			// follow the object body.
			builder.AppendFormat(SaveRequestBlobFormat, boundaryTicks);
			builder.Append(objectBody);
			builder.AppendFormat(SaveRequestEndFormat, boundaryTicks);
			Logger.Debug($"SaveObject sessionId:{sessionId} projectId:{projectId} batchId:{batchId} "
				+ $"objectType:{objectType} streamName:{streamName} objectId:{objectId}"
				+ $" objectVersion:{objectVersion} parentId:{parentId}");
			// The response bytes are discarded; only an exception from the proxy shows that the
			// save failed.
			_serviceProxy.ExecuteRequest(builder.ToString(), string.Format(MultipartContentTypeFormat, boundaryTicks));
		}

		protected async Task SaveObjectAsync(int sessionId, int projectId, int batchId, FileServiceObjectType objectType
			, string streamName, int objectId, int objectVersion, string objectBody, int parentId)
		{
			var builder = new StringBuilder();
			var boundaryTicks = DateTime.Now.Ticks;
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "Action", "Save");
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "sessionId", sessionId);
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "projectId", projectId);
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "batchId", batchId);
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "objectType", (int)objectType);
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "streamName",
				EncodingTools.ConvertToBase64(streamName));
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "objectId", objectId);
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "version", objectVersion);
			builder.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "parentId", parentId);
			builder.AppendFormat(SaveRequestBlobFormat, boundaryTicks);
			builder.Append(objectBody);
			builder.AppendFormat(SaveRequestEndFormat, boundaryTicks);
			Logger.Debug($"SaveObjectAsync sessionId:{sessionId} projectId:{projectId} batchId:{batchId} "
				+ $"objectType:{objectType} streamName:{streamName} objectId:{objectId}"
				+ $" objectVersion:{objectVersion} parentId:{parentId}");
			await _serviceProxy.ExecuteRequestAsync(builder.ToString(),
				string.Format(MultipartContentTypeFormat, boundaryTicks)).ConfigureAwait(false);
		}
	}
	
}
