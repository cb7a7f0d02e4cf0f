namespace Torlatix.WelleLia.WebCommonNew.Markup {
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class FlatRadioButton : System.Web.WebPages.HelperPage {
        public static System.Web.WebPages.HelperResult Content() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
            WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"flat_radio_button\"");

WriteLiteralTo(__razor_helper_writer, ">                 \r\n        <div class=\"radiobutton-toggle-group\" data-bind=\"foreach: valu" +
"es\">            \r\n            <label class=\"radiobutton radiobutton-toggle\" data-bin" +
"d=\"css: {\'radiobutton-toggle--active\':  $parent.selectedValue() == $data.id}\">\r" +
"\n                <input type=\"radio\" name=\"defaultFilter\" class=\"toggle\"\r\n       " +
"                data-bind=\"checked: $parent.selectedValue, value: id\" />\r\n          " +
"      <span data-bind=\"text: name\"></span>\r\n            </label>            \r\n      " +
"  </div>     \r\n    </script>\r\n");
});
        }
    }
}
