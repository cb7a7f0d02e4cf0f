using Torlatix.WelleLia.Verification.Models.Document.Validators;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Torlatix.WelleLia.Verification.Infrastructure.ModelBinders
{
	/// <summary>
	/// A JSON converter for <see cref="FieldValidator"/> that knows how to construct the correct derived type.
	/// </summary>
	/// <remarks>
	/// Instances of this class are thread-safe and idempotent.  There is no need to instantiate more than one.
	/// </remarks>
	public class ValidatorConverter : JsonConverter
	{
		/// <summary>
		/// Stops this converter applying again to concrete validator classes during the nested
		/// deserialize.
		/// </summary>
		private static readonly JsonSerializerSettings SpecifiedSubclassConversion = new JsonSerializerSettings() { ContractResolver = new BaseSpecifiedConcreteClassConverter<FieldValidator>() };

		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(FieldValidator);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			JObject jsonObject = JObject.Load(reader);

			var type = (ValidatorType)jsonObject["type"].Value<int>();

			switch (type)
			{
				case ValidatorType.FieldValidator:
					return JsonConvert.DeserializeObject<FieldValidator>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case ValidatorType.NumberValidator:
					return JsonConvert.DeserializeObject<NumberValidator>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case ValidatorType.CurrencyValidator:
					return JsonConvert.DeserializeObject<CurrencyValidator>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case ValidatorType.DatetimeValidator:
					return JsonConvert.DeserializeObject<DatetimeValidator>(jsonObject.ToString(), SpecifiedSubclassConversion);
				default:
					return new JsonException("Unknown ValidatorType Format");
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
