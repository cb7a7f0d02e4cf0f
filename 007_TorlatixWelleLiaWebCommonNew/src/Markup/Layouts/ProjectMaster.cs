namespace Torlatix.WelleLia.WebCommonNew.Markup.Layouts {
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class ProjectMaster : System.Web.WebPages.HelperPage {
        public static System.Web.WebPages.HelperResult Content(System.Func<object, System.Web.WebPages.HelperResult> projectBody = null, System.Func<object, System.Web.WebPages.HelperResult> projectHeader = null) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, OperatorMaster.Content(
                            item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "\r\n\t\t\t\r\n            ");

WriteTo(__razor_template_writer, projectBody(null));

WriteLiteralTo(__razor_template_writer, "\r\n            \r\n\t\t\t");
                            }), 
                            item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "\r\n\t\t\t\r\n                <div");

WriteLiteralTo(__razor_template_writer, " id=\"projectContainer\"");

WriteLiteralTo(__razor_template_writer, " class=\"projectContainer leftBordered\"");

WriteLiteralTo(__razor_template_writer, " data-bind=\"click: showAllProjects\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                    <span");

WriteLiteralTo(__razor_template_writer, " id=\"projectRealValue\"");

WriteLiteralTo(__razor_template_writer, " class=\"dropDownable menuTopLabel\"");

WriteLiteralTo(__razor_template_writer, " data-bind=\"visible: !minimizeProject(),text: projectName\"");

WriteLiteralTo(__razor_template_writer, "></span>\r\n                    <span");

WriteLiteralTo(__razor_template_writer, " id=\"projectMinValue\"");

WriteLiteralTo(__razor_template_writer, " class=\"dropDownable menuTopLabel\"");

WriteLiteralTo(__razor_template_writer, " data-bind=\"visible: minimizeProject()\"");

WriteLiteralTo(__razor_template_writer, ">");

WriteTo(__razor_template_writer, Torlatix.WelleLia.WebCommonNew.App_GlobalResources.WebCommonLocalization.MinProjectString);

WriteLiteralTo(__razor_template_writer, "</span>\r\n                    <div");

WriteLiteralTo(__razor_template_writer, " id=\"projectMenu\"");

WriteLiteralTo(__razor_template_writer, " class=\"headerTooltip largeTooltip mainMenu\"");

WriteLiteralTo(__razor_template_writer, " data-for=\"projectContainer\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                        <ul");

WriteLiteralTo(__razor_template_writer, " id=\"projectMenuItems\"");

WriteLiteralTo(__razor_template_writer, " class=\"header-menuItems-list\"");

WriteLiteralTo(__razor_template_writer, " data-bind=\"foreach: projectsInfo\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                            <li");

WriteLiteralTo(__razor_template_writer, " data-bind=\"text: Name, click: $parent.goToProject, css:{\'current\':IsCurrent()}\"");

WriteLiteralTo(__razor_template_writer, "></li>\r\n                        </ul>\r\n                        <a");

WriteLiteralTo(__razor_template_writer, " class=\"menuControl\"");

WriteLiteralTo(__razor_template_writer, " data-bind=\"click: showAllProjects, text: \'");

WriteTo(__razor_template_writer, Torlatix.WelleLia.WebCommonNew.App_GlobalResources.WebCommonLocalization.ViewAllButton);

WriteLiteralTo(__razor_template_writer, " (\' +projectsCount()+\')\'\"");

WriteLiteralTo(__razor_template_writer, "></a>\r\n                    </div>\r\n                </div>\r\n");

if (projectHeader != null)
{
    WriteTo(__razor_template_writer, projectHeader(null));
}

WriteLiteralTo(__razor_template_writer, "\r\n             ");
                            })));

            
            #line 31 "..\..\WebCommonNew\Markup\Layouts\ProjectMaster.cshtml"
       
            WriteTo(__razor_helper_writer, System.Web.Optimization.Scripts.Render("~/WebCommonNew/ProjectMasterViewModel.js"));
});
        }
    }
}
