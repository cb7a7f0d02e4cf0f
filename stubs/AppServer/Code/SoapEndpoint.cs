// Stand-in server side of a SOAP 1.1 document/literal service: it reads the wire shape of every
// operation from the client's own generated proxy class (its SoapDocumentMethod and Xml* attributes),
// dispatches on the body element and calls the method of the same name on the implementation.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace AppServer
{
    public sealed class SoapEndpoint
    {
        const string EnvelopeNs = "http://schemas.xmlsoap.org/soap/envelope/";

        readonly object _impl;
        readonly string _defaultNs;
        readonly Dictionary<string, Operation> _operations = new Dictionary<string, Operation>();

        public SoapEndpoint(Type contract, object impl)
        {
            _impl = impl;
            var binding = (WebServiceBindingAttribute)contract.GetCustomAttributes(typeof(WebServiceBindingAttribute), true).FirstOrDefault();
            _defaultNs = binding?.Namespace ?? "http://tempuri.org/";
            foreach (var method in contract.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                var attr = (SoapDocumentMethodAttribute)method.GetCustomAttributes(typeof(SoapDocumentMethodAttribute), false).FirstOrDefault();
                if (attr == null)
                    continue;
                var op = new Operation(method, attr, _defaultNs);
                _operations[op.RequestNs + " " + op.RequestName] = op;
            }
            // One serializer assembly for every operation of the service: Mono compiles one per call.
            var operations = _operations.Values.ToList();
            var serializers = XmlSerializer.FromMappings(operations.SelectMany(o => o.Mappings).ToArray());
            for (var i = 0; i < operations.Count; i++)
                operations[i].SetSerializers(serializers[2 * i], serializers[2 * i + 1]);
        }

        public void Process(HttpContext context, CallContext call)
        {
            var response = context.Response;
            response.ContentType = "text/xml; charset=utf-8";
            string body;
            try
            {
                var doc = new XmlDocument { PreserveWhitespace = false };
                doc.Load(context.Request.InputStream);
                var bodyElement = doc.DocumentElement?.GetElementsByTagName("Body", EnvelopeNs).OfType<XmlElement>().FirstOrDefault();
                var request = bodyElement?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
                if (request == null)
                    throw new InvalidOperationException("No SOAP body element.");
                if (!_operations.TryGetValue(request.NamespaceURI + " " + request.LocalName, out var op))
                    throw new InvalidOperationException("Unknown operation " + request.LocalName + " (" + request.NamespaceURI + ").");
                body = op.Invoke(_impl, request, call);
            }
            catch (Exception ex)
            {
                var inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                Log.Write("SOAP fault: " + inner);
                response.StatusCode = 500;
                body = Fault(inner.Message);
            }
            response.AppendHeader("AuthTicket", call.Ticket ?? "");
            var bytes = new UTF8Encoding(false).GetBytes(
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + EnvelopeNs +
                "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>" +
                body + "</soap:Body></soap:Envelope>");
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        static string Fault(string message)
        {
            var text = SecurityElementEscape(message ?? "");
            return "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + text +
                   "</faultstring><detail><message>" + text + "</message></detail></soap:Fault>";
        }

        static string SecurityElementEscape(string s) => System.Security.SecurityElement.Escape(s);

        sealed class Operation
        {
            readonly MethodInfo _method;
            readonly ParameterInfo[] _inParams;
            readonly ParameterInfo[] _outParams;
            XmlSerializer _in;
            XmlSerializer _out;
            public readonly XmlMapping[] Mappings;
            public readonly string RequestName;
            public readonly string RequestNs;

            public Operation(MethodInfo method, SoapDocumentMethodAttribute attr, string defaultNs)
            {
                if (attr.ParameterStyle == SoapParameterStyle.Bare)
                    throw new NotSupportedException("Bare parameter style: " + method.Name);
                _method = method;
                RequestName = string.IsNullOrEmpty(attr.RequestElementName) ? method.Name : attr.RequestElementName;
                RequestNs = attr.RequestNamespace ?? defaultNs;
                var responseName = string.IsNullOrEmpty(attr.ResponseElementName) ? method.Name + "Response" : attr.ResponseElementName;
                var responseNs = attr.ResponseNamespace ?? defaultNs;

                var parameters = method.GetParameters();
                _inParams = parameters.Where(p => !p.IsOut).ToArray();
                _outParams = parameters.Where(p => p.IsOut || p.ParameterType.IsByRef).ToArray();

                var importer = new XmlReflectionImporter(defaultNs);
                foreach (XmlIncludeAttribute include in method.DeclaringType.GetCustomAttributes(typeof(XmlIncludeAttribute), true))
                    importer.IncludeType(include.Type);
                var inMembers = _inParams.Select(Member).ToArray();
                var outMembers = new List<XmlReflectionMember>();
                if (method.ReturnType != typeof(void))
                    outMembers.Add(new XmlReflectionMember
                    {
                        MemberName = method.Name + "Result",
                        MemberType = method.ReturnType,
                        XmlAttributes = new XmlAttributes(method.ReturnTypeCustomAttributes)
                    });
                outMembers.AddRange(_outParams.Select(Member));
                Mappings = new XmlMapping[]
                {
                    importer.ImportMembersMapping(RequestName, RequestNs, inMembers, true),
                    importer.ImportMembersMapping(responseName, responseNs, outMembers.ToArray(), true)
                };
                // Mapping keys come from the member types, so two operations can share one; keep them apart.
                Mappings[0].SetKey("in " + RequestNs + " " + RequestName);
                Mappings[1].SetKey("out " + responseNs + " " + responseName);
            }

            public void SetSerializers(XmlSerializer input, XmlSerializer output)
            {
                _in = input;
                _out = output;
            }

            static XmlReflectionMember Member(ParameterInfo p) => new XmlReflectionMember
            {
                MemberName = p.Name,
                MemberType = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType,
                XmlAttributes = new XmlAttributes(p)
            };

            public string Invoke(object impl, XmlElement request, CallContext call)
            {
                object[] wire;
                using (var reader = new XmlNodeReader(request))
                {
                    reader.MoveToContent();
                    wire = (object[])_in.Deserialize(reader);
                }
                var byName = new Dictionary<string, object>();
                for (var i = 0; i < _inParams.Length; i++)
                    byName[_inParams[i].Name] = i < wire.Length ? wire[i] : null;

                var target = impl.GetType().GetMethod(_method.Name, BindingFlags.Public | BindingFlags.Instance)
                             ?? throw new NotSupportedException("The stand-in does not answer " + _method.Name + ".");
                var targetParams = target.GetParameters();
                var args = targetParams.Select(p =>
                {
                    if (p.ParameterType == typeof(CallContext))
                        return call;
                    if (!p.IsOut && byName.TryGetValue(p.Name, out var value) && value != null)
                        return value;
                    var type = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                    return type.IsValueType ? Activator.CreateInstance(type) : null;
                }).ToArray();

                Log.Write(_method.Name + "(" + string.Join(", ", _inParams.Select(p => p.Name + "=" + Show(byName[p.Name]))) + ") user=" + (call.User?.Name ?? "-"));
                // One lock around the call and the serialization of its reply, so a reply never
                // shows a half-made change of another call.
                lock (Store.Sync)
                {
                    var result = target.Invoke(impl, args);
                    var values = new List<object>();
                    if (_method.ReturnType != typeof(void))
                        values.Add(result);
                    foreach (var p in _outParams)
                    {
                        var index = Array.FindIndex(targetParams, t => t.Name == p.Name);
                        values.Add(index >= 0 ? args[index] : null);
                    }

                    var sb = new StringBuilder();
                    using (var writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
                        _out.Serialize(writer, values.ToArray());
                    return sb.ToString();
                }
            }

            static string Show(object value) =>
                value == null ? "null" : value is Array a ? "[" + string.Join(",", a.Cast<object>().Select(Show)) + "]" : value.ToString();
        }
    }
}
