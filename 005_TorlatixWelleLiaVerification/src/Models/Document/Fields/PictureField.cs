/*
 * A field scheme for pictures; the constructor only sets its FieldType to Picture.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// Picture field
	/// </summary>
	[Serializable]
	public class PictureField : FieldBase
	{
		public PictureField()
		{
			FieldType = FieldType.Picture;
		}
	}
}
