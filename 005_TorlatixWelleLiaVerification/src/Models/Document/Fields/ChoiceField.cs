/*
 * A choice field scheme holding its variants and the minimum and maximum number of variants that
 * may be selected.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	[Serializable]
	public class ChoiceField : SimpleField
	{
		public ChoiceField()
		{
			FieldType = FieldType.Choice;
		}


		public ChoiceVariant[] Variants { get; set; }

		public int MinSelectedCount { get; set; }

		public int MaxSelectedCount { get; set; }
	}
}
