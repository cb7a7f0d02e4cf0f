using System;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	/// <summary>
	/// A data set of the template that fields can be checked against or filled from.
	/// </summary>
	[Serializable]
	public class Dataset
	{
		public string Name { get; set; }

		public bool CanOperatorsAddRecords { get; set; }

		public bool CanOperatorsEditRecords { get; set; }

		public DatasetColumn[] Columns { get; set; }
	}
}
