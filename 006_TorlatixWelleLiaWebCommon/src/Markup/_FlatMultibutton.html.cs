namespace Torlatix.WelleLia.WebCommon.Markup {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class FlatMultibutton : System.Web.WebPages.HelperPage {
        public static System.Web.WebPages.HelperResult Content() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
            WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"flat_multibutton\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div class=\"multibutton-toggle-group\" data-bind=\"foreach: values, at" +
"tr: {id: domId}\">\r\n            <!-- ko ifnot: hidden -->\r\n            <bu" +
"tton class=\"multibutton multibutton-toggle\" data-bind=\"css: {\'multibutton-tog" +
"gle--active\': selected}, event:{ mouseup: onClick }, attr: { title: title }\">" +
"\r\n                <div data-bind=\"visible: iconCss(), attr: {class: iconCs" +
"s}, css: {\'multibutton-icon\': iconCss(), \'multibutton-rightMargin\': iconCss()" +
" && ko.utils.unwrapObservable(name)!=null && ko.utils.unwrapObservable(name) " +
"> \'\'}\"></div>\r\n                <div data-bind=\"text: name, css: {\'multibutton" +
"-rightMargin\': $data.hasOwnProperty(\'nameSummary\') && nameSummary() > \'\' && ko.utils.unwrapObservable(name)!=null &&" +
" ko.utils.unwrapObservable(name) > \'\'}\" class=\"multibutton-name\"></div>\r\n    " +
"            <!-- ko if: $data.hasOwnProperty(\'nameSummary\') && ko.unwrap(na" +
"meSummary) -->\r\n                <div data-bind=\"text: nameSummary, css: {\'m" +
"ultibutton-leftMargin\': !(ko.utils.unwrapObservable(name) > \'\') &&  iconCss()" +
" }\" class=\"multibutton-nameSummary\"></div>\r\n                <!-- /ko -->\r" +
"\n            </button>\r\n            <!-- /ko -->\r\n        </div>\r\n    </sc" +
"ript>\r\n");

            });
        }
    }
}
