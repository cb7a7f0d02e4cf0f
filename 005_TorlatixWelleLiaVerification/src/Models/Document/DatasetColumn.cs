/*
 * One column of a Dataset: its name and value type, its key and filtering flags, whether it may be
 * empty, and MaxVariantCount.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	[Serializable]
	public class DatasetColumn
	{
		public string Name { get; set; }

		public DatasetFieldType FieldType { get; set; }

		public bool CanNotBeEmpty { get; set; }

		public bool IsPrimaryKey { get; set; }

		public bool IsFilteringKey { get; set; }

		public bool IsFilteringKeyActive { get; set; }

		public int MaxVariantCount { get; set; }
	}
}
