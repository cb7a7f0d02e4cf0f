using System.Configuration;

namespace Torlatix.WelleLia.Verification.Properties
{
	/// <summary>
	/// Application settings of the site: appSettings entries, else their defaults.
	/// </summary>
	internal sealed class Settings
	{
		public static Settings Default { get; } = new Settings();

		/// <summary>
		/// Version of the scan plug-in the scan station pages expect (appSetting "PluginVersion").
		/// </summary>
		public string PluginVersion => ConfigurationManager.AppSettings["PluginVersion"] ?? "1.0.0.0";
	}
}
