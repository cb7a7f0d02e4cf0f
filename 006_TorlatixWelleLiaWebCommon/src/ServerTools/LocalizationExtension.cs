/*
 * Builds a two-level lookup of string resources by reflection. For every class in the given
 * namespaces of an assembly, it maps the class name to a dictionary of that class's public static
 * string property names and values. Each value can optionally be tagged with where it came from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
    public static class LocalizationExtension
    {
        public static Dictionary<string, Dictionary<string, string>> GetResourcesFromAssembly(this Dictionary<string, Dictionary<string, string>> dictionary,
            Assembly assembly, bool addResourceName, params string[] targetNamespaces)
        {
            foreach (var targetNamespace in targetNamespaces)
            {
                // Iterate through all the resources classes in target namespace
                var allResourceClasses = assembly.GetTypes().Where(t => t.IsClass && t.Namespace == targetNamespace).ToArray();
                foreach (var resourceClass in allResourceClasses)
                {
                    // Add throws if a class name repeats, as when a namespace is passed twice or
                    // two namespaces hold classes of the same name. A class whose lowercased name
                    // contains "nonlocalized" never gets the tag, even when addResourceName is
                    // true.
                    dictionary.Add(resourceClass.Name,
                        GetResourceDictionary(resourceClass, addResourceName && !resourceClass.Name.ToLower().Contains("nonlocalized") ? resourceClass.Name : null));
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Only public static string properties declared on the class itself count, and indexers
        /// are skipped.
        /// </summary>
        private static Dictionary<string, string> GetResourceDictionary(Type t, string className)
        {
            // Stage 1: Collect all the resource constants/properties
            var constants = new Dictionary<string, string>();

            // Iterate through all the resource static properties
            foreach (PropertyInfo propertyInfo in
                t.GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static))
            {
                //Skip indexer properties
                if (propertyInfo.PropertyType == typeof(string) &&
                    propertyInfo.GetIndexParameters().Length == 0)
                {
                    string value = (string)propertyInfo.GetValue(null, null);
                    // With a class name, the value "OK" of property Ok in class Strings becomes
                    // "OK [Strings.Ok]". A null value becomes just the bracketed tag.
                    if (!string.IsNullOrEmpty(className))
                        value = value + " [" + className + "." + propertyInfo.Name + "]";

                    constants[propertyInfo.Name] = value;
                }
            }
            return constants;
        }
    }
}
