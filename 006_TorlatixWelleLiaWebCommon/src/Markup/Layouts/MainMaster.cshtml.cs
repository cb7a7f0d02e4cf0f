#pragma warning disable 1591

namespace Torlatix.WelleLia.WebCommon.Markup.Layouts
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Optimization;
    using System.Configuration;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class MainMaster : System.Web.WebPages.HelperPage
    {
public static System.Web.WebPages.HelperResult Content(Func<dynamic, System.Web.WebPages.HelperResult> headerRight = null , Func<dynamic, System.Web.WebPages.HelperResult> headerLeft = null , Func<dynamic, System.Web.WebPages.HelperResult> body = null)
{
return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, Styles.Render(new[] {"~/WebCommon/WebCommonLayoutsCSS"}));

 bool isHeadless = ConfigurationManager.AppSettings["Headless"] != null && bool.Parse(ConfigurationManager.AppSettings["Headless"]) ||
              Request.Params["mode"] != null && Request.Params["mode"].ToLower() == "mini";

 string bodyClass = "mainContentBody_headless";

if (!isHeadless)
{
 bodyClass = "mainContentBody_withHeader";

WriteLiteralTo(__razor_helper_writer, "            <div");

WriteLiteralTo(__razor_helper_writer, " id=\"MainHeader\"");

WriteLiteralTo(__razor_helper_writer, " class=\"mainHeader\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\r\n                <div");

WriteLiteralTo(__razor_helper_writer, " id=\"MainMasterView\"");

WriteLiteralTo(__razor_helper_writer, " class=\"mainHeader_Left\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                    <img");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"attr: { src: stationLogoPath, alt: stationLogoAlt }\"");

WriteLiteralTo(__razor_helper_writer, " class=\"mainHeader_logo\"");

WriteLiteralTo(__razor_helper_writer, " />\r\n                </div>\r\n\r\n                <div");

WriteLiteralTo(__razor_helper_writer, " class=\"mainHeader_Middle\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");
if (headerLeft != null) {
WriteTo(__razor_helper_writer, headerLeft(null));
}
WriteLiteralTo(__razor_helper_writer, "\r\n                </div>\r\n\r\n                <div");

WriteLiteralTo(__razor_helper_writer, " class=\"mainHeader_Right\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");
if (headerRight != null) {
WriteTo(__razor_helper_writer, headerRight(null));
}
WriteLiteralTo(__razor_helper_writer, "\r\n                </div>\r\n\r\n                <div");

WriteLiteralTo(__razor_helper_writer, " class=\"mainHeader_clear\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                </div>\r\n            </div>\r\n");

}

WriteLiteralTo(__razor_helper_writer, "        <div");

WriteLiteralTo(__razor_helper_writer, " id=\"warningText\"");

WriteLiteralTo(__razor_helper_writer, " class=\"warningText\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css: {\'show\': showWarning}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <span>");

WriteTo(__razor_helper_writer, new HtmlString(App_GlobalResources.Warnings.IECompatibilityIssues));

WriteLiteralTo(__razor_helper_writer, "</span>\r\n            <svg");

WriteLiteralTo(__razor_helper_writer, " class=\"warningNotificationClose\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"click: warningClose\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <use");

WriteLiteralTo(__razor_helper_writer, " xlink:href=\"#icon-close\"");

WriteLiteralTo(__razor_helper_writer, "></use>\r\n            </svg>\r\n        </div>\r\n");
WriteLiteralTo(__razor_helper_writer, "        <div");

WriteLiteralTo(__razor_helper_writer, " id=\"httpWarningText\"");

WriteLiteralTo(__razor_helper_writer, " class=\"warningText\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"css: {\'show\': showHttpWarning}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <span>");

WriteTo(__razor_helper_writer, new HtmlString(App_GlobalResources.Warnings.HttpCompatibilityIssues));

WriteLiteralTo(__razor_helper_writer, "</span>\r\n            <svg");

WriteLiteralTo(__razor_helper_writer, " class=\"warningNotificationClose\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"click: httpWarningClose\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <use");

WriteLiteralTo(__razor_helper_writer, " xlink:href=\"#icon-close\"");

WriteLiteralTo(__razor_helper_writer, "></use>\r\n            </svg>\r\n        </div>\r\n");
WriteLiteralTo(__razor_helper_writer, "        <div");

WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 2356), Tuple.Create("\"", 2401)
, Tuple.Create(Tuple.Create("", 2364), Tuple.Create("mainContentBody", 2364), true)
, Tuple.Create(Tuple.Create(" ", 2379), Tuple.Create<System.Object, System.Int32>(bodyClass
, 2380), false)
);

WriteLiteralTo(__razor_helper_writer, " id=\"mainContentBody\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");
if (body != null) {
WriteTo(__razor_helper_writer, body(null));
}

WriteLiteralTo(__razor_helper_writer, "\r\n        </div>\r\n");
WriteLiteralTo(__razor_helper_writer, "        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"mainContentFooter\"");

WriteLiteralTo(__razor_helper_writer, " id=\"mainFooter\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

if (isHeadless)
{
WriteLiteralTo(__razor_helper_writer, "                <div");

WriteLiteralTo(__razor_helper_writer, " class=\"logoShield\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                </div>\r\n");

}
else
{
WriteLiteralTo(__razor_helper_writer, "                <div");

WriteLiteralTo(__razor_helper_writer, " id=\"MainFooter\"");

WriteLiteralTo(__razor_helper_writer, " class=\"main_footer\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"footer_container\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"footer_item\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                            <a");

WriteLiteralTo(__razor_helper_writer, " target=\"_blank\"");

WriteLiteralTo(__razor_helper_writer, " id=\"helpLink\"");

WriteLiteralTo(__razor_helper_writer, " class=\"footer_link\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"attr: { href: helpUrl }\"");

WriteLiteralTo(__razor_helper_writer, "> ");

WriteTo(__razor_helper_writer, App_GlobalResources.WebCommonLocalization.HelpButtonName);

WriteLiteralTo(__razor_helper_writer, " </a>\r\n                        </div>\r\n                    </div>\r\n                    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"footer_logo\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n                </div>\r\n");
WriteLiteralTo(__razor_helper_writer, "                <div");

WriteLiteralTo(__razor_helper_writer, " id=\"reactAboutHost\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n");
}

WriteLiteralTo(__razor_helper_writer, "\r\n        </div>\r\n");

WriteTo(__razor_helper_writer, Scripts.Render(new[] { "~/WebCommon/MainMasterViewModel.js" }));

});
}
    }
}
#pragma warning restore 1591
