using System;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	/// <summary>
	/// One section of the template structure, or the annexes taken together when IsAnnex is set.
	/// </summary>
	[Serializable]
	public class StructureItem
	{
		public string Name { get; set; }

		public int MinOccurs { get; set; }

		public int MaxOccurs { get; set; }

		public bool IsAnnex { get; set; }
	}
}
