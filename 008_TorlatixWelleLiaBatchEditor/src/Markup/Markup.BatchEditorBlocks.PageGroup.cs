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
    using Torlatix.WelleLia.BatchEditor.App_GlobalResources;
    using Torlatix.WelleLia.ContextMenu;
    using Torlatix.WelleLia.ContextMenu.Markup;
    using Torlatix.WelleLia.WebCommon;
    using Torlatix.WelleLia.WebCommon.Markup;
    using Torlatix.WelleLia.WebCommon.ServerTools;
    using System.CodeDom.Compiler;
    
    [GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class PageGroup : System.Web.WebPages.HelperPage {
        public static System.Web.WebPages.HelperResult Content() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"batchEditor_pagegroup_template\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div class=\"batchEditor__document\" tabindex=\"0\"\r\n             data-bind=\"css: { \'batchEditor__document-selected\': selected() }, attr: { id: domId }\">\r\n            <div class=\'batchEditor__document-splitter batchEditor__document-splitter-before\' data-bind=\"attr:{id:\'docSplitterBefore-\'+_id}\"></div>\r\n            <div class=\'batchEditor__document-splitter batchEditor__document-splitter-after\' data-bind=\"attr:{id:\'docSplitterAfter-\'+_id}\"></div>\r\n            <div class=\"batchEditor__document-head\"  draggable=\"true\" data-bind=\"visible: showHead(), event: { dragstart: dragStart, dragover: dragOver, dragleave: dragEnd, dragend: dragEnd,drop: drop}\">\r\n\r\n                <div draggable=\"true\" class=\"batchEditor__document-title\" data-bind=\"click: selectDocument\">\r\n                    <span class=\"batchDetails_icon\">\r\n                        <span class=" +
"\"docdetails--triangle\" data-bind=\"attr: { class: detailsIcon }, click: toogleDetails\"></span>\r\n                        <span class=\"batchEditor__document-title-text batchEditor__pagegroup-title-text\">\r\n                            <span>");

            WriteTo(__razor_helper_writer, BatchEditorLocalization.Pages);

WriteLiteralTo(__razor_helper_writer, "</span>\r\n                        </span>\r\n                    </span>\r\n                    <div class=\"batchEditor__document-controls\">\r\n                        <div class=\"icon icon--3-dots-16 batchEditor__document-menu\" data-bind=\"click: $parent.showDocContextMenu, clickBubble: false\"></div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"batchEditor__pages\" data-bind=\"visible: detailsVisible() || !showHead(), event: { dragover: $parent.dragOverPages, drop: $parent.dropPages, dragleave: $parent.dragEndPages, dragend: $parent.dragEndPages, mousedown: mousedownPages }, css: {\'batchEditor__pages-compact\': !extender.zoomable()}, style: { marginTop: topOffset() + \'px\' }\">\r\n                <!-- ko template: { name: \'batchEditor_page_template\', foreach: DisplayedChildN" +
"odes } -->\r\n                <!-- /ko -->\r\n            </div>\r\n        </div>\r\n    </script>\r\n");
            });
        }
        #pragma warning restore 1591
    }
}
#pragma warning restore 1591
