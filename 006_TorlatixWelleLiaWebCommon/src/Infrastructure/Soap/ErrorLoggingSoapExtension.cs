/*
 * Buffers the SOAP request and response bodies and logs both, with the exception, at Error level
 * when a call fails. ChainStream swaps in a MemoryStream, so the serializer writes to it and the
 * deserializer reads from it. ProcessMessage routes each stage: BeforeSerialize creates a context,
 * AfterSerialize captures the request text and sends the buffer on, BeforeDeserialize captures the
 * response and refills the buffer, and AfterDeserialize logs and clears the context. The context
 * sits in a static AsyncLocal. Nothing is captured unless BeforeSerialize ran first on the same
 * async flow.
 */
using System;
using System.IO;
using System.Net.Mime;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using NLog;

namespace Torlatix.WelleLia.WebCommon.Infrastructure.Soap
{
    public sealed class ErrorLoggingSoapExtension : SoapExtension
    {
        /// <summary>
        /// _transportStream is the stream passed to ChainStream. _messageStream is the buffer
        /// returned in its place.
        /// </summary>
        private Stream _transportStream;
        private Stream _messageStream;
        private Logger _logger;

        /// <summary>
        /// The framework passes the value returned here to Initialize. It is a logger named after
        /// the method's declaring type.
        /// </summary>
        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            return CreateLogger(methodInfo?.DeclaringType);
        }

        public override object GetInitializer(Type serviceType)
        {
            return CreateLogger(serviceType);
        }

        public override void Initialize(object initializer)
        {
            // Falls back to a logger named "SoapErrorLogger" when the initializer is not a Logger.
            _logger = initializer as Logger ?? CreateLogger(null);
        }

        private static Logger CreateLogger(Type serviceType)
        {
            return LogManager.GetLogger(serviceType?.FullName ?? "SoapErrorLogger");
        }

        public override Stream ChainStream(Stream stream)
        {
            _transportStream = stream;
            _messageStream = new MemoryStream();
            return _messageStream;
        }

        public override void ProcessMessage(SoapMessage message)
        {
            // Until ChainStream has run, both streams are null and every stage is skipped.
            if (message == null || _messageStream == null || _transportStream == null)
                return;

            switch (message.Stage)
            {
                case SoapMessageStage.BeforeSerialize:
                    OnBeforeSerialize(message);
                    break;
                case SoapMessageStage.AfterSerialize:
                    OnAfterSerialize(message);
                    break;
                case SoapMessageStage.BeforeDeserialize:
                    OnBeforeDeserialize(message);
                    break;
                case SoapMessageStage.AfterDeserialize:
                    OnAfterDeserialize(message);
                    break;
            }
        }

        private bool CanLog => _logger != null && _logger.IsErrorEnabled;

        private void OnBeforeSerialize(SoapMessage message)
        {
            // A null context makes the later stages skip both capture and logging, so no work is
            // done while Error logging is off.
            if (CanLog)
            {
                _currentMessageContext.Value = new SoapMessageContext
                {
                    RequestContentEncoding = message.ContentEncoding,
                    RequestContentType = TryGetContentType(message),
                };
            }
            else
            {
                _currentMessageContext.Value = null;
            }
        }

        private void OnAfterSerialize(SoapMessage message)
        {
            // The buffer must be copied to the transport stream whether or not it was logged, or
            // the request is never sent.
            Stream stream = MakeSeekableStream(_messageStream);
            var messageContext = _currentMessageContext.Value;
            if (CanLog && messageContext != null)
            {
                stream.Position = 0;
                // Decodes with the encoding and content type recorded before serialization.
                string messageText = ReadStreamContent(stream, messageContext.RequestContentEncoding, messageContext.RequestContentType);
                messageContext.RequestMessage = messageText;
            }

            stream.Position = 0;
            stream.CopyTo(_transportStream);
        }

