using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;

namespace Torlatix.WelleLia.Verification.Infrastructure.ModelBinders
{
	/// <summary>
	/// Contract resolver that hides converters for concrete subtypes of TFilterType.
	/// </summary>
	public class BaseSpecifiedConcreteClassConverter<TFilterType> : DefaultContractResolver
	{
		protected override JsonConverter ResolveContractConverter(Type objectType)
		{
			// Abstract types still get their converter resolved, so the dispatching converter
			// keeps working one level up.
			if (typeof(TFilterType).IsAssignableFrom(objectType) && !objectType.IsAbstract)
				return null; // pretend the converter is not specified (thus avoiding a stack overflow)
			return base.ResolveContractConverter(objectType);
		}
	}
}
