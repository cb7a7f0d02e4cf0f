/*
 * Replaces the default JSON value source for MVC requests. It reads the whole request body as JSON
 * with the length limit lifted. It then flattens the parsed object tree into a case-insensitive
 * dictionary whose keys use the dotted and indexed form the MVC model binder reads, such as
 * "order.items[0].name".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web.Mvc;
using System.Web.Script.Serialization;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
    public class LargeJsonValueProviderFactory : ValueProviderFactory
    {
        public override IValueProvider GetValueProvider(ControllerContext controllerContext)
        {
            if (controllerContext == null)
            {
                throw new ArgumentNullException("controllerContext");
            }

            // A request whose content type does not start with application/json gets no provider
            // from here, so other factories can supply its values.
            if (!controllerContext.HttpContext.Request.ContentType.
                StartsWith("application/json", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            var reader = new StreamReader(controllerContext.HttpContext.Request.InputStream);
            var bodyText = reader.ReadToEnd();
            if (String.IsNullOrEmpty(bodyText))
            {
                // no JSON data
                return null;
            }

            // Setting MaxJsonLength to Int32.MaxValue lets bodies up to that bound deserialize
            // instead of failing at the serializer's default limit.
            var serializer = new JavaScriptSerializer { MaxJsonLength = Int32.MaxValue };
            object jsonData = serializer.DeserializeObject(bodyText);
            if (jsonData == null)
            {
                return null;
            }

            // Keys compare ignoring case, so "Name" and "name" in one object map to the same key,
            // and the second Add throws.
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            addToValueProvider(values, String.Empty, jsonData);
            return new DictionaryValueProvider<object>(values, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Walks objects and arrays recursively, extending the prefix at each level, and stores
        /// only leaves. For example, {"a":{"b":[5,6]}} yields "a.b[0]"=5 and "a.b[1]"=6. Empty
        /// objects and arrays add nothing, and a scalar body is stored under the empty key.
        /// </summary>
        static void addToValueProvider(Dictionary<string, object> innerDictionary, string prefix, object value)
        {
            var dictionaryValue = value as IDictionary<string, object>;
            if (dictionaryValue != null)
            {
                foreach (var kvp in dictionaryValue)
                {
                    addToValueProvider(innerDictionary, createKeyForDictionaryValue(prefix, kvp.Key), kvp.Value);
                }
                return;
            }
            var listValue = value as IList;
            if (listValue != null)
            {
                for (int i = 0; i < listValue.Count; i++)
                {
                    addToValueProvider(innerDictionary, createKeyForArray(prefix, i), listValue[i]);
                }
                return;
            }
            innerDictionary.Add(prefix, value);
        }

        static string createKeyForArray(string prefix, int index)
        {
            return prefix + "[" + index.ToString(CultureInfo.InvariantCulture) + "]";
        }

        /// <summary>
        /// At the top level the prefix is empty, so property names get no leading dot.
        /// </summary>
        static string createKeyForDictionaryValue(string prefix, string propertyName)
        {
            if (!String.IsNullOrEmpty(prefix))
            {
                return prefix + "." + propertyName;
            }
            return propertyName;
        }
    }
}
