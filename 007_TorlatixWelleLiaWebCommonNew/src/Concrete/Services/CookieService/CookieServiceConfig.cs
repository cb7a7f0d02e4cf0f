/*
 * Reads the httpCookies section of web.config afresh on each property access. With no section,
 * RequireSsl is false and SameSite is null.
 */
using System.Configuration;
using System.Web;
using System.Web.Configuration;
using Torlatix.WelleLia.WebCommonNew.Infrastructure.Configuration;

namespace Torlatix.WelleLia.WebCommonNew.Concrete.Services.CookieService
{
    public class CookieServiceConfig : IApplicationConfiguration
    {
        public bool RequireSsl => ((HttpCookiesSection)ConfigurationManager.GetSection("system.web/httpCookies"))?.RequireSSL ?? false;
        public SameSiteMode? SameSite => ((HttpCookiesSection)ConfigurationManager.GetSection("system.web/httpCookies"))?.SameSite;
    }
}
