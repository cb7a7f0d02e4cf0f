using Torlatix.WelleLia.Verification.Models.Document.Regions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;


namespace Torlatix.WelleLia.Verification.Infrastructure.ModelBinders
{
	/// <summary>
	/// A JSON converter for <see cref="Region"/> that knows how to construct the correct derived type.
	/// </summary>
	/// <remarks>
	/// Instances of this class are thread-safe and idempotent.  There is no need to instantiate more than one.
	/// </remarks>
	public class RegionConverter : JsonConverter
	{
		/// <summary>
		/// Stops this converter applying again to concrete Region types during the nested
		/// deserialize.
		/// </summary>
		private static readonly JsonSerializerSettings SpecifiedSubclassConversion = new JsonSerializerSettings() { ContractResolver = new BaseSpecifiedConcreteClassConverter<Region>() };

		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(Region);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			// The object is buffered so "type" can be read before choosing the target class.
			JObject jsonObject = JObject.Load(reader);

			var type = (RegionType)jsonObject["type"].Value<int>();

			switch (type)
			{
				case RegionType.TableRegion:
					return JsonConvert.DeserializeObject<TableRegion>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RegionType.VariantRegion:
					return JsonConvert.DeserializeObject<VariantRegion>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RegionType.Region:
					// Region is both the base and a concrete case. The resolver skips converters
					// only for non-abstract types, so this call does not recurse.
					return JsonConvert.DeserializeObject<Region>(jsonObject.ToString(), SpecifiedSubclassConversion);
				case RegionType.TextRegion:
					return JsonConvert.DeserializeObject<TextRegion>(jsonObject.ToString(), SpecifiedSubclassConversion);
				default:
					return new JsonException("Unknown RegionType Format");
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
