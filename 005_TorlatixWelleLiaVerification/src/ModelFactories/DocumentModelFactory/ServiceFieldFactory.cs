/*
 * Turns a document's field model into the data-scheme field tree. CreateField picks a builder by
 * field type. Each builder starts from CreateBaseField, which sets the id, name, flags and regions
 * from the region factory, then adds a typed value read through GetFieldValue from the document's
 * value chunks. Group, repeatable parent, section and section-group builders recurse through
 * CreateFields, which asks the field utils for children and splits them into plain fields and
 * table-like repeatable groups. Tables are built apart, with their rows and cells, because a table
 * or row cannot be a Field.
 */
using System;
using System.Linq;
using System.Web;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Field = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Field;
using Table = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Table;
using TableRow = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.TableRow;
using Document = Torlatix.WelleLia.Verification.Models.Document.Document;
using Page = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Page;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
	public class ServiceFieldFactory : IServiceFieldFactory
	{
		
		private readonly IServiceRegionFactory _regionFactory;
		private readonly IFieldUtils _fieldUtils;

		public ServiceFieldFactory(IServiceRegionFactory regionFactory, IFieldUtils fieldUtils)
		{
			_regionFactory = regionFactory;
			_fieldUtils = fieldUtils;
		}

		/// <summary>
		/// A null document throws at once, but a null field gives null. Table and TableRow throw
		/// because tables are built only through CreateFields and CreateTable, and any other
		/// unlisted type throws ArgumentOutOfRangeException.
		/// </summary>
		public Field CreateField(FieldBase field, Document document)
		{
			if (document == null)
				throw new ArgumentNullException("document");

			if (field == null)
				return null;

			switch (field.FieldType)
			{
				case FieldType.Text:
					return CreateTextField(field, document);
				case FieldType.Picture:
					return CreatePictureField(field, document);
				case FieldType.Boolean:
					return CreateBooleanField(field, document);
				case FieldType.Choice:
					return CreateChoiceField(field, document);
				case FieldType.GroupParent:
					return CreateGroup(field, document);
				case FieldType.RepeatableGroupParent:
				case FieldType.RepeatableFieldParent:
					return CreateRepeatableParent(field, document);
				case FieldType.Section:
					return CreateSection(field, document);
				case FieldType.SectionsGroup:
					return CreateSectionGroup(field, document);
				case FieldType.Table:
				case FieldType.TableRow:
					throw new InvalidOperationException(ErrorCantCreateTable);
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private Field CreateGroup(FieldBase field, Document document)
		{
			var result = CreateBaseField(field, document);
			// A group's children go into Children, while repeatable parents and section groups put
			// the same kind of result into Instances.
			result.Children = CreateFields(field.UniqueId, document);
			return result;
		}

		private Field CreateRepeatableParent(FieldBase field, Document document)
		{
			var result = CreateBaseField(field, document);
			result.Instances = CreateFields(field.UniqueId, document);
			return result;
		}

		/// <summary>
		/// Regions from the factory are cast to TableBlock, so a region of another type throws. A
		/// null factory result leaves Region null.
		/// </summary>
		private Table CreateTable(RepeatableGroup table, Document document)
		{
			var result = new Table
			{
				Id = table.OriginalId,
				Name = table.Name,
				Regions = new TableBlocks
				{
					Region = _regionFactory.Create(document, table.UniqueId, FieldType.Table)?.Cast<TableBlock>().ToArray()
				},
				Row = CreateRows(table.UniqueId, document),
			};
			return result;
		}

		private TableRow[] CreateRows(int tableId, Document document)
		{
			// Each child of the table must be a TableRow or the whole build throws. Each row's
			// cells are then its own children, built through CreateField.
			return _fieldUtils.GetFieldsForParent(document, tableId)
				.Select((r, i) =>
				{
					var row = r as Models.Document.Fields.TableRow;
					if (row == null)
						throw new InvalidOperationException("not tableRow");

					var cells = _fieldUtils.GetFieldsForParent(document, row.UniqueId);
					var result = new TableRow
					{
						Id = row.OriginalId >= 0 ? row.OriginalId : 0,
						RowNumber = row.RowNumber,
						TableBlockId = RegionUtils.GenerateId(row.TableBlockId, row.TableBlockId != null && row.TableBlockId.Length == 1),
						Cell = cells?.Select(c => CreateField(c, document)).ToArray()
					};
					return result;
				})
				.ToArray();
		}

		private Fields CreateFields(int parentId, Document document)
		{
			// The children are materialized once because they are filtered twice below.
			var children = _fieldUtils.GetFieldsForParent(document, parentId)?.ToArray();
			
			// With no children the result is a new Fields object, and neither Field nor Table is
			// set.
			if (children == null)
				return new Fields();

			var fields = children.Where(f => !RepeatableGroup.IsTableLike(f));
			// Table-like children must be RepeatableGroup, because the `as` cast in CreateTable
			// would otherwise pass null and fail on table.OriginalId.
			var tables = children.Where(RepeatableGroup.IsTableLike);
			var result = new Fields
			{
				Field = fields.Select(f => CreateField(f, document)).ToArray(),
				Table = tables.Select(f => CreateTable(f as RepeatableGroup, document)).ToArray()
			};
			return result;
		}

		private Field CreateSectionGroup(FieldBase field, Document document)
		{
			var result = CreateBaseField(field, document);
			result.Instances = CreateFields(field.UniqueId, document);
			return result;
		}

		private Field CreateSection(FieldBase field, Document document)
		{
			var result = CreateBaseField(field, document);
			// The type check comes after CreateBaseField, so a wrong type still throws before
			// anything is returned. Null PageIds leave Page null.
			var section = field as Models.Document.Fields.Section;
			if (section == null)
				throw new InvalidOperationException("not section");
			result.Pages = new Pages
			{
				Page = section.PageIds?.Select(id => new Page {Id = id}).ToArray()
			};
			result.Children = CreateFields(field.UniqueId, document);
			return result;
		}

		private Field CreateChoiceField(FieldBase field, Document document)
		{
			var result = CreateBaseField(field, document);
			if (!(field is ChoiceField choiceField))
				throw new InvalidOperationException("not choice field");

			// The min and max counts are set even when no value is stored. Variants are added only
			// when a value exists.
			result.ChoiceValue = new ChoiceValue
			{
				MinSelectedCount = choiceField.MinSelectedCount,
				MaxSelectedCount = choiceField.MaxSelectedCount
			};
			var value = GetFieldValue<ChoiceFieldValue>(field.UniqueId, document);
			if (value == null)
				return result;

			result.ChoiceValue.IsVerified = value.IsVerified;
			result.Children = new Fields()
			{
				Field = choiceField.Variants?.Select(v =>
				{
					var variant = new Field
					{
						Id = v.OriginalId,
						Name = v.Name,
						Regions = _regionFactory.Create(document, field.UniqueId, FieldType.Choice, v.OriginalId)?.ToArray()
					};
					variant.BooleanValue = new BooleanValue
					{
						IsVerified = value.IsVerified,
						Value = value.SelectedValues?.Contains(v.UniqueId) ?? false
					};
					return variant;
				}).ToArray()
			};
			return result;
		}

		private Field CreateBooleanField(FieldBase field, Document document)
		{
			var result = CreateBaseField(field, document);
			if (!(field is BooleanField))
				throw new InvalidOperationException("not boolean field");
			// BooleanValue is always present, left at its defaults when nothing is stored.
			result.BooleanValue = new BooleanValue();
			var value = GetFieldValue<BooleanFieldValue>(field.UniqueId, document);
			if (value == null)
				return result;
			result.BooleanValue.Value = value.Value;
			result.BooleanValue.IsVerified = value.IsVerified;
			return result;
		}

		private Field CreatePictureField(FieldBase field, Document document)
		{
			var result = CreateBaseField(field, document);
			if (!(field is PictureField))
				throw new InvalidOperationException("not picture field");
			// A picture gets an empty Value, and no stored value is read for it.
			result.PictureValue = new Value();
			return result;
		}

		private Field CreateTextField(FieldBase field, Document document)
		{
			var resultField = CreateBaseField(field, document);
			if (!(field is TextField))
				throw new InvalidOperationException("not text field");
			resultField.TextValue = new TextValue();
			var value = GetFieldValue<TextFieldValue>(field.UniqueId, document);
			if (value == null)
				return resultField;
			// HtmlDecode returns null for null input, which is why Text falls back to an empty
			// string.
			var text = HttpUtility.HtmlDecode(value.Value);
			
			// Each flag maps TextEdit to '0' and any other kind to '1', so [TextEdit, other,
			// TextEdit] gives "010". Null Flags yields an empty string, since new string of a null
			// array is empty.
			resultField.TextValue.Flags = new string(value.Flags?.Select(c => c == CharType.TextEdit ? '0' : '1').ToArray()) ;
			resultField.TextValue.Text = text ?? string.Empty;
			resultField.TextValue.IsVerified = value.IsVerified;
			return resultField;
		}

		private Field CreateBaseField(FieldBase field, Document document)
		{
			var resultField = new Field
			{
				Id = field.OriginalId > 0 ? field.OriginalId : 0,
				Name = field.Name,
				IsReadOnly = field.IsReadonly,
				NeedRecognize = field.NeedRecognize,
				Regions = _regionFactory.Create(document, field.UniqueId, field.FieldType)?.ToArray()
			};
			return resultField;
		}

		
		const string ErrorCantCreateTable = "Can't create table or tablerow 'cause they're not assignable to Field";

		/// <summary>
		/// The value is found in two steps: the field's ParentFieldId from FieldsMap, then
		/// FieldValueChunks[parent][field]. A missing map, key or chunk, or a value of another
		/// type, gives null.
		/// </summary>
		private static T GetFieldValue<T>(int fieldId, Document document) where T : FieldValue
		{
			if (document.FieldsMap == null || document.FieldValueChunks == null)
				return null;

			if (!document.FieldsMap.ContainsKey(fieldId))
				return null;

			var parentId = document.FieldsMap[fieldId].ParentFieldId;
			if (!document.FieldValueChunks.ContainsKey(parentId) || !document.FieldValueChunks[parentId].ContainsKey(fieldId))
				return null;

			var value = document.FieldValueChunks[parentId][fieldId] as T;
			return value;
		}
	}
}
