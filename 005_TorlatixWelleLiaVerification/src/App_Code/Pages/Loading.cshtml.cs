namespace Torlatix.WelleLia.Verification.App_Code.Pages
{
  #line hidden

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class _Loading : System.Web.WebPages.HelperPage
    {
        public static System.Web.WebPages.HelperResult ko_pages_Loading_template()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <!-- ko with: page().model -->\r\n");

WriteLiteralTo(__razor_helper_writer, "    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"loadingBody\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

WriteLiteralTo(__razor_helper_writer, "        ");

WriteTo(__razor_helper_writer, Torlatix.WelleLia.WebCommon.Markup.Loader.Content());

WriteLiteralTo(__razor_helper_writer, "\r\n    </div>\t\t\r\n");

WriteLiteralTo(__razor_helper_writer, "    <!-- /ko -->\r\n");

            });
        }
    }
}
#pragma warning restore 1591
