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
__razor_template_writer.WriteLiteral("\r\n");

System.Web.WebPages.HelperPage.WriteTo(__razor_template_writer, body(null));

__razor_template_writer.WriteLiteral("\r\n            ");

__razor_template_writer.WriteLiteral("\r\n");

}
)), 
                projectHeader: new System.Func<object, System.Web.WebPages.HelperResult>(@item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
__razor_template_writer.WriteLiteral("\r\n                <div");

__razor_template_writer.WriteLiteral(" id=\"batchinfoContainer\"");

__razor_template_writer.WriteLiteral(" class=\"batchinfoContainer leftBordered\"");

__razor_template_writer.WriteLiteral(" data-bind=\"click: showAllBatches\"");

__razor_template_writer.WriteLiteral(">\r\n                    <span");

__razor_template_writer.WriteLiteral(" id=\"batchRealValue\"");

__razor_template_writer.WriteLiteral(" class=\"menuTopLabel\"");

__razor_template_writer.WriteLiteral(" data-bind=\"text: batchName, visible: !minimizeBatch()\"");

__razor_template_writer.WriteLiteral("></span>\r\n                    <span");

__razor_template_writer.WriteLiteral(" id=\"batchMinValue\"");

__razor_template_writer.WriteLiteral(" class=\"menuTopLabel\"");

__razor_template_writer.WriteLiteral(" data-bind=\"visible: minimizeBatch()\"");

__razor_template_writer.WriteLiteral(">");

__razor_template_writer.Write(Torlatix.WelleLia.WebCommon.App_GlobalResources.WebCommonLocalization.MinBatchString);

__razor_template_writer.WriteLiteral("</span>\r\n                </div>\r\n                \r\n             ");

}
))));

System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, Scripts.Render("~/WebCommon/BatchMasterViewModel.js"));

}
);

            
            
        }
    }
}
#pragma warning restore 1591
