namespace Torlatix.WelleLia.WebCommonNew.Markup {
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class HorizontalSeparator : System.Web.WebPages.HelperPage {
        public static System.Web.WebPages.HelperResult Content() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
            WriteLiteralTo(__razor_helper_writer, "    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"horizontalSeparator\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"event:{ mousedown: mouseDown}\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"horizontalSeparator__body\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"horizontalSeparator__body__item\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"horizontalSeparator__body__item\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"horizontalSeparator__body__item\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n        </div>\r\n    </div>\r\n");
});
        }
    }
}
