/*
 * Result filter that, after the result has run, flushes the response and then deletes the file a
 * FilePathResult served. Flushing first sends the file out before it is removed.
 */
using System.Web.Mvc;
using System.IO;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    public class DeleteFileAttribute : ActionFilterAttribute
    {
        public override void OnResultExecuted(ResultExecutedContext filterContext)
        {
            base.OnResultExecuted(filterContext);
            filterContext.HttpContext.Response.Flush();

            if (filterContext.Result is FilePathResult)
            {
                File.Delete(((FilePathResult) filterContext.Result).FileName);
            }
        }
    }
}
