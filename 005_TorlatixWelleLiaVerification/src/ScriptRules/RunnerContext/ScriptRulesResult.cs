/*
 * Serializable result of a script rule run: the document, a fresh StructureChanges by default, and
 * the active field and region ids.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.ScriptRules.RunnerContext
{
	[Serializable]
	public class ScriptRulesResult
	{
		public Models.Document.Document Document { get; set; }
		public StructureChanges StructureChanges { get; set; } = new StructureChanges();
		public int ActiveFieldId { get; set; }
		public int ActiveRegionId { get; set; }
	}
}
