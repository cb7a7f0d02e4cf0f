using System;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    /// <summary>
    /// Marks a property that SettingsConvertors fills from the appSettings key of the same name.
    /// DefaultValue is the text used when the key is absent.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class SettingValueAttribute : Attribute
    {
        public string DefaultValue { get; set; }
    }
}
