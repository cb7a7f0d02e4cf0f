using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Torlatix.WelleLia.Verification.Infrastructure.ModelBinders
{
	/// <summary>
	/// A JSON converter for <see cref="FieldBase"/> that knows how to construct the correct derived type.
	/// </summary>
	/// <remarks>
	/// Instances of this class are thread-safe and idempotent.  There is no need to instantiate more than one.
	/// </remarks>
	public class FieldConverter : JsonConverter
	{
		/// <summary>
		/// Stops this converter applying again to concrete field classes during the nested
		/// deserialize.
		/// </summary>
		private static readonly JsonSerializerSettings SpecifiedSubclassConversion = new JsonSerializerSettings() { ContractResolver = new BaseSpecifiedConcreteClassConverter<FieldBase>() };

		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(FieldBase);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			JObject jsonObject = JObject.Load(reader);

			// The discriminator is "fieldType". It uses the same enum as FieldValueConverter, but
			// the two map it to different classes.
			var type = (FieldType)jsonObject["fieldType"].Value<int>();

			switch (type)
			{
				case FieldType.Text:
					return JsonConvert.DeserializeObject<TextField>(jsonObject.ToString(), SpecifiedSubclassConversion);
				// Picture has a field class here but no value class in FieldValueConverter.
				case FieldType.Picture:
					return JsonConvert.DeserializeObject<PictureField>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case FieldType.Boolean:
					return JsonConvert.DeserializeObject<BooleanField>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case FieldType.Choice:
					return JsonConvert.DeserializeObject<ChoiceField>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case FieldType.GroupParent:
					return JsonConvert.DeserializeObject<FieldContainer>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case FieldType.RepeatableGroupParent:
					return JsonConvert.DeserializeObject<RepeatableGroup>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case FieldType.RepeatableFieldParent:
					return JsonConvert.DeserializeObject<RepeatableField>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case FieldType.Section:
					return JsonConvert.DeserializeObject<Section>(jsonObject.ToString(), SpecifiedSubclassConversion);
				// Table, SectionsGroup and a table-like RepeatableGroup share RepeatableGroup with
				// RepeatableGroupParent. Any difference between them has to come from the JSON
				// properties, not the class.
				case FieldType.Table:
					return JsonConvert.DeserializeObject<RepeatableGroup>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case FieldType.SectionsGroup:
				case FieldType.RepeatableGroup:
					return JsonConvert.DeserializeObject<RepeatableGroup>(jsonObject.ToString(), SpecifiedSubclassConversion);
				// TableRow keeps its own class, unlike the table it belongs to.
				case FieldType.TableRow:
					return JsonConvert.DeserializeObject<TableRow>(jsonObject.ToString(), SpecifiedSubclassConversion);
				default:
					return new JsonException("Unknown FieldType Format");
			}
		}

		/// <summary>
		/// Read-only. Output uses the default contract.
		/// </summary>
		public override bool CanWrite
		{
			get { return false; }
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			throw new NotImplementedException();
		}
	}
}
