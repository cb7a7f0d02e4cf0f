namespace Torlatix.WelleLia.WebCommonNew.Markup {
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class Loader : System.Web.WebPages.HelperPage {
        public static System.Web.WebPages.HelperResult Content(System.Func<object, System.Web.WebPages.HelperResult> body = null) {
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

            
            #line 15 "..\..\WebCommonNew\Markup\Loader.cshtml"
              if (body != null)
              {
                  WriteTo(__razor_helper_writer, body(null));
              }

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "        </div>\r\n        \r\n    </div>\r\n");
});
        }
    }
}
