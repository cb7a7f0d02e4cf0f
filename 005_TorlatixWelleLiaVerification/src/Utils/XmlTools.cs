using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.Utils {
    internal static class XmlTools {
        /// <summary>
        /// Преобразует объект с указанный XML-строку.
        /// </summary>
        public static string ToXml<T>(T t, XmlSerializerNamespaces namespaces, bool omitDeclaration = false) {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            XmlWriterSettings settings = new XmlWriterSettings {
                //Мы используем кодировку UTF8 без BOM.
                //BOM (от англ. Byte Order Mark — «почерк порядка байтов») — уникодовская спецификация для обозначению порядка байт в кодировке. Используется для распознавания кодировки Unicode (UTF-16 или UTF-32) и самого порядка байт: прямой или обратный.
                Encoding = new UTF8Encoding(false), // Запрещаем BOM.
                OmitXmlDeclaration = omitDeclaration,
                Indent = true
            };

            using(MemoryStream memoryStream = new MemoryStream()) {
                using(XmlWriter xmlWriter = XmlWriter.Create(memoryStream, settings)) {
                    serializer.Serialize(xmlWriter, t, namespaces);
                    // Flush before reading the stream, otherwise buffered output may still be
                    // missing from the bytes.
                    xmlWriter.Flush();
                    // The writer has been flushed, so the stream holds the whole document;
                    // decoding with UTF-8 matches the writer encoding, and with no BOM written no
                    // stray U+FEFF leads the result.
                    return Encoding.UTF8.GetString(memoryStream.ToArray());
                }
            }
        }

        /// <summary>
        /// Преобразует XML-строку в объект.
        /// </summary>
        public static T FromXml<T>(string s) {
            if(string.IsNullOrEmpty(s)) {
                if(typeof(T).IsValueType) {
                    // A value type has no null to return, so empty input throws instead of
                    // yielding a zero value.
                    throw new ArgumentNullException(nameof(s));
                }
                // For reference types null or empty input gives null rather than a parse error.
                return default(T);
            }

            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StringReader stringReader = new StringReader(s);
            return (T)serializer.Deserialize(stringReader);
        }

        public static T FromXmlFile<T>(string filename) {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // The reader detects the file encoding, including a BOM, and is closed even when
            // deserialization throws.
            using(StreamReader stringReader = new StreamReader(filename)) {
                return (T)serializer.Deserialize(stringReader);
            }
        }
    }
}
