/*
 * Records which element ids were added, changed or removed; all three sets start empty and hold
 * each id only once.
 */
using System;
using System.Collections.Generic;

namespace Torlatix.WelleLia.Verification.ScriptRules.RunnerContext
{
	[Serializable]
	public class DiffInfo
	{
		public HashSet<int> AddedElementsIds { get; set; }

		public HashSet<int> ChangedElementsIds { get; set; }

		public HashSet<int> RemovedElementsIds { get; set; }

		public DiffInfo()
		{
			AddedElementsIds = new HashSet<int>();
			ChangedElementsIds = new HashSet<int>();
			RemovedElementsIds = new HashSet<int>();
		}
	}
}
