/*
 * Collects what script rules change: messages, field and region diffs, and errors keyed by id.
 */
using System;
using System.Collections.Generic;

namespace Torlatix.WelleLia.Verification.ScriptRules.RunnerContext
{
	[Serializable]
	public class StructureChanges
	{
		/// <summary>
		/// Get-only list that WelleLiaTools.ShowMessage appends to.
		/// </summary>
		public IList<ScriptMessage> Messages { get; } = new List<ScriptMessage>();

		public DiffInfo FieldsChanges { get; set; } = new DiffInfo();

		public DiffInfo RegionsChanges { get; set; } = new DiffInfo();

		/// <summary>
		/// Holds at most one Error entry per int key.
		/// </summary>
		public Dictionary<int, Error> Errors { get; set; } = new Dictionary<int, Error>();


		[Serializable]
		public class ScriptMessage
		{
			public string Message { get; set; }
			public bool IsError { get; set; }
		}
		[Serializable]
		public class Error
		{
			public bool HasError { get; set; }
			public string ErrorMessage { get; set; }
			public HashSet<int> FieldIdsWithoutError { get; set; } = new HashSet<int>();
			public bool NeedCheckRules { get; set; }
		}
	}
}
