/*
 * MVC exception filter for AJAX requests that reports every handled error as JSON while forcing
 * HTTP status 200, so clients must inspect the body to detect failure. The builders run in the
 * same order as in HandleJsonWebApiErrorAttribute. A RedirectingException becomes { RedirectUrl,
 * InnerException }. An HttpException or any other exception becomes { Error = ErrorModel }. Each
 * helper returns null for an exception it does not handle, and non-AJAX requests fall through
 * untouched.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Services.Protocols;
using Torlatix.WelleLia.WebCommon.ViewModels.Common;
using NLog;
using ExceptionContext = System.Web.Mvc.ExceptionContext;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools {
    public sealed class JsonHandleErrorAttribute : FilterAttribute, IExceptionFilter {

        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();
        public void OnException(ExceptionContext filterContext) {
            if (filterContext == null)
                throw new ArgumentNullException("filterContext");
            if (!filterContext.HttpContext.Request.IsAjaxRequest())
                return;
            // GET must be allowed explicitly, because MVC's JsonResult throws for a GET under
            // DenyGet.
            var allowGet = filterContext.HttpContext.Request.HttpMethod.ToUpper() == "GET";
            filterContext.ExceptionHandled = true;
            filterContext.HttpContext.Response.Clear();
            // JsonResult does not change the status code, so the response stays 200. Even an
            // HttpException's own code is not sent; it appears only in the body.
            filterContext.HttpContext.Response.StatusCode = 200;
            var ex = filterContext.Exception;
            var redirectingException = ex as RedirectingException;
            var redirectingResult = getRedirectingResult(redirectingException, allowGet);
            if (redirectingResult != null) {
                filterContext.Result = redirectingResult;
                return;
            }
            // Redirects have returned before this point, so they are not logged as errors.
            Logger.Error(ex, $"Request {filterContext.HttpContext.Request.Url} message: {ex.Message} stack: {ex.StackTrace}");
            var httpException = ex as HttpException;
            var httpExceptionResult = getHttpExceptionResult(httpException, allowGet);
            if (httpExceptionResult != null) {
                filterContext.Result = httpExceptionResult;
                return;
            }
            filterContext.Result = getExceptionResult(ex, allowGet);
        }

        /// <summary>
        /// Same body shape as the redirect in HandleJsonWebApiErrorAttribute, but sent with status
        /// 200 instead of 302.
        /// </summary>
        private static JsonResult getRedirectingResult(RedirectingException ex, bool allowGet) {
            if (ex == null)
                return null;
            ErrorModel innerException = null;
            if (!string.IsNullOrEmpty(ex.Message)) {
                innerException = new ErrorModel {
                    Message = ex.Message
                };
            }
            return new JsonResult {
                Data = new {
                    RedirectUrl = ex.RedirectUrl,
                    InnerException = innerException
                },
                JsonRequestBehavior = allowGet ? JsonRequestBehavior.AllowGet : JsonRequestBehavior.DenyGet
            };
        }

        /// <summary>
        /// The ErrorModel sits under an Error property, whereas HandleJsonWebApiErrorAttribute
        /// sends it as the whole body; WebEventCode goes into Code.
        /// </summary>
        private static JsonResult getHttpExceptionResult(HttpException ex, bool allowGet) {
            if (ex == null)
                return null;
            return new JsonResult {
                Data = new {
                    Error = new ErrorModel {
                        Message = ex.Message,
                        Code = ex.WebEventCode,
                        BaseTypeName = ex.GetType().Name
                    }
                },
                JsonRequestBehavior = allowGet ? JsonRequestBehavior.AllowGet : JsonRequestBehavior.DenyGet
            };
        }

        /// <summary>
        /// A SoapException with a Detail element reports the detail's inner text instead of the
        /// exception message. No Code is set on this path.
        /// </summary>
        private static JsonResult getExceptionResult(Exception ex, bool allowGet) {
            if (ex == null)
                return null;
            string message = ex.Message;
            var soapEx = ex as SoapException;
            if (soapEx?.Detail != null) {
                message = soapEx.Detail.InnerText;
            }
            return new JsonResult {
                Data = new {
                    Error = new ErrorModel {
                        Message = message,
                        BaseTypeName = ex.GetType().Name
                    }
                },
                JsonRequestBehavior = allowGet ? JsonRequestBehavior.AllowGet : JsonRequestBehavior.DenyGet
            };
        }
    }
}
