/*
 * Collects localized strings into a two-level dictionary by reflecting over resource classes in an
 * assembly. The outer key is a class name, and the inner dictionary maps each public static string
 * property of that class to its current value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    /// <summary>
    /// Extensions for simple localization.
    /// </summary>
    public static class LocalizationExtension
    {
        /// <summary>
        /// Обновление словаря ресурсов.
        /// </summary>
        /// <param name="dictionary">Исходный словарь ресурсов.</param>
        /// <param name="assembly">Сборка с ресурсами.</param>
        /// <param name="addResourceName">Признак добавления информации об имени источника ресурсов.</param>
        /// <param name="targetNamespaces">Пространство имен с "описаниями" проекта ресурсов.</param>
        /// <param name="resxNames">Список имен ресурсных файлов/классов "описаний" для чтения.</param>
        public static Dictionary<string, Dictionary<string, string>> GetResourcesFromAssembly(
            this Dictionary<string, Dictionary<string, string>> dictionary,
            Assembly assembly, bool addResourceName, string[] targetNamespaces, string[] resxNames = null)
        {
            // Every class in each namespace is taken, narrowed to resxNames when given; that
            // filter compares simple type names exactly.
            foreach (var targetNamespace in targetNamespaces)
            {
                var types =
                        assembly.GetTypes().Where(
                            t => t.IsClass && t.Namespace == targetNamespace && (resxNames == null || resxNames.Contains(t.Name))).ToArray();
                    
                foreach (var type in types)
                {
                    // Keys are simple class names, so Add throws ArgumentException when a name is
                    // already in the dictionary or occurs in two target namespaces.
                    dictionary.Add(type.Name, GetResourceDictionary(type, addResourceName ? type.Name : null));
                }
            }

            return dictionary;
        }

        private static Dictionary<string, string> GetResourceDictionary(Type t, string className)
        {
            var dic = new Dictionary<string, string>();
            // DeclaredOnly keeps inherited statics out. Indexed properties are skipped because
            // GetValue is called without index arguments.
            var properties = t.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly);
            foreach (var property in properties.Where(p => p.PropertyType == typeof(string) && p.GetIndexParameters().Length == 0))
            {
                var resValue = (string)property.GetValue(null, null);
                if (!String.IsNullOrEmpty(className))
                    resValue = resValue + " [" + className + "." + property.Name + "]";
                dic[property.Name] = resValue;
            }

            return dic;
        }
    }
}
