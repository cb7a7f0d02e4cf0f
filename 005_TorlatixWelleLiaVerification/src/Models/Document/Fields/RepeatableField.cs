/*
 * A field container whose constructor marks it as a repeatable field parent.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// Repeatable field.
	/// </summary>
	[Serializable]
	public class RepeatableField : FieldContainer
	{
		public RepeatableField()
		{
			FieldType = FieldType.RepeatableFieldParent;
		}
	}
}
