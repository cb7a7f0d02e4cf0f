#pragma warning disable 1591

namespace Torlatix.WelleLia.WebCommon.Markup.Layouts
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Optimization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class OperatorMaster : System.Web.WebPages.HelperPage
    {
public static System.Web.WebPages.HelperResult Content(Func<dynamic, System.Web.WebPages.HelperResult> operatorBody = null , Func<dynamic, System.Web.WebPages.HelperResult> leftPart = null)
{
return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, MainMaster.Content(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "\r\n                <div");

WriteLiteralTo(__razor_template_writer, " id=\"OperatorMasterView\"");

WriteLiteralTo(__razor_template_writer, ">                    \r\n                    <div");

WriteLiteralTo(__razor_template_writer, " id=\"Operator\"");

WriteLiteralTo(__razor_template_writer, " class=\"operatorContainer\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                        <div");

WriteLiteralTo(__razor_template_writer, " class=\"accountIcon\"");

WriteLiteralTo(__razor_template_writer, " data-bind=\"visible: minimizeOperator()\"");

WriteLiteralTo(__razor_template_writer, "></div>\r\n                        <span");

WriteLiteralTo(__razor_template_writer, " class=\"dropDownable menuTopLabel\"");

WriteLiteralTo(__razor_template_writer, " data-bind=\"text: operatorName, visible: !minimizeOperator()\"");

WriteLiteralTo(__razor_template_writer, "></span>\r\n                    </div>\r\n                    <div");

WriteLiteralTo(__razor_template_writer, " id=\"operatorMenu\"");

WriteLiteralTo(__razor_template_writer, " class=\"headerTooltip userTooltip mainMenu\"");

WriteLiteralTo(__razor_template_writer, " data-for=\"Operator\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                        <ul");

WriteLiteralTo(__razor_template_writer, " id=\"operatorMenuItems\"");

WriteLiteralTo(__razor_template_writer, " class=\"header-menuItems-list\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                            <li");

WriteLiteralTo(__razor_template_writer, " data-bind=\"click: openAccSettings\"");

WriteLiteralTo(__razor_template_writer, ">");

WriteTo(__razor_template_writer, App_GlobalResources.WebCommonLocalization.MenuItemAccSett);

WriteLiteralTo(__razor_template_writer, "</li>\r\n                            <li");

WriteLiteralTo(__razor_template_writer, " data-bind=\"click: logoff\"");

WriteLiteralTo(__razor_template_writer, ">");

WriteTo(__razor_template_writer, App_GlobalResources.WebCommonLocalization.MenuItemLogout);

WriteLiteralTo(__razor_template_writer, "</li>\r\n                        </ul>\r\n                    </div>                    \r\n                </div>\r\n\r\n             ");

})
, item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "\r\n");
if (leftPart != null)
{ 
WriteTo(__razor_template_writer, leftPart(null));
}
WriteLiteralTo(__razor_template_writer, "\r\n             ");

})
, item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "\r\n");
if (operatorBody != null)
{ 
WriteTo(__razor_template_writer, operatorBody(null));
}
WriteLiteralTo(__razor_template_writer, "\r\n             ");

WriteLiteralTo(__razor_template_writer, "\r\n");

})
));

WriteTo(__razor_helper_writer, Scripts.Render(new []{"~/WebCommon/OperatorMasterViewModel.js"}));

});
}
    }
}
#pragma warning restore 1591
