using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Assembly
{
	/// <summary>
	/// Script assemblies of the template: the custom script, the global rules module, one
	/// assembly per script rule and the assemblies they reference.
	/// </summary>
	[Serializable]
	public class Assemblies
	{
		public string CustomAssemblyScriptFilename { get; set; }

		public string GlobalRulesModuleFilename { get; set; }

		public ScriptRuleAssembly[] ScriptRules { get; set; }

		public AssemblyReference[] References { get; set; }
	}
}
