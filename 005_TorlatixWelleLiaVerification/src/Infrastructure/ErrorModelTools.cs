using System;
using System.Collections.Specialized;
using System.Web;
using Torlatix.WelleLia.WebCommon.ViewModels.Common;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    /// <summary>
    /// Carries an ErrorModel from Application_Error to the error page as request headers of the
    /// transferred request. Values are URL-encoded, as a stack trace spans several lines.
    /// </summary>
    public static class ErrorModelTools
    {
        private const string HeaderPrefix = "X-Error-";

        /// <summary>
        /// The headers of the current request plus one header per error field.
        /// </summary>
        public static NameValueCollection ToRequestHeaders(this ErrorModel errorModel, HttpContext context)
        {
            var headers = new NameValueCollection(context.Request.Headers);
            if (errorModel == null)
                return headers;

            headers[HeaderPrefix + nameof(ErrorModel.Message)] = HttpUtility.UrlEncode(errorModel.Message);
            headers[HeaderPrefix + nameof(ErrorModel.Description)] = HttpUtility.UrlEncode(errorModel.Description);
            headers[HeaderPrefix + nameof(ErrorModel.BaseTypeName)] = HttpUtility.UrlEncode(errorModel.BaseTypeName);
            headers[HeaderPrefix + nameof(ErrorModel.Code)] = errorModel.Code.ToString();
            headers[HeaderPrefix + nameof(ErrorModel.Origin)] = HttpUtility.UrlEncode(errorModel.Origin);
            headers[HeaderPrefix + nameof(ErrorModel.IsDetailed)] = errorModel.IsDetailed.ToString();
            return headers;
        }

        /// <summary>
        /// The error written by ToRequestHeaders, or null when the request carries none.
        /// </summary>
        public static ErrorModel FromRequestHeaders(NameValueCollection headers)
        {
            var code = headers[HeaderPrefix + nameof(ErrorModel.Code)];
            if (code == null)
                return null;

            bool.TryParse(headers[HeaderPrefix + nameof(ErrorModel.IsDetailed)], out var isDetailed);
            return new ErrorModel
            {
                Message = HttpUtility.UrlDecode(headers[HeaderPrefix + nameof(ErrorModel.Message)]),
                Description = HttpUtility.UrlDecode(headers[HeaderPrefix + nameof(ErrorModel.Description)]),
                BaseTypeName = HttpUtility.UrlDecode(headers[HeaderPrefix + nameof(ErrorModel.BaseTypeName)]),
                Code = int.TryParse(code, out var value) ? value : 500,
                Origin = HttpUtility.UrlDecode(headers[HeaderPrefix + nameof(ErrorModel.Origin)]),
                IsDetailed = isDetailed
            };
        }
    }
}
