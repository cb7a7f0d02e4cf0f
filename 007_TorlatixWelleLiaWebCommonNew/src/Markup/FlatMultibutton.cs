namespace Torlatix.WelleLia.WebCommonNew.Markup
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "..\..\Markup\FlatMultibutton.cshtml"
    
    
    #line default
    #line hidden
    using System.Web.WebPages.Html;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class FlatMultibutton : System.Web.WebPages.HelperPage
    {
        public static System.Web.WebPages.HelperResult Content()
        {
return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"flat_multibutton\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div class=\"multibutton-toggle-group\" data-bind=\"foreach: values, att" +
"r: {id: domId}\">\r\n            <!-- ko ifnot: hidden -->\r\n            <button" +
" class=\"multibutton multibutton-toggle\" data-bind=\"css: {\'multibutton-toggle--" +
"active\': selected}, event:{ mouseup: onClick }, attr: { title: title }\">\r\n    " +
"            <div data-bind=\"visible: iconCss(), attr: {class: iconCss}, css:" +
" {\'multibutton-icon\': iconCss(), \'multibutton-rightMargin\': iconCss() && ko." +
"utils.unwrapObservable(name)!=null && ko.utils.unwrapObservable(name) > \'\'}\"><" +
"/div>\r\n                <div data-bind=\"text: name, css: {\'multibutton-rightMa" +
"rgin\': $data.hasOwnProperty(\'nameSummary\') && nameSummary() > \'\' && ko.utils.unwrapObservable(name)!=null && ko.utils" +
".unwrapObservable(name) > \'\'}\" class=\"multibutton-name\"></div>\r\n               " +
" <!-- ko if: $data.hasOwnProperty(\'nameSummary\') && ko.unwrap(nameSummary) " +
"-->\r\n                <div data-bind=\"text: nameSummary, css: {\'multibutton-le" +
"ftMargin\': !(ko.utils.unwrapObservable(name) > \'\') &&  iconCss() }\" class=\"m" +
"ultibutton-nameSummary\"></div>\r\n                <!-- /ko -->\r\n            <" +
"/button>\r\n            <!-- /ko -->\r\n        </div>\r\n    </script>\r\n");
});
        }
    }
}
#pragma warning restore 1591
