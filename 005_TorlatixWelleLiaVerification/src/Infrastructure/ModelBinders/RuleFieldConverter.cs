using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Torlatix.WelleLia.Verification.Infrastructure.ModelBinders
{
	/// <summary>
	/// A JSON converter for <see cref="RuleField"/> that knows how to construct the correct derived type.
	/// </summary>
	/// <remarks>
	/// Instances of this class are thread-safe and idempotent.  There is no need to instantiate more than one.
	/// </remarks>
	public class RuleFieldConverter : JsonConverter
	{
		/// <summary>
		/// Stops this converter applying again to concrete rule-field classes during the nested
		/// deserialize.
		/// </summary>
		private static readonly JsonSerializerSettings SpecifiedSubclassConversion = new JsonSerializerSettings() { ContractResolver = new BaseSpecifiedConcreteClassConverter<RuleField>() };

		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(RuleField);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			JObject jsonObject = JObject.Load(reader);

			// The integer "type" picks the subclass.
			var type = (RuleFieldType)jsonObject["type"].Value<int>();

			switch (type)
			{
				case RuleFieldType.RegularRuleField:
					// The base RuleField is concrete, so the resolver gives it no converter and
					// this call does not loop back here.
					return JsonConvert.DeserializeObject<RuleField>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleFieldType.DatabaseRuleField:
					return JsonConvert.DeserializeObject<DatabaseCheckRuleField>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleFieldType.ScriptRuleField:
					return JsonConvert.DeserializeObject<ScriptRuleField>(jsonObject.ToString(), SpecifiedSubclassConversion);
				default:
					return new JsonException("Unknown RuleFieldType Format");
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
