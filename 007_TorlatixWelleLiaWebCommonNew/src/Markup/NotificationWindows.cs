namespace Torlatix.WelleLia.WebCommonNew.Markup {
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class NotificationWindows : System.Web.WebPages.HelperPage {
        public static System.Web.WebPages.HelperResult AlertWindow() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
            WriteLiteralTo(__razor_helper_writer, "    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"alert-dialog\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"alert-dialog-body\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"alert-dialog-titlebar\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <span");

WriteLiteralTo(__razor_helper_writer, " class=\"alert-dialog-title\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, Torlatix.WelleLia.WebCommonNew.App_GlobalResources.WebCommonLocalization.ErrorHeader);

WriteLiteralTo(__razor_helper_writer, " </span>\r\n            </div>\r\n            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"alert-dialog-content\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                \r\n            </div>\r\n            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"alert-dialog-buttonset\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <button");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, " class=\"alert-button\"");

WriteLiteralTo(__razor_helper_writer, " role=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                    <span>");

WriteTo(__razor_helper_writer, Torlatix.WelleLia.WebCommonNew.App_GlobalResources.WebCommonLocalization.OkButton);

WriteLiteralTo(__razor_helper_writer, "</span>\r\n                </button>\r\n            </div>\r\n        </div>\r\n\r\n    " +
"</div>\r\n");
});
        }
    }
}
