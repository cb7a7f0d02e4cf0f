/*
 * An MVC exception filter that turns exceptions raised during AJAX requests into JSON with status
 * 200; other requests are left untouched. A RedirectingException becomes a redirect payload and is
 * not logged. Any other exception is logged, then reported as an HttpException with its event
 * code, or as a generic error. In every case the JSON holds an error object built from ErrorModel.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Torlatix.WelleLia.WebCommon.Infrastructure.Logging;
using Torlatix.WelleLia.WebCommon.ViewModels.Common;
using NLog;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
	public sealed class JsonHandleErrorAttribute : FilterAttribute, IExceptionFilter
	{
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
		public void OnException(ExceptionContext filterContext)
		{
			if (filterContext == null)
			{
				throw new ArgumentNullException(nameof(filterContext));
			}

			if (!filterContext.HttpContext.Request.IsAjaxRequest())
				return;

			// MVC denies JSON results for GET by default. Mirroring the method lets GET requests
			// still receive the error payload.
			var allowGet = filterContext.HttpContext.Request.HttpMethod.ToUpper() == "GET";

			// Marking the exception handled and clearing the response stops the default error page
			// from being written.
			filterContext.ExceptionHandled = true;
			filterContext.HttpContext.Response.Clear();
            filterContext.HttpContext.Response.StatusCode = 200; //anyway

			var exception = filterContext.Exception;
			var redirectingException = exception as RedirectingException;
			// Checked before logging, so redirects are not recorded as errors.
			var redirectingResult = getRedirectingResult(redirectingException, allowGet);
			if (redirectingResult != null)
			{
				filterContext.Result = redirectingResult;
				return;
			}
			Logger.Error(exception, $"Request "
				+ $"{filterContext.HttpContext.Request.Url} message: {exception.Message} stack: {exception.StackTrace}");
			var httpException = exception as HttpException;
			var httpExceptionResult = getHttpExceptionResult(httpException, allowGet);
			if (httpExceptionResult != null)
			{
				filterContext.Result = httpExceptionResult;
				return;
			}
			filterContext.Result = getExceptionResult(exception, allowGet);
		}
		
		private static JsonResult getRedirectingResult(RedirectingException ex, bool allowGet)
		{
			if (ex == null)
			{
				return null;
			}
			ErrorModel err = null;
			// An empty message leaves error null, so the client receives only redirectUrl.
			if (!string.IsNullOrEmpty(ex.Message))
			{
				err = new ErrorModel { Message = ex.Message };
			}
			return new JsonResult
			{
				Data = new { redirectUrl = ex.RedirectUrl, error = err },
				JsonRequestBehavior = allowGet ? JsonRequestBehavior.AllowGet : JsonRequestBehavior.DenyGet
			};
		}

		private static JsonResult getHttpExceptionResult(HttpException ex, bool allowGet)
		{
			if (ex == null)
			{
				return null;
			}
			return new JsonResult
			{
				Data = new { error = new ErrorModel
				{
					Message = ex.Message,
					Code = ex.WebEventCode,
					BaseTypeName = ex.GetType().Name
				} },
				JsonRequestBehavior = allowGet ? JsonRequestBehavior.AllowGet : JsonRequestBehavior.DenyGet
			};
		}

		private static JsonResult getExceptionResult(Exception ex, bool allowGet)
		{
			if (ex == null)
			{
				return null;
			}
			var message = ex.Message;
			var soapException = ex as System.Web.Services.Protocols.SoapException;
			// For SOAP faults with a detail element, the detail text replaces the exception
			// message.
			if (soapException?.Detail != null)
			{
				message = soapException.Detail.InnerText;
			}
			return new JsonResult()
			{
				Data = new { error = new ErrorModel
				{
					Message = message,
					BaseTypeName = ex.GetType().Name
				} },
				JsonRequestBehavior = allowGet ? JsonRequestBehavior.AllowGet : JsonRequestBehavior.DenyGet
			};
		}
	}
}
