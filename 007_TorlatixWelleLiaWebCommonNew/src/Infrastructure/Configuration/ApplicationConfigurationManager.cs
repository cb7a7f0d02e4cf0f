/*
 * Fills a configuration object from appSettings by reflection. Each property with a setter, public
 * or private, is read from the key TypeName_PropertyName, such as "Foo_Bar", and converted from
 * text by its type's TypeConverter.
 */
using System.Configuration;
using System.ComponentModel;
using System.Linq;

namespace Torlatix.WelleLia.WebCommonNew.Infrastructure.Configuration
{
    public class ApplicationConfigurationManager
    {
        public static TConfiguration GetFromAppSettings<TConfiguration>()
            where TConfiguration : IApplicationConfiguration, new()
        {
            var type = typeof(TConfiguration);
            var configurationName = type.Name;
            // Getter-only properties, such as those of CookieServiceConfig and MachineKeyConfig,
            // are skipped, so those types take nothing from appSettings.
            var allProperties = type.GetProperties().Where(p => p.GetSetMethod(true) != null).ToArray();

            var result = new TConfiguration();
            foreach (var property in allProperties)
            {
                var fullPropName = configurationName + "_" + property.Name;
                var value = ConfigurationManager.AppSettings[fullPropName];
                var convertedVal = TypeDescriptor.GetConverter(property.PropertyType).ConvertFrom(value);
                property.SetValue(result, convertedVal);
            }
            return result;
        }
    }
}
