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
    public class BatchMaster : System.Web.WebPages.HelperPage
    {
        
        public static System.Web.WebPages.HelperResult Content(System.Func<object, System.Web.WebPages.HelperResult> body)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
                System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, ProjectMaster.Content(
                new System.Func<object, System.Web.WebPages.HelperResult>(@item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, "\r\n");

System.Web.WebPages.HelperPage.WriteTo(__razor_template_writer, body(null));

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, "\r\n            ");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, "\r\n");

}
)), 
                projectHeader: new System.Func<object, System.Web.WebPages.HelperResult>(@item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, "\r\n                <div");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " id=\"batchinfoContainer\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " class=\"batchinfoContainer leftBordered\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " data-bind=\"click: showAllBatches\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, ">\r\n                    <span");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " id=\"batchRealValue\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " class=\"menuTopLabel\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " data-bind=\"text: batchName, visible: !minimizeBatch()\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, "></span>\r\n                    <span");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " id=\"batchMinValue\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " class=\"menuTopLabel\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, " data-bind=\"visible: minimizeBatch()\"");

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, ">");

System.Web.WebPages.HelperPage.WriteTo(__razor_template_writer, Torlatix.WelleLia.WebCommon.App_GlobalResources.WebCommonLocalization.MinBatchString);

System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_template_writer, "</span>\r\n                </div>\r\n                \r\n             ");

}
))));

System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, Scripts.Render("~/WebCommon/BatchMasterViewModel.js"));

}
);

            
            
        }
    }
}
#pragma warning restore 1591
