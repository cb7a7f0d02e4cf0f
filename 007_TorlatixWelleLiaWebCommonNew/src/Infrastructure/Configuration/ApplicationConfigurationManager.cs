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
            var allProperties = type.GetProperties().Where(p => p.GetSetMethod(true) != null).ToArray();

            var result = new TConfiguration();
            foreach (var allProperty in allProperties)
            {
                var fullPropName = configurationName + "_" + allProperty.Name;
                var value = ConfigurationManager.AppSettings[fullPropName];
                var convertedVal = TypeDescriptor.GetConverter(allProperty.PropertyType).ConvertFrom(value);
                allProperty.SetValue(result, convertedVal);
            }
            return result;
        }
    }
}
