/*
 * Holds three string-to-string dictionaries for template, rule and custom script localization
 * texts.
 */
using System.Collections.Generic;

namespace Torlatix.WelleLia.Verification.Models
{
	public class TemplateLocalization
	{
		public Dictionary<string, string> Template { get; set; }
		public Dictionary<string, string> Rules { get; set; }
		public Dictionary<string, string> CustomScriptLocalization { get; set; }
	}
}
