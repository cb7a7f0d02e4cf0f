namespace Torlatix.WelleLia.BatchEditor.Markup {
    using Torlatix.WelleLia.WebCommon.Markup;
    using RazorGenerator.Mvc;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Torlatix.WelleLia.BatchEditor;
    using Torlatix.WelleLia.ContextMenu;
    using Torlatix.WelleLia.ContextMenu.Markup;
    using Torlatix.WelleLia.WebCommon;
    using Torlatix.WelleLia.WebCommon.Markup;
    using Torlatix.WelleLia.WebCommon.ServerTools;
    using System.CodeDom.Compiler;
    
    [GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class BatchEditor : System.Web.WebPages.HelperPage {
        public static System.Web.WebPages.HelperResult Content() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteTo(__razor_helper_writer, ContextMenuTemplate.Content());

WriteTo(__razor_helper_writer, Document.Content());

WriteTo(__razor_helper_writer, PageGroup.Content());

WriteTo(__razor_helper_writer, Markup.Page.Content());

WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"batchEditor_template\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t\r\n        <div class=\"batchEditor-container\" id=\"batchEditor_container\" data-bind=\"element: root\">\r\n\r\n            <div class=\"batchEditor__documents\" id=\"batchEditor__documents\" data-bind=\"event: { dragover: dragOver, dragleave: dragLeave, dragend: dragEnd, drop: drop, wheel: scroll }\">\r\n\t\t\t\t\r\n                <!-- ko template: { name: \'verticalScrollBar\', data: verticalSlider } -->\r\n                <!-- /ko -->\r\n\t\t\t\t\r\n                <div class=\"batchEditor_elementsHost\" data-bind=\"style: {top: yOffset}\">\r\n                    <!-- ko foreach: displayedElements -->\r\n" +
"                    <div class=\"batchEditor__documentFrame\" data-bind=\"template: { name: \'batchEditor_\' + template + \'_template\'}, style: { height: height() + \'px\'}, css: { \'batchEditor__documentFrame-selected\': selected() }\"></div>\r\n                    <!-- /ko -->\r\n                    <div data-bind=\"element: errorsTest\" class=\"batchEditor_errorsTestArea\">\r\n\t\t\t\t\t\t\r\n                    </div>\r\n                </div>\r\n\t\t\t\t\r\n                <div class=\"batchEditor_placeHoldersHost\" data-bind=\"foreach: placeHolders, style: { top: placeHolderOffset }\">\r\n                    <div class=\"preloaderBox\" data-bind=\"style: { left: left + \'px\', top: top + \'px\', width: width + \'px\', height: height + \'px\' }\">\r\n                        <div class=\"preloader\"></div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div data-bind=\"template: { name: \'contextMenu_template\', data: contextMenu }\"></div>\r\n\r\n            <div class=\"batchEditor_notifications\" data-bind=\"visible: notificationsVisible, click: notificationsClick, style" +
": { opacity: notificationsVisible() ? 1 : 0 }\">\r\n                <span class=\"batchEditor_notifications-text\" data-bind=\"text: notificationsText\"></span>\r\n                <svg class=\"batcheditor__notifications-close\" data-bind=\"click: notificationsClose, clickBubble: false\">\r\n                    <use xlink:href=\"#icon-close\"></use>\r\n                </svg>\r\n            </div>\r\n        </div>\r\n\t</script>\r\n");

WriteTo(__razor_helper_writer, Torlatix.WelleLia.WebCommon.Markup.Slider.Content());

WriteTo(__razor_helper_writer, System.Web.Optimization.Styles.Render("~/BatchEditor/BatchEditorCss"));

WriteTo(__razor_helper_writer, System.Web.Optimization.Scripts.Render("~/BatchEditor"));
            });
        }
        #pragma warning restore 1591
    }
}
#pragma warning restore 1591
