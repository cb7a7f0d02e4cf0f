/*
 * MVC exception filter that turns an exception from an AJAX request into a JSON body with a
 * matching HTTP status, written through JsonStatusResult. OnException tries three builders in
 * order. A RedirectingException becomes a 302 carrying the redirect URL, an HttpException keeps
 * its own HTTP code, and anything else becomes a 500. Each builder returns null for an exception
 * it does not handle, so the next one gets a turn. Non-AJAX requests are left untouched for other
 * error handling.
 */
using System;
using System.Net;
using System.Web;
using System.Web.Mvc;
using System.Web.Services.Protocols;
using Torlatix.WelleLia.WebCommon.ViewModels.Common;
using NLog;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools {
    public sealed class HandleJsonWebApiErrorAttribute : FilterAttribute, IExceptionFilter {

        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();
        public void OnException(ExceptionContext filterContext) {
            if (filterContext == null)
                throw new ArgumentNullException("filterContext");
            if (!filterContext.HttpContext.Request.IsAjaxRequest())
                return;
            // GET requests get JsonRequestBehavior.AllowGet, because JsonStatusResult throws for a
            // GET under DenyGet.
            var allowGet = filterContext.HttpContext.Request.HttpMethod.ToUpper() == "GET";
            // Marking the exception handled and clearing the response stops MVC from rendering its
            // own error page and drops any output already buffered.
            filterContext.ExceptionHandled = true;
            filterContext.HttpContext.Response.Clear();
            var ex = filterContext.Exception;
            var redirectingException = ex as RedirectingException;
            var redirectingResult = GetRedirectingResult(redirectingException, allowGet);
            if (redirectingResult != null) {
                filterContext.Result = redirectingResult;
                return;
            }
            // Redirects have returned before this point, so they are not logged as errors.
            Logger.Error(ex, $"Request {filterContext.HttpContext.Request.Url} message: {ex.Message} stack: {ex.StackTrace}");
            var httpException = ex as HttpException;
            var httpExceptionResult = GetHttpExceptionResult(httpException, allowGet);
            if (httpExceptionResult != null) {
                filterContext.Result = httpExceptionResult;
                return;
            }
            filterContext.Result = GetExceptionResult(ex, allowGet);
        }

        private static ActionResult GetRedirectingResult(RedirectingException ex, bool allowGet) {
            if (ex == null)
                return null;
            // InnerException stays null when the message is empty, so the client receives it only
            // when there is text.
            ErrorModel innerException = null;
            if (!string.IsNullOrEmpty(ex.Message)) {
                innerException = new ErrorModel {
                    Message = ex.Message
                };
            }
            return new JsonStatusResult(new {
                RedirectUrl = ex.RedirectUrl,
                InnerException = innerException
            }, HttpStatusCode.Found, allowGet ? JsonRequestBehavior.AllowGet : JsonRequestBehavior.DenyGet);
        }

        private static ActionResult GetHttpExceptionResult(HttpException ex, bool allowGet) {
            if (ex == null)
                return null;
            // The status comes from the exception itself, so an HttpException created with 404
            // yields a 404 response; WebEventCode is sent as Code.
            return new JsonStatusResult(new ErrorModel {
                Message = ex.Message,
                Code = ex.WebEventCode,
                BaseTypeName = ex.GetType().Name
            }, (HttpStatusCode)ex.GetHttpCode(), allowGet ? JsonRequestBehavior.AllowGet : JsonRequestBehavior.DenyGet);
        }

        private static ActionResult GetExceptionResult(Exception ex, bool allowGet) {
            if (ex == null)
                return null;
            string message = ex.Message;
            var soapEx = ex as SoapException;
            // When a SoapException carries a Detail element, its inner text replaces the exception
            // message.
            if (soapEx?.Detail != null) {
                message = soapEx.Detail.InnerText;
            }
            return new JsonStatusResult(new ErrorModel {
                Message = message,
                BaseTypeName = ex.GetType().Name
            }, HttpStatusCode.InternalServerError, allowGet ? JsonRequestBehavior.AllowGet : JsonRequestBehavior.DenyGet);
        }
    }
}
