namespace Torlatix.WelleLia.WebCommonNew.Markup
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "..\..\Markup\ScrollBars.cshtml"
    
    
    #line default
    #line hidden
    using System.Web.WebPages.Html;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class ScrollBars : System.Web.WebPages.HelperPage
    {
        public static System.Web.WebPages.HelperResult Content()
        {
return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"verticalScrollBar\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div class=\"verticalScrollBar_container\" data-bind=\"if: visible, attr:" +
" {id: domId}, event: { mousedown: containerMouseDown}\">\r\n            <div cl" +
"ass=\"verticalScrollBar_body\" data-bind=\"style: bodyStyle, css: {scrollBar_act" +
"ive: active}, event: { mousedown: bodyMouseDown}, mousedownBubble: false\"></di" +
"v>\r\n        </div>\r\n    </script>\r\n");

WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"horizontalScrollBar\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div class=\"horizontalScrollBar_container\" data-bind=\"if: visible" +
", attr: {id: domId}, event: { mousedown: containerMouseDown}\">\r\n            <" +
"div class=\"horizontalScrollBar_body\" data-bind=\"style: bodyStyle, css: {scrol" +
"lBar_active: active}, event: { mousedown: bodyMouseDown}, mousedownBubble: fals" +
"e\"></div>\r\n        </div>\r\n    </script>\r\n");
});
        }
    }
}
#pragma warning restore 1591
