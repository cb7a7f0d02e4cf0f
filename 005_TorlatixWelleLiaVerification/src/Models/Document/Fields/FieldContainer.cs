using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// Group of Fields
	/// </summary>
	[Serializable]
	public class FieldContainer : FieldBase
	{
		/// <summary>
		/// Base type for grouped fields. Derived containers set their own FieldType in their
		/// constructors, which run after this one and replace GroupParent.
		/// </summary>
		public FieldContainer()
		{
			FieldType = FieldType.GroupParent;
		}
	}
}