        private void OnBeforeDeserialize(SoapMessage message)
        {
            if (!_messageStream.CanSeek)
                throw new InvalidOperationException($"Message stream of type {_messageStream.GetType()} is not seekable");

            // A non-seekable transport stream is first copied into a new MemoryStream. It can then
            // be read once for logging and again from position 0 to refill the buffer.
            Stream stream = MakeSeekableStream(_transportStream);
            var messageContext = _currentMessageContext.Value;
            if (CanLog && messageContext != null)
            {
                stream.Position = 0;
                string messageText = ReadStreamContent(stream, message.ContentEncoding, TryGetContentType(message));
                messageContext.ResponseMessage = messageText;
            }

            stream.Position = 0;
            stream.CopyTo(_messageStream);
            // Rewound so that the deserializer reads the response from its start.
            _messageStream.Position = 0;
        }

        private void OnAfterDeserialize(SoapMessage message)
        {
            var messageContext = _currentMessageContext.Value;
            if (CanLog && messageContext != null && message.Exception != null)
            {
                _logger.Error("SOAP request failed: {0}.\nRequest:\n{1}\nResponse:\n{2}\n", message.Exception, messageContext.RequestMessage, messageContext.ResponseMessage);
            }
            // Cleared on every pass, so a later call on the same async flow cannot reuse this
            // request's text.
            _currentMessageContext.Value = null;
        }

        private static Stream MakeSeekableStream(Stream stream)
        {
            if (stream.CanSeek)
                return stream;
            var result = new MemoryStream();
            stream.CopyTo(result);
            return result;
        }

        private static string ReadStreamContent(Stream stream, string contentEncoding, ContentType contentType)
        {
            Encoding encoding = TryDetermineEncoding(contentEncoding, contentType);

            // With no known encoding, UTF-8 is used and byte-order-mark detection is switched on.
            // leaveOpen keeps the stream open for the copy that follows.
            using (var reader = new StreamReader(stream, encoding ?? Encoding.UTF8, encoding == null, 1024, leaveOpen: true))
            {
                if (IsXml(contentType))
                    return ReadXml(reader);
                return reader.ReadToEnd();
            }
        }

        private static bool IsXml(ContentType contentType)
        {
            // Only a text/xml media type is reformatted. For example, "application/soap+xml" is
            // read as raw text.
            return string.Equals(contentType?.MediaType, "text/xml", StringComparison.OrdinalIgnoreCase);
        }

        private static string ReadXml(TextReader textReader)
        {
            using (var result = new StringWriter())
            {
                using (var inputXmlReader = XmlReader.Create(
                    textReader,
                    new XmlReaderSettings { CloseInput = false }))
                using (var outputXmlWriter = XmlWriter.Create(result, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
                {
                    // Each WriteNode call advances the reader past the node it copies. The output
                    // is indented and has no XML declaration.
                    while (!inputXmlReader.EOF)
                        outputXmlWriter.WriteNode(inputXmlReader, defattr: false);
                }

                return result.ToString();
            }
        }

        private static Encoding TryDetermineEncoding(string contentEncoding, ContentType contentType)
        {
            // ContentEncoding wins over the charset. For example, an empty ContentEncoding with
            // "text/xml; charset=utf-16" yields UTF-16, and null is returned when neither is set.
            if (!string.IsNullOrEmpty(contentEncoding))
                return Encoding.GetEncoding(contentEncoding);
            if (!string.IsNullOrEmpty(contentType?.CharSet))
                return Encoding.GetEncoding(contentType.CharSet);
            return null;
        }

        private static ContentType TryGetContentType(SoapMessage message)
        {
            if (!string.IsNullOrEmpty(message.ContentType))
                return new ContentType(message.ContentType);
            return null;
        }

        private sealed class SoapMessageContext
        {
            public string RequestMessage { get; set; }
            public string RequestContentEncoding { get; set; }
            public ContentType RequestContentType { get; set; }

            public string ResponseMessage { get; set; }
        }

        /// <summary>
        /// Static, so all instances share it, but each async flow sees its own value.
        /// </summary>
        private static readonly AsyncLocal<SoapMessageContext> _currentMessageContext = new AsyncLocal<SoapMessageContext>();
    }
}
