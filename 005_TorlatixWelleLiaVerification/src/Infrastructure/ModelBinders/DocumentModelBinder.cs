using System;
using System.IO;
using System.Web.Mvc;
using Newtonsoft.Json;
using Document = Torlatix.WelleLia.Verification.Models.Document.Document;

namespace Torlatix.WelleLia.Verification.Infrastructure.ModelBinders
{
	/// <summary>
	/// Binds the document the client posts as JSON: the posted value named after the parameter
	/// (the form field "document"), or else the whole request body when it is JSON. The converters on the
	/// model's base classes (FieldConverter, FieldValueConverter, RegionConverter, ErrorConverter,
	/// RuleConverter, RuleFieldConverter, ValidatorConverter) build the derived classes.
	/// </summary>
	public class DocumentModelBinder : IModelBinder
	{
		public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
		{
			if (bindingContext.ModelType != typeof(Document))
				return null;

			var json = bindingContext.ValueProvider.GetValue(bindingContext.ModelName)?.AttemptedValue;
			if (string.IsNullOrEmpty(json) && (controllerContext.HttpContext.Request.ContentType ?? "").StartsWith("application/json", StringComparison.OrdinalIgnoreCase))
			{
				var body = controllerContext.HttpContext.Request.InputStream;
				body.Position = 0;
				json = new StreamReader(body).ReadToEnd();
			}

			// An empty post binds no document; the actions answer a missing document themselves.
			return string.IsNullOrWhiteSpace(json) ? null : JsonConvert.DeserializeObject<Document>(json);
		}
	}
}
