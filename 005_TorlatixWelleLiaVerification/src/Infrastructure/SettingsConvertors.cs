using System.ComponentModel;
using System.Configuration;
using System.Reflection;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    public static class SettingsConvertors
    {
        /// <summary>
        /// Fills every [SettingValue] property from the appSettings key named after it, or from its
        /// DefaultValue when the key is absent, converted to the property type with invariant
        /// culture. A property with neither keeps its type default.
        /// </summary>
        public static T GetSettingsFromConfigManager<T>() where T : new()
        {
            var settings = new T();
            foreach (var property in typeof(T).GetProperties())
            {
                var attribute = property.GetCustomAttribute<SettingValueAttribute>();
                if (attribute == null || !property.CanWrite)
                    continue;

                var text = ConfigurationManager.AppSettings[property.Name] ?? attribute.DefaultValue;
                if (text == null)
                    continue;

                property.SetValue(settings, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(text));
            }
            return settings;
        }
    }
}
