using System;
using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document.Fields;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	/// <summary>
	/// Template of one repeatable structure (a repeatable field, group or table): its fields with
	/// negative ids, the root being -1, and their parent links, from which the client builds new
	/// instances.
	/// </summary>
	[Serializable]
	public class RepeatableStructureDef
	{
		public List<FieldBase> Fields { get; set; } = new List<FieldBase>();

		public List<FieldMapItem> FieldsMap { get; set; } = new List<FieldMapItem>();
	}
}
