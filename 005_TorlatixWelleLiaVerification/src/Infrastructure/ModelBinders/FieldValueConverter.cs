using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Torlatix.WelleLia.Verification.Infrastructure.ModelBinders
{
	/// <summary>
	/// A JSON converter for <see cref="FieldValue"/> that knows how to construct the correct derived type.
	/// </summary>
	/// <remarks>
	/// Instances of this class are thread-safe and idempotent.  There is no need to instantiate more than one.
	/// </remarks>
	public class FieldValueConverter : JsonConverter
	{
		/// <summary>
		/// Stops this converter applying again to concrete values during the nested deserialize.
		/// </summary>
		private static readonly JsonSerializerSettings SpecifiedSubclassConversion = new JsonSerializerSettings() { ContractResolver = new BaseSpecifiedConcreteClassConverter<FieldValue>() };

		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(FieldValue);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			JObject jsonObject = JObject.Load(reader);

			// Values are told apart by "fieldType", not "type", so they share their numbering with
			// FieldConverter.
			var type = (FieldType)jsonObject["fieldType"].Value<int>();

			switch (type)
			{
				// Only Text, Boolean and Choice carry a value here. Other field types fall to the
				// default branch.
				case FieldType.Text:
					return JsonConvert.DeserializeObject<TextFieldValue>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case FieldType.Boolean:
					return JsonConvert.DeserializeObject<BooleanFieldValue>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case FieldType.Choice:
					return JsonConvert.DeserializeObject<ChoiceFieldValue>(jsonObject.ToString(), SpecifiedSubclassConversion);
				default:
					return new JsonException("Unknown FieldType for value Format");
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
