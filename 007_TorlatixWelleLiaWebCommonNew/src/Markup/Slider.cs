namespace Torlatix.WelleLia.WebCommonNew.Markup {
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class Slider : System.Web.WebPages.HelperPage {
        public static System.Web.WebPages.HelperResult Content() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
            WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"webcommon_slider\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div class=\"flexi-slider\" data-bind=\"attr:{\'data-current-valu" +
"e\':currentValue,\r\n             \'data-min-value\':minValue, \'data-max-value\':ma" +
"xValue}\">\r\n            <div class=\"flexi-slider__icon flexi-slider__beforeIcon\"" +
"></div>\r\n            <div class=\"flexi-slider__line\">\r\n                <div clas" +
"s=\"flexi-slider__dot\"></div>\r\n            </div>\r\n            <div class=\"flexi-s" +
"lider__icon  flexi-slider__afterIcon\"></div>\r\n        </div>        \r\n    </script>\r" +
"\n");
});
        }
    }
}
