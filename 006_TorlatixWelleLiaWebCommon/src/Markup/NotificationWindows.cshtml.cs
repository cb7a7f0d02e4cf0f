#pragma warning disable 1591

namespace Torlatix.WelleLia.WebCommon.Markup
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class NotificationWindows : System.Web.WebPages.HelperPage
    {
public static System.Web.WebPages.HelperResult AlertWindow()
{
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

WriteTo(__razor_helper_writer, App_GlobalResources.WebCommonLocalization.ErrorHeader);

WriteLiteralTo(__razor_helper_writer, " </span>\r\n            </div>\r\n            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"alert-dialog-content\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                \r\n            </div>\r\n            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"alert-dialog-buttonset\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <button");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, " class=\"alert-button\"");

WriteLiteralTo(__razor_helper_writer, " role=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                    <span>");

WriteTo(__razor_helper_writer, App_GlobalResources.WebCommonLocalization.OkButton);

WriteLiteralTo(__razor_helper_writer, "</span>\r\n                </button>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n");

});
}
    }
}
namespace Torlatix.WelleLia.WebCommon.Markup
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class HorizontalSeparator : System.Web.WebPages.HelperPage
    {
public static System.Web.WebPages.HelperResult Content()
{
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
namespace Torlatix.WelleLia.WebCommon.Markup
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class FlatRadioButton : System.Web.WebPages.HelperPage
    {
public static System.Web.WebPages.HelperResult Content()
{
return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"flat_radio_button\"");

WriteLiteralTo(__razor_helper_writer, ">                 \r\n        <div class=\"radiobutton-toggle-group\" data-bind=\"foreach: values\">            \r\n    " +
"        <label class=\"radiobutton radiobutton-toggle\" data-bind=\"css: {\'radiobutton-toggle" +
"--active\':  $parent.selectedValue() == $data.id}\">\r\n                <input type=\"radio" +
"\" name=\"defaultFilter\" class=\"toggle\"\r\n                       data-bind=\"checked: " +
"$parent.selectedValue, value: id\" />\r\n                <span data-bind=\"text: name\"></" +
"span>\r\n            </label>            \r\n        </div>     \r\n    </script>\r\n");

});
}
    }
}
namespace Torlatix.WelleLia.WebCommon.Markup
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class Slider : System.Web.WebPages.HelperPage
    {
public static System.Web.WebPages.HelperResult Content()
{
return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"webcommon_slider\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div class=\"flexi-slider\" data-bind=\"attr:{\'data-current-value\':currentValue" +
",\r\n             \'data-min-value\':minValue, \'data-max-value\':maxValue}\">\r\n            <" +
"div class=\"flexi-slider__icon flexi-slider__beforeIcon\"></div>\r\n            <div cl" +
"ass=\"flexi-slider__line\">\r\n                <div class=\"flexi-slider__dot\"></div>\r\n      " +
"      </div>\r\n            <div class=\"flexi-slider__icon  flexi-slider__afterIcon\"></d" +
"iv>\r\n        </div>        \r\n    </script>\r\n");

});
}
    }
}
namespace Torlatix.WelleLia.WebCommon.Markup
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class Loader : System.Web.WebPages.HelperPage
    {
public static System.Web.WebPages.HelperResult Content(Func<dynamic, System.Web.WebPages.HelperResult> body = null)
{
return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"full_page form_modal\"");

WriteLiteralTo(__razor_helper_writer, ">       \r\n        \r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal_box modal_box_light\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"spinner\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <div");

WriteLiteralTo(__razor_helper_writer, " class=\"bounce1\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n                <div");

WriteLiteralTo(__razor_helper_writer, " class=\"bounce2\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n                <div");

WriteLiteralTo(__razor_helper_writer, " class=\"bounce3\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n            </div>\r\n            \r\n");
if (body != null) {
WriteTo(__razor_helper_writer, body(null));
}
WriteLiteralTo(__razor_helper_writer, "        </div>\r\n        \r\n    </div>\r\n");

});
}
    }
}
#pragma warning restore 1591
