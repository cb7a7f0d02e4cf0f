using System;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
	/// <summary>
	/// Override standard anti-forgery attribute for checking headers same with cookie only on authorized users (to avoid annonymous pollution check)
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public sealed class ValidateAntiForgeryTokenForAuthorizedUserAttribute : FilterAttribute, IAuthorizationFilter
	{

		public void OnAuthorization(AuthorizationContext filterContext)
		{
			// Anonymous requests skip token validation entirely; only signed-in users must send a
			// token that matches the cookie.
			if (filterContext?.HttpContext?.User?.Identity?.IsAuthenticated == true)
			{
                // validate the cookie and the form field/http header value
                AntiForgery.Validate();
			}
		}
	}
}
