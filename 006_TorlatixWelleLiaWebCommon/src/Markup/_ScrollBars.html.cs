namespace Torlatix.WelleLia.WebCommon.Markup {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class ScrollBars : System.Web.WebPages.HelperPage {
        public static System.Web.WebPages.HelperResult Content() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
            WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"verticalScrollBar\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div class=\"verticalScrollBar_container\" data-bind=\"if: visible, attr" +
": {id: domId}, event: { mousedown: containerMouseDown}\">\r\n            <div" +
" class=\"verticalScrollBar_body\" data-bind=\"style: bodyStyle, css: {scrollBar" +
"_active: active}, event: { mousedown: bodyMouseDown}, mousedownBubble: false\"" +
"></div>\r\n        </div>\r\n    </script>\r\n");

WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"horizontalScrollBar\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div class=\"horizontalScrollBar_container\" data-bind=\"if: visible, a" +
"ttr: {id: domId}, event: { mousedown: containerMouseDown}\">\r\n            <d" +
"iv class=\"horizontalScrollBar_body\" data-bind=\"style: bodyStyle, css: {scroll" +
"Bar_active: active}, event: { mousedown: bodyMouseDown}, mousedownBubble: fals" +
"e\"></div>\r\n        </div>\r\n    </script>\r\n");

            });
        }
    }
}
