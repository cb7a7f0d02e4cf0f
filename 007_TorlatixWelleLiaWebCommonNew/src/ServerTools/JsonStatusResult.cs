/*
 * Action result that writes an object as camel-cased JSON with a caller-chosen HTTP status code.
 * HandleJsonWebApiErrorAttribute uses it to send error bodies with real status codes.
 */
using System;
using System.Net;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools {
    public class JsonStatusResult : ActionResult {
        private readonly HttpStatusCode _httpStatus;
        private readonly string ContentType = "application/json";
        private readonly object Data;
        private readonly JsonRequestBehavior JsonRequestBehavior;

        /// <summary>
        /// jsonRequestBehavior defaults to DenyGet, which makes ExecuteResult throw
        /// InvalidOperationException for a GET request.
        /// </summary>
        public JsonStatusResult(object json, HttpStatusCode httpStatus, JsonRequestBehavior jsonRequestBehavior = JsonRequestBehavior.DenyGet) {
            Data = json;
            JsonRequestBehavior = jsonRequestBehavior;
            _httpStatus = httpStatus;
        }

        public override void ExecuteResult(ControllerContext context) {
            if (context == null) {
                throw new ArgumentNullException("No context found");
            }
            if (JsonRequestBehavior == JsonRequestBehavior.DenyGet &&
                string.Equals(context.HttpContext.Request.HttpMethod, "GET", StringComparison.OrdinalIgnoreCase)) {
                throw new InvalidOperationException("To allow GET requests, set JsonRequestBehavior to AllowGet");
            }
            HttpResponseBase response = context.HttpContext.Response;

            response.StatusCode = (int)_httpStatus;
            response.ContentType = ContentType;
            // Keeps IIS from replacing the JSON body of a 4xx or 5xx response with its own error
            // page.
            response.TrySkipIisCustomErrors = true;

            // With null data only the status and content type are sent, and the body stays empty.
            if (Data == null)
                return;
            // Property names are camel-cased, so ErrorModel.Message goes out as "message".
            var settings = new JsonSerializerSettings {
                ContractResolver = new CamelCasePropertyNamesContractResolver(),
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize
            };
            response.Write(JsonConvert.SerializeObject(Data, settings));
        }
    }
}
