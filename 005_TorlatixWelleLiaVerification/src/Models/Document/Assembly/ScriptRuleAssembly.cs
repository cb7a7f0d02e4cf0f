using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Assembly
{
	/// <summary>
	/// The assembly of one script rule; RuleDefRef is the rule's field template path followed by
	/// the rule's template id.
	/// </summary>
	[Serializable]
	public class ScriptRuleAssembly
	{
		public string Filename { get; set; }

		public string RuleDefRef { get; set; }
	}
}
