/*
 * Value type of a DatasetColumn: text, integer or double.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	[Serializable]
	public enum DatasetFieldType
	{
		Text,
		Int,
		Double
	}
}
