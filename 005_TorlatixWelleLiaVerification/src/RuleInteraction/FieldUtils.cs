/*
 * Returns a document's direct children of a given parent id, ordered by child index, by joining
 * fields to field map entries on the child id. It gives null, not an empty sequence, when the
 * document, its fields or its map is null, and the query runs only when enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory;

namespace Torlatix.WelleLia.Verification.RuleInteraction
{
	public class FieldUtils : IFieldUtils
	{
		public IEnumerable<FieldBase> GetFieldsForParent(Document document, int parentId)
		{
			if (document == null || document.Fields == null || document.FieldsMap == null)
			{
				return null;
			}

			var fields = document.Fields.Values;
			var fieldsMap = document.FieldsMap;
			return from field in fields
				join fieldMapItem in fieldsMap.Values on field.UniqueId equals fieldMapItem.ChildFieldId
				where fieldMapItem.ParentFieldId == parentId
				orderby fieldMapItem.ChildIndex
				select field;
		}
	}
}
