using Torlatix.WelleLia.Verification.Models.Document.Errors;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Torlatix.WelleLia.Verification.Infrastructure.ModelBinders
{
	/// <summary>
	/// A JSON converter for <see cref="Error"/> that knows how to construct the correct derived type.
	/// </summary>
	/// <remarks>
	/// Instances of this class are thread-safe and idempotent.  There is no need to instantiate more than one.
	/// </remarks>
	public class ErrorConverter : JsonConverter
	{
		/// <summary>
		/// Stops this converter applying again to concrete Error types during the nested
		/// deserialize.
		/// </summary>
		private static readonly JsonSerializerSettings SpecifiedSubclassConversion = new JsonSerializerSettings() { ContractResolver = new BaseSpecifiedConcreteClassConverter<Error>() };

		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(Error);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			JObject jsonObject = JObject.Load(reader);

			// The integer "type" picks the class. Several values may share one class.
			var type = (ErrorType)jsonObject["type"].Value<int>();

			switch (type)
			{
				// These error kinds all become FieldError, the service's error types among them, as
				// ErrorFactory builds them. Adding a kind that needs its own fields requires a
				// separate case.
				case ErrorType.RuleError:
				case ErrorType.FormatError:
				case ErrorType.MergeVersionError:
				case ErrorType.UnmatchedRegionError:
				case ErrorType.ErrorInChildDocument:
				case ErrorType.FieldsError:
				case ErrorType.RepeatableFieldsError:
				case ErrorType.AnnotatedFieldsError:
				case ErrorType.Warning:
				case ErrorType.BadInstance:
					return JsonConvert.DeserializeObject<FieldError>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case ErrorType.KeyValuesMismatch:
					return JsonConvert.DeserializeObject<KeyFieldAssemblingError>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case ErrorType.IncorrectStructure:
					return JsonConvert.DeserializeObject<IncorrectStructureAssemblingError>(jsonObject.ToString(), SpecifiedSubclassConversion);
				default:
					return new JsonException("Unknown ErrorType Format");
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
