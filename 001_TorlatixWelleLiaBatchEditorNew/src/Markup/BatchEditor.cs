#pragma warning disable 1591

namespace Torlatix.WelleLia.BatchEditorNew.Markup
{
    #line hidden

    using System.Web;
    using System.Web.Helpers;
    using System.Web.Optimization;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;

    using Torlatix.WelleLia.ContextMenu.Markup;

    using Torlatix.WelleLia.WebCommonNew.Markup;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class BatchEditor : System.Web.WebPages.HelperPage
    {
        public static System.Web.WebPages.HelperResult Content()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer =>
            {
                System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, ContextMenuTemplate.Content());
                System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, Document.Content());
                System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, PageGroup.Content());
                System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, Markup.Page.Content());
                System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, @"    <script");

                System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

                System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, " id=\"batchEditor_template\"");

                System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">\r\n" +
"\r\n" +
"        <div class=\"batchEditor-container\" id=\"batchEditor_container\" data-bind=\"element: root\">\r\n" +
"\r\n" +
"            <div class=\"batchEditor__documents\" id=\"batchEditor__documents\" data-bind=\"event: { dragover: dragOver, dragleave: dragLeave, dragend: dragEnd, drop: drop, wheel: scroll }\">\r\n" +
"\r\n" +
"                <!-- ko template: { name: 'verticalScrollBar', data: verticalSlider } -->\r\n" +
"                <!-- /ko -->\r\n" +
"\r\n" +
"                <div class=\"batchEditor_elementsHost\" data-bind=\"style: {top: yOffset}\">\r\n" +
"                    <!-- ko foreach: displayedElements -->\r\n" +
"                    <div class=\"batchEditor__documentFrame\" data-bind=\"template: { name: 'batchEditor_' + template + '_template'}, style: { height: height() + 'px'}, css: { 'batchEditor__documentFrame-selected': selected() }\"></div>\r\n" +
"                    <!-- /ko -->\r\n" +
"                    <div data-bind=\"element: errorsTest\" class=\"batchEditor_errorsTestArea\">\r\n" +
"\r\n" +
"                    </div>\r\n" +
"                </div>\r\n" +
"\r\n" +
"                <div class=\"batchEditor_placeHoldersHost\" data-bind=\"foreach: placeHolders, style: { top: placeHolderOffset }\">\r\n" +
"                    <div class=\"preloaderBox\" data-bind=\"style: { left: left + 'px', top: top + 'px', width: width + 'px', height: height + 'px' }\">\r\n" +
"                        <div class=\"preloader\"></div>\r\n" +
"                    </div>\r\n" +
"                </div>\r\n" +
"            </div>\r\n" +
"\r\n" +
"            <div data-bind=\"template: { name: 'contextMenu_template', data: contextMenu }\"></div>\r\n" +
"        </div>\r\n" +
"    </script>\r\n");

                System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, Slider.Content());

                System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, Styles.Render("~/BatchEditorNew/BatchEditorCss"));

                System.Web.WebPages.HelperPage.WriteTo(__razor_helper_writer, Scripts.Render("~/BatchEditorNew"));
});
        }
    }
}
#pragma warning restore 1591
