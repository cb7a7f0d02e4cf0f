#pragma warning disable 1591

namespace Torlatix.WelleLia.WebCommon.Markup.Layouts
{
    using System;
    using System.Web;
    using System.Web.Optimization;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class ProjectMaster : System.Web.WebPages.HelperPage
    {
        
        public static System.Web.WebPages.HelperResult Content(System.Func<object, System.Web.WebPages.HelperResult> projectBody = null, System.Func<object, System.Web.WebPages.HelperResult> projectHeader = null)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
                System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, OperatorMaster.Content(
                new System.Func<object, System.Web.WebPages.HelperResult>(@item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
__razor_template_writer.WriteLiteral("\r\n");

System.Web.WebPages.HelperPage.WriteTo(__razor_template_writer, projectBody(null));

__razor_template_writer.WriteLiteral("\r\n            ");

__razor_template_writer.WriteLiteral("\r\n");

}
)), 
                operatorHeader: new System.Func<object, System.Web.WebPages.HelperResult>(@item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
__razor_template_writer.WriteLiteral("\r\n                <div");

__razor_template_writer.WriteLiteral(" id=\"projectContainer\"");

__razor_template_writer.WriteLiteral(" class=\"projectContainer leftBordered\"");

__razor_template_writer.WriteLiteral(" data-bind=\"click: showAllProjects\"");

__razor_template_writer.WriteLiteral(">\r\n                    <span");

__razor_template_writer.WriteLiteral(" id=\"projectRealValue\"");

__razor_template_writer.WriteLiteral(" class=\"dropDownable menuTopLabel\"");

__razor_template_writer.WriteLiteral(" data-bind=\"visible: !minimizeProject(),text: projectName\"");

__razor_template_writer.WriteLiteral("></span>\r\n                    <span");

__razor_template_writer.WriteLiteral(" id=\"projectMinValue\"");

__razor_template_writer.WriteLiteral(" class=\"dropDownable menuTopLabel\"");

__razor_template_writer.WriteLiteral(" data-bind=\"visible: minimizeProject()\"");

__razor_template_writer.WriteLiteral(">");

__razor_template_writer.Write(Torlatix.WelleLia.WebCommon.App_GlobalResources.WebCommonLocalization.MinProjectString);

__razor_template_writer.WriteLiteral("</span>\r\n                    <div");

__razor_template_writer.WriteLiteral(" id=\"projectMenu\"");

__razor_template_writer.WriteLiteral(" class=\"headerTooltip largeTooltip mainMenu\"");

__razor_template_writer.WriteLiteral(" data-for=\"projectContainer\"");

__razor_template_writer.WriteLiteral(">\r\n                        <ul");

__razor_template_writer.WriteLiteral(" id=\"projectMenuItems\"");

__razor_template_writer.WriteLiteral(" class=\"header-menuItems-list\"");

__razor_template_writer.WriteLiteral(" data-bind=\"foreach: projectsInfo\"");

__razor_template_writer.WriteLiteral(">\r\n                            <li");

__razor_template_writer.WriteLiteral(" data-bind=\"text: Name, click: $parent.goToProject, css:{\'current\':IsCurrent()}\"");

__razor_template_writer.WriteLiteral("></li>\r\n                        </ul>\r\n                        <a");

__razor_template_writer.WriteLiteral(" class=\"menuControl\"");

__razor_template_writer.WriteLiteral(" data-bind=\"click: showAllProjects, text: \'");

__razor_template_writer.Write(Torlatix.WelleLia.WebCommon.App_GlobalResources.WebCommonLocalization.ViewAllButton);

__razor_template_writer.WriteLiteral(" (\' +projectsCount()+\')\'\"");

__razor_template_writer.WriteLiteral("></a>\r\n                    </div>\r\n                </div>\r\n");

if (projectHeader != null)
{
System.Web.WebPages.HelperPage.WriteTo(__razor_template_writer, projectHeader(null));

}

__razor_template_writer.WriteLiteral("\r\n\r\n             ");

}
))));

System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, Scripts.Render("~/WebCommon/ProjectMasterViewModel.js"));

}
);

            
            
        }
    }
}
#pragma warning restore 1591
