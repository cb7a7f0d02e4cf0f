namespace Torlatix.WelleLia.WebCommonNew.Markup.Layouts {
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class MainMaster : System.Web.WebPages.HelperPage {
        public static System.Web.WebPages.HelperResult Content(System.Func<object, System.Web.WebPages.HelperResult> headerRight = null, System.Func<object, System.Web.WebPages.HelperResult> headerLeft = null, System.Func<object, System.Web.WebPages.HelperResult> body = null) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
            WriteTo(__razor_helper_writer, System.Web.Optimization.Styles.Render("~/WebCommonNew/WebCommonLayoutsCSS"));

            
            #line 3 "..\..\WebCommonNew\Markup\Layouts\MainMaster.cshtml"
                
            var isHeadless = (System.Configuration.ConfigurationManager.AppSettings["Headless"] != null && bool.Parse(System.Configuration.ConfigurationManager.AppSettings["Headless"])) || Request.Params["mode"] != null && Request.Params["mode"].ToLower() == "mini";

            
            #line default
            #line hidden

            
            #line 5 "..\..\WebCommonNew\Markup\Layouts\MainMaster.cshtml"
              
                if (!isHeadless)
                {

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "             <div");

WriteLiteralTo(__razor_helper_writer, " id=\"MainHeader\"");

WriteLiteralTo(__razor_helper_writer, " class=\"mainHeader\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                 \r\n                 <div");

WriteLiteralTo(__razor_helper_writer, " id=\"MainMasterView\"");

WriteLiteralTo(__razor_helper_writer, " class=\"mainHeader_Left\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                     <img");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"attr: { src: stationLogoPath, alt: stationLogoAlt }\"");

WriteLiteralTo(__razor_helper_writer, " class=\"mainHeader_logo\"");

WriteLiteralTo(__razor_helper_writer, "/>\r\n                 </div>\r\n\r\n                 <div");

WriteLiteralTo(__razor_helper_writer, " class=\"mainHeader_Middle\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

            
            #line 15 "..\..\WebCommonNew\Markup\Layouts\MainMaster.cshtml"
                       if (headerLeft != null)
                       {
                           WriteTo(__razor_helper_writer, headerLeft(null));
                       }

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                 </div>\r\n\r\n                 <div");

WriteLiteralTo(__razor_helper_writer, " class=\"mainHeader_Right\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

            
            #line 19 "..\..\WebCommonNew\Markup\Layouts\MainMaster.cshtml"
                       if (headerRight != null)
                       {
                           WriteTo(__razor_helper_writer, headerRight(null));
                       }

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                 </div>\r\n\r\n                 <div");

WriteLiteralTo(__razor_helper_writer, " class=\"mainHeader_clear\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                 </div>\r\n             </div>\r\n");

            
            #line 24 "..\..\WebCommonNew\Markup\Layouts\MainMaster.cshtml"

WriteLiteralTo(__razor_helper_writer, "             <div");

WriteLiteralTo(__razor_helper_writer, " class=\"mainContentBody  mainContentBody_withHeader\"");

WriteLiteralTo(__razor_helper_writer, " id=\"mainContentBody\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

            
            #line 25 "..\..\WebCommonNew\Markup\Layouts\MainMaster.cshtml"
                       if (body != null)
                       {
                           WriteTo(__razor_helper_writer, body(null));
                       }

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "             </div>\r\n");

            
            #line 26 "..\..\WebCommonNew\Markup\Layouts\MainMaster.cshtml"

                }
                else
                {

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"mainContentBody  mainContentBody_headless\"");

WriteLiteralTo(__razor_helper_writer, " id=\"mainContentBody\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

            
            #line 29 "..\..\WebCommonNew\Markup\Layouts\MainMaster.cshtml"
                       if (body != null)
                       {
                           WriteTo(__razor_helper_writer, body(null));
                       }

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "            </div>\r\n");

            
            #line 30 "..\..\WebCommonNew\Markup\Layouts\MainMaster.cshtml"

                }

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"mainContentFooter\"");

WriteLiteralTo(__razor_helper_writer, " id=\"mainFooter\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\r\n");

            
            #line 34 "..\..\WebCommonNew\Markup\Layouts\MainMaster.cshtml"
              
                if (isHeadless)
                {

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"logoShield\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                    </div>\r\n");

            
            #line 37 "..\..\WebCommonNew\Markup\Layouts\MainMaster.cshtml"
                }
                else
                {

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                    <div");

WriteLiteralTo(__razor_helper_writer, " id=\"MainFooter\"");

WriteLiteralTo(__razor_helper_writer, " class=\"main_footer\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"footer_container\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"footer_item\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                <a");

WriteLiteralTo(__razor_helper_writer, " target=\"_blank\"");

WriteLiteralTo(__razor_helper_writer, " id=\"helpLink\"");

WriteLiteralTo(__razor_helper_writer, " class=\"footer_link\"");

WriteLiteralTo(__razor_helper_writer, " data-bind=\"attr: { href: helpUrl }\"");

WriteLiteralTo(__razor_helper_writer, "> ");

WriteTo(__razor_helper_writer, Torlatix.WelleLia.WebCommonNew.App_GlobalResources.WebCommonLocalization.HelpButtonName);

WriteLiteralTo(__razor_helper_writer, " </a>\r\n                            </div>\r\n                        </div>\r\n             " +
"           <div");

WriteLiteralTo(__razor_helper_writer, " class=\"footer_logo\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n                    </div>\r\n");

WriteLiteralTo(__razor_helper_writer, "                    <div");

WriteLiteralTo(__razor_helper_writer, " id=\"reactAboutHost\"");

WriteLiteralTo(__razor_helper_writer, "></div>\r\n");

            
            #line 48 "..\..\WebCommonNew\Markup\Layouts\MainMaster.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "            </div>\r\n");

            
            #line 50 "..\..\WebCommonNew\Markup\Layouts\MainMaster.cshtml"
       
            WriteTo(__razor_helper_writer, System.Web.Optimization.Scripts.Render("~/WebCommonNew/MainMasterViewModel.js"));

            
            #line default
            #line hidden
});
        }
    }
}
