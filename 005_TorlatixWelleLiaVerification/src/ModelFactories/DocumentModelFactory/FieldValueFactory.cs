/*
 * Converts a service-side Field into the typed FieldValue that matches the model field's
 * FieldType. It produces text, boolean or choice values, and returns null for any other type or
 * for missing input.
 */
using System;
using System.Linq;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Models.Document.Fields;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
	public class FieldValueFactory : IFieldValueFactory
	{
		public FieldValue CreateFieldValue(Field serviceField, FieldBase field)
		{
			if (serviceField == null || field == null)
			{
				return null;
			}

			switch (field.FieldType)
			{
				case FieldType.Text:
					return CreateTextFieldValue(serviceField, field);
				case FieldType.Boolean:
					return CreateBooleanFieldValue(serviceField, field);
				case FieldType.Choice:
					return CreateChoiceFieldValue(serviceField, field);
				default:
					return null;
			}
		}

		private FieldValue CreateTextFieldValue(Field serviceField, FieldBase field)
		{
			if (serviceField == null || serviceField.TextValue == null)
			{
				return null;
			}

			// Flags map each character to a CharType: '0' becomes Normal and any other character
			// Uncertain, so "0010" gives Normal, Normal, Uncertain, Normal. Empty or null text
			// yields an empty array, while non-empty text with null Flags leaves Flags null.
			return new TextFieldValue
			{
				FieldUniqueId = field.UniqueId,
				Value = serviceField.TextValue.Text,
				FieldType = field.FieldType,
				IsVerified = serviceField.TextValue.IsVerified,
				Flags = !string.IsNullOrEmpty(serviceField.TextValue.Text)
						? serviceField.TextValue.Flags?.Select(c => c == '0' ? CharType.Normal : CharType.Uncertain)
							  .ToArray()
						: new CharType[0]
			};
		}

		private FieldValue CreateBooleanFieldValue(Field serviceField, FieldBase field)
		{
			if (serviceField == null || serviceField.BooleanValue == null)
			{
				return null;
			}

			return new BooleanFieldValue
			{
				FieldUniqueId = field.UniqueId,
				FieldType = field.FieldType,
				Value = serviceField.BooleanValue.Value,
				IsVerified = serviceField.BooleanValue.IsVerified
			};
		}

		private FieldValue CreateChoiceFieldValue(Field serviceField, FieldBase field)
		{
			if (serviceField == null || serviceField.ChoiceValue == null)
			{
				return null;
			}

			var choiceField = field as ChoiceField;
			if (choiceField == null)
			{
				return null;
			}

			var fieldValue = new ChoiceFieldValue
			{
				FieldUniqueId = field.UniqueId,
				FieldType = field.FieldType,
				IsVerified = serviceField.ChoiceValue.IsVerified
			};

			// SelectedValues stays unset when the choice has no variants, and becomes null when
			// the service field has no children.
			if (choiceField.Variants != null && choiceField.Variants.Length > 0)
			{
				// Checked children are joined to variants where Id equals OriginalId, yielding the
				// variants' UniqueIds; children matching no variant are dropped. Because the
				// filter runs during enumeration, a child with no BooleanValue makes ToArray throw
				// FieldRestrictionsException.
				fieldValue.SelectedValues = serviceField.Children?.Field?
					.Where(
						bf =>
						{
							if (bf.BooleanValue == null)
							{
								throw new FieldRestrictionsException();
							}
							return bf.BooleanValue.Value;
						}).Join(
						choiceField.Variants,
						bf => bf.Id,
						variant => variant.OriginalId,
						(bf, variant) => variant.UniqueId)
					.ToArray();
			}

			return fieldValue;
		}
	}
}
