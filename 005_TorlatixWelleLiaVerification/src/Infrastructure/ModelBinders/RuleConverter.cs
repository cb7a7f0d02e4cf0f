/*
 * Reads a JSON rule object into the concrete RuleBase subclass chosen by its integer "type" field.
 * ReadJson loads the whole object into a JObject, picks the class, then turns the JObject back
 * into text and deserializes it again. That second pass uses settings that do not list this
 * converter, and their resolver reports no converter for concrete RuleBase types, so it binds
 * fields by default rules instead of coming back here.
 */
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Torlatix.WelleLia.Verification.Infrastructure.ModelBinders
{
	/// <summary>
	/// A JSON converter for <see cref="RuleBase"/> that knows how to construct the correct derived type.
	/// </summary>
	/// <remarks>
	/// Instances of this class are thread-safe and idempotent.  There is no need to instantiate more than one.
	/// </remarks>
	public class RuleConverter : JsonConverter
	{
		/// <summary>
		/// Static and shared across calls; the resolver only changes converter lookup for
		/// non-abstract types assignable to RuleBase.
		/// </summary>
		private static readonly JsonSerializerSettings SpecifiedSubclassConversion = new JsonSerializerSettings() { ContractResolver = new BaseSpecifiedConcreteClassConverter<RuleBase>() };

		/// <summary>
		/// Matches only the exact RuleBase type, so a property declared as a subclass does not come
		/// through here.
		/// </summary>
		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(RuleBase);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			JObject jsonObject = JObject.Load(reader);

			// An integer with no matching RuleType member still casts, because C# enum casts are
			// unchecked, and reaches the default branch.
			var type = (RuleType)jsonObject["type"].Value<int>();

			// Example: a "type" that maps to RuleType.CheckSum yields a CheckSumRule whose fields
			// come from the same JSON object.
			switch (type)
			{
				case RuleType.DataBaseCheck:
					return JsonConvert.DeserializeObject<DatabaseCheckRule>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleType.CompareFields:
					return JsonConvert.DeserializeObject<CompareFieldsRule>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleType.NumberCompare:
					return JsonConvert.DeserializeObject<NumberCompareRule>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleType.MergeFields:
					return JsonConvert.DeserializeObject<MergeFieldsRule>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleType.Script:
					return JsonConvert.DeserializeObject<ScriptRule>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleType.CheckSum:
					return JsonConvert.DeserializeObject<CheckSumRule>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleType.CalcSum:
					return JsonConvert.DeserializeObject<CalcSumRule>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleType.KeyFields:
					return JsonConvert.DeserializeObject<KeyFieldRule>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleType.AllowedValue:
					return JsonConvert.DeserializeObject<AllowedValueRule>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleType.RequiredTextFieldValue:
					return JsonConvert.DeserializeObject<RequiredTextValueRule>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleType.MinSelectValues:
					return JsonConvert.DeserializeObject<MinSelectValuesRule>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleType.MaxSelectValues:
					return JsonConvert.DeserializeObject<MaxSelectValuesRule>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleType.MaxTextLength:
					return JsonConvert.DeserializeObject<MaxTextLengthRule>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleType.NumberNormalization:
					return JsonConvert.DeserializeObject<NumberNormalizationRule>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RuleType.DateTimeNormalization:
					return JsonConvert.DeserializeObject<DateTimeNormalizationRule>(jsonObject.ToString(), SpecifiedSubclassConversion);
				default:
					// Reads the raw integer again, so the message shows the value that matched no
					// case.
					return new JsonException(string.Format("Unknown RuleType Format {0}", jsonObject["type"].Value<int>()));
			}
		}

		/// <summary>
		/// With false here, Json.NET never calls WriteJson and writes rules by its default rules.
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
