/*
 * Supplies MVC model binding with values taken from a JSON request body, using a
 * JavaScriptSerializer whose length limit is raised to Int32.MaxValue. GetValueProvider reads and
 * deserializes the body. AddToBackingStore then walks the object graph recursively and flattens it
 * into a case-insensitive dictionary, keyed by binder-style paths that MakePropertyKey and
 * MakeArrayKey build.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web.Mvc;
using System.Web.Script.Serialization;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    public class LargeJsonValueProviderFactory : System.Web.Mvc.ValueProviderFactory
    {
        public override IValueProvider GetValueProvider(ControllerContext controllerContext)
        {
            if (controllerContext == null)
            {
                throw new ArgumentNullException("controllerContext");
            }

            // Returning null for other content types lets the remaining value provider factories
            // handle the request.
            if (!controllerContext.HttpContext.Request.ContentType.StartsWith("application/json", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            var bodyText = new StreamReader(controllerContext.HttpContext.Request.InputStream).ReadToEnd();

            // An empty body also yields null rather than an empty provider.
            if (String.IsNullOrEmpty(bodyText))
            {
                return null;
            }

            var serializer = new JavaScriptSerializer();
            // Without this the serializer rejects bodies longer than its default limit.
            serializer.MaxJsonLength = Int32.MaxValue;

            object jsonData = serializer.DeserializeObject(bodyText);
            if (jsonData == null)
            {
                return null;
            }
            else
            {
                // Keys ignore case, so JSON names on one object that differ only in case, such as
                // "Id" and "id", collide and make Dictionary.Add throw ArgumentException.
                var backingStore = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                AddToBackingStore(backingStore, String.Empty, jsonData);

                return new DictionaryValueProvider<object>(backingStore, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Objects recurse with dotted keys and arrays with indexed keys; anything else, including
        /// null, is stored as a leaf. For {"items":[{"id":5}]} the only entry is "items[0].id" = 5,
        /// and a bare top-level value is stored under the empty key.
        /// </summary>
        private static void AddToBackingStore(Dictionary<string, object> innerDictionary, string prefix, object value)
        {
            if (value is IDictionary<string, object> subDictionary)
            {
                foreach (var subData in subDictionary)
                {
                    AddToBackingStore(innerDictionary, MakePropertyKey(prefix, subData.Key), subData.Value);
                }
                return;
            }

            if (value is IList subList)
            {
                for (int j = 0; j < subList.Count; j++)
                {
                    AddToBackingStore(innerDictionary, MakeArrayKey(prefix, j), subList[j]);
                }
                return;
            }

            // primitive
            innerDictionary.Add(prefix, value);
        }

        private static string MakeArrayKey(string prefix, int index)
        {
            return String.Concat(prefix, "[", index.ToString(CultureInfo.InvariantCulture), "]");
        }

        private static string MakePropertyKey(string prefix, string propertyName)
        {
            return (String.IsNullOrEmpty(prefix)) ? propertyName : prefix + "." + propertyName;
        }
    }
}
