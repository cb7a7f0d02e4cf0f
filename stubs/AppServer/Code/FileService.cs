// Stand-in for the application server's file service (007 FileServiceWrapperBase is its client):
// a POST either loads an object stream (form-encoded fields, reply = the raw bytes) or saves one
// (multipart form, stream name in Base64 of UTF-16, content in the "blob" part). Objects live in
// Store.Files, the same store the SOAP operations read attachments, results and routing from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace AppServer
{
    public sealed class FileService
    {
        public void Process(HttpContext context, CallContext call)
        {
            var response = context.Response;
            response.AppendHeader("AuthTicket", call.Ticket ?? "");
            byte[] body;
            using (var ms = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            try
            {
                var contentType = context.Request.ContentType ?? "";
                var fields = contentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase)
                    ? ParseMultipart(body, contentType)
                    : ParseForm(Encoding.UTF8.GetString(body));
                var action = Field(fields, "Action");
                var type = (FileServiceObjectType)int.Parse(Field(fields, "objectType"));
                var objectId = int.Parse(Field(fields, "objectId"));
                var version = int.TryParse(Field(fields, "version"), out var v) ? v : 0;
                if (action == "Load")
                {
                    var stream = Field(fields, "streamName");
                    byte[] content;
                    lock (Store.Sync)
                        content = Store.Files.Load(type, objectId, stream, version);
                    Log.Write("FileService Load " + type + " " + objectId + " '" + stream + "' v" + version + " -> " + (content?.Length.ToString() ?? "nothing"));
                    // A stream that was never saved answers with no bytes; the client treats an empty reply as "none".
                    response.ContentType = "application/octet-stream";
                    if (content != null)
                        response.OutputStream.Write(content, 0, content.Length);
                }
                else if (action == "Save")
                {
                    var stream = Encoding.Unicode.GetString(Convert.FromBase64String(Field(fields, "streamName")));
                    var content = fields.TryGetValue("blob", out var blob) ? blob : new byte[0];
                    lock (Store.Sync)
                    {
                        Store.Files.Save(type, objectId, stream, version, content);
                        MarkModified(type, objectId);
                    }
                    Log.Write("FileService Save " + type + " " + objectId + " '" + stream + "' v" + version + " " + content.Length + " bytes");
                    response.ContentType = "text/plain";
                }
                else
                    throw new InvalidOperationException("Unknown file service action '" + action + "'.");
            }
            catch (Exception ex)
            {
                Log.Write("FileService error: " + ex);
                response.StatusCode = 500;
                response.ContentType = "text/plain";
                response.Write(ex.Message);
            }
        }

        /// <summary>Saving a document's data, or a task's, marks the open tasks that hold it as modified.</summary>
        static void MarkModified(FileServiceObjectType type, int objectId)
        {
            foreach (var task in Store.Tasks.Where(t => t.OpenedBySession != 0 &&
                                                        (type == FileServiceObjectType.Task && t.Info.Id == objectId ||
                                                         type == FileServiceObjectType.Document && t.DocIds.Contains(objectId))))
                task.Modified = true;
        }

        static string Field(Dictionary<string, byte[]> fields, string name) =>
            fields.TryGetValue(name, out var value) ? Encoding.UTF8.GetString(value) : throw new InvalidOperationException("No field " + name + ".");

        /// <summary>
        /// The load body is not URL-encoded (the stream name is sent as it is), so the stream name is
        /// everything between its own key and the objectId key that follows it.
        /// </summary>
        static Dictionary<string, byte[]> ParseForm(string body)
        {
            var fields = new Dictionary<string, byte[]>();
            const string streamKey = "&streamName=", nextKey = "&objectId=";
            var start = body.IndexOf(streamKey, StringComparison.Ordinal);
            var end = start < 0 ? -1 : body.LastIndexOf(nextKey, StringComparison.Ordinal);
            if (start >= 0 && end > start)
            {
                fields["streamName"] = Encoding.UTF8.GetBytes(body.Substring(start + streamKey.Length, end - start - streamKey.Length));
                body = body.Substring(0, start) + body.Substring(end);
            }
            foreach (var pair in body.Split('&'))
            {
                var eq = pair.IndexOf('=');
                if (eq > 0)
                    fields[pair.Substring(0, eq)] = Encoding.UTF8.GetBytes(pair.Substring(eq + 1));
            }
            return fields;
        }

        static Dictionary<string, byte[]> ParseMultipart(byte[] body, string contentType)
        {
            var boundary = contentType.Split(';').Select(p => p.Trim())
                .First(p => p.StartsWith("boundary=", StringComparison.OrdinalIgnoreCase)).Substring(9).Trim('"');
            var delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            var fields = new Dictionary<string, byte[]>();
            var position = IndexOf(body, delimiter, 0);
            while (position >= 0)
            {
                var partStart = position + delimiter.Length;
                if (partStart + 1 < body.Length && body[partStart] == '-' && body[partStart + 1] == '-')
                    break;
                var next = IndexOf(body, delimiter, partStart);
                if (next < 0)
                    break;
                var headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), partStart);
                if (headerEnd >= 0 && headerEnd < next)
                {
                    var headers = Encoding.UTF8.GetString(body, partStart, headerEnd - partStart);
                    var nameAt = headers.IndexOf("name=\"", StringComparison.OrdinalIgnoreCase);
                    if (nameAt >= 0)
                    {
                        var name = headers.Substring(nameAt + 6, headers.IndexOf('"', nameAt + 6) - nameAt - 6);
                        var contentStart = headerEnd + 4;
                        // The part ends with the CRLF that comes before the next delimiter.
                        var contentEnd = next >= 2 && body[next - 2] == '\r' && body[next - 1] == '\n' ? next - 2 : next;
                        fields[name] = body.Skip(contentStart).Take(Math.Max(0, contentEnd - contentStart)).ToArray();
                    }
                }
                position = next;
            }
            return fields;
        }

        static int IndexOf(byte[] haystack, byte[] needle, int from)
        {
            for (var i = from; i <= haystack.Length - needle.Length; i++)
            {
                var j = 0;
                while (j < needle.Length && haystack[i + j] == needle[j])
                    j++;
                if (j == needle.Length)
                    return i;
            }
            return -1;
        }
    }
}
