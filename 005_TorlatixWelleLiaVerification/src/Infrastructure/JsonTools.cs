/*
 * Extension methods that wrap any value in a ResultModel envelope and return it as a JsonResult
 * with the largest serializer length limit. GET requests are refused unless the caller passes
 * AllowGet.
 */
using Torlatix.WelleLia.Verification.Models;
using System.Web.Mvc;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    public static class JsonTools
    {
        public static JsonResult GetResult<T>(this T result, JsonRequestBehavior requestBehavior = JsonRequestBehavior.DenyGet)
        {
            return new JsonResult
            {
                Data = new ResultModel<T> { Result = result },
                JsonRequestBehavior = requestBehavior,
                MaxJsonLength = int.MaxValue
            };
        }

        /// <summary>
        /// Same envelope, with RedirectUrl also set, so the client gets the data and a redirect
        /// target in one reply.
        /// </summary>
        public static JsonResult GetResultAndRedirect<T>(this T result, string redirectUrl, JsonRequestBehavior requestBehavior = JsonRequestBehavior.DenyGet)
        {
            return new JsonResult
            {
                Data = new ResultModel<T> { Result = result, RedirectUrl = redirectUrl },
                JsonRequestBehavior = requestBehavior,
                MaxJsonLength = int.MaxValue
            };
        }
    }
}
