namespace Torlatix.WelleLia.WebCommonNew.Markup.Layouts {
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class BatchMaster : System.Web.WebPages.HelperPage {
        public static System.Web.WebPages.HelperResult Content(System.Func<object, System.Web.WebPages.HelperResult> body) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, ProjectMaster.Content(
                            item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "\r\n");

WriteTo(__razor_template_writer, body(null));

WriteLiteralTo(__razor_template_writer, "\r\n            ");

WriteLiteralTo(__razor_template_writer, "\r\n");
                            }), 
                            item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "\r\n                <div");

WriteLiteralTo(__razor_template_writer, " id=\"batchinfoContainer\"");

WriteLiteralTo(__razor_template_writer, " class=\"batchinfoContainer leftBordered\"");

WriteLiteralTo(__razor_template_writer, " data-bind=\"click: showAllBatches\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                    <span");

WriteLiteralTo(__razor_template_writer, " id=\"batchRealValue\"");

WriteLiteralTo(__razor_template_writer, " class=\"menuTopLabel\"");

WriteLiteralTo(__razor_template_writer, " data-bind=\"text: batchName, visible: !minimizeBatch()\"");

WriteLiteralTo(__razor_template_writer, "></span>\r\n                    <span");

WriteLiteralTo(__razor_template_writer, " id=\"batchMinValue\"");

WriteLiteralTo(__razor_template_writer, " class=\"menuTopLabel\"");

WriteLiteralTo(__razor_template_writer, " data-bind=\"visible: minimizeBatch()\"");

WriteLiteralTo(__razor_template_writer, ">");

WriteTo(__razor_template_writer, Torlatix.WelleLia.WebCommonNew.App_GlobalResources.WebCommonLocalization.MinBatchString);

WriteLiteralTo(__razor_template_writer, "</span>\r\n                </div>\r\n                \r\n             ");
                            })));

            
            #line 14 "..\..\WebCommonNew\Markup\Layouts\BatchMaster.cshtml"
       
            WriteTo(__razor_helper_writer, System.Web.Optimization.Scripts.Render("~/WebCommonNew/BatchMasterViewModel.js"));
});
        }
    }
}
