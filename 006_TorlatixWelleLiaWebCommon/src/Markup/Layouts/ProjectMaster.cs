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
System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, "\r\n");

System.Web.WebPages.HelperPage.WriteTo(__razor_template_writer, projectBody(null));

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, "\r\n            ");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, "\r\n");

}
)), 
                leftPart: new System.Func<object, System.Web.WebPages.HelperResult>(@item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, "\r\n                <div");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " id=\"projectContainer\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " class=\"projectContainer leftBordered\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " data-bind=\"click: showAllProjects\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, ">\r\n                    <span");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " id=\"projectRealValue\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " class=\"dropDownable menuTopLabel\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " data-bind=\"visible: !minimizeProject(),text: projectName\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, "></span>\r\n                    <span");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " id=\"projectMinValue\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " class=\"dropDownable menuTopLabel\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " data-bind=\"visible: minimizeProject()\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, ">");

System.Web.WebPages.HelperPage.WriteTo(__razor_template_writer, Torlatix.WelleLia.WebCommon.App_GlobalResources.WebCommonLocalization.MinProjectString);

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, "</span>\r\n                    <div");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " id=\"projectMenu\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " class=\"headerTooltip largeTooltip mainMenu\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " data-for=\"projectContainer\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, ">\r\n                        <ul");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " id=\"projectMenuItems\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " class=\"header-menuItems-list\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " data-bind=\"foreach: projectsInfo\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, ">\r\n                            <li");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " data-bind=\"text: Name, click: $parent.goToProject, css:{\'current\':IsCurrent()}\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, "></li>\r\n                        </ul>\r\n                        <a");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " class=\"menuControl\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " data-bind=\"click: showAllProjects, text: \'");

System.Web.WebPages.HelperPage.WriteTo(__razor_template_writer, Torlatix.WelleLia.WebCommon.App_GlobalResources.WebCommonLocalization.ViewAllButton);

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " (\' +projectsCount()+\')\'\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, "></a>\r\n                    </div>\r\n                </div>\r\n");

if (projectHeader != null)
{
System.Web.WebPages.HelperPage.WriteTo(__razor_template_writer, projectHeader(null));

}

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, "\r\n\r\n             ");

}
))));

System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, Scripts.Render("~/WebCommon/ProjectMasterViewModel.js"));

}
);

            
            
        }
    }
}
#pragma warning restore 1591
