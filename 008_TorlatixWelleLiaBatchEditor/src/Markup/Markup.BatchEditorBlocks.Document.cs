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
    public class Document : System.Web.WebPages.HelperPage {
        public static System.Web.WebPages.HelperResult Content() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "\t<script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"batchEditor_document_error_template\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t<div class=\"batchEditor__documentErrors\" data-bind=\"css: { batchEditor__documentErrors_hovering: titleHovering }\">\r\n\t\t\t<!-- ko foreach: AssemblingErrors-->\r\n\t\t\t<div class=\"batchEditor__error_container\">\r\n\r\n\t\t\t\t<div class=\"batchEditor__errors_dottedContainer\">\r\n\t\t\t\t\t<div class=\"batchEditor__errors_dottedUpper  batchEditor__errors_dotted\"></div>\r\n\t\t\t\t\t<!-- ko if: $index()<$parent.AssemblingErrors().length-1 -->\r\n\t\t\t\t\t<div class=\"batchEditor__errors_dottedMiddle  batchEditor__errors_dotted\"></div>\r\n\t\t\t\t\t<!-- /ko -->\r\n\t\t\t\t</div>\r\n\r\n\t\t\t\t<div class=\"batchEditor__error\">\r\n\t\t\t\t\t<span data-bind=\"text: Model.DisplayText\" class=\"batchEditor__error_message\"></span>\r\n\t\t\t\t</div>\r\n\t\t\t</div>\r\n\t\t\t<!-- /ko -->\r\n\t\t</div>\r\n" +
"\t</script>\r\n");

WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"batchEditor_document_template\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\r\n        <div class=\"batchEditor__document\" tabindex=\"0\"\r\n             data-bind=\"css: { \'batchEditor__document-selected\': selected() }, attr: { id: domId }\">\r\n            <div class=\'batchEditor__document-splitter batchEditor__document-splitter-before\' data-bind=\"attr:{id:\'docSplitterBefore-\'+_id}\"></div>\r\n            <div class=\'batchEditor__document-splitter batchEditor__document-splitter-after\' data-bind=\"attr:{id:\'docSplitterAfter-\'+_id}\"></div>\r\n            <div class=\"batchEditor__document-head\" data-bind=\"attr: { draggable: !isRenaming() }, event: { dragstart: dragStart, dragover: dragOver, dragleave: dragEnd, dragend: dragEnd,drop: drop }\">\r\n\r\n                <div class=\"batchEditor__document-title\" data-bind=\"click: $parent.selectDoc, attr: { draggable: !isR" +
"enaming() }, event: { dblclick: openDocument, contextmenu: $parent.selectDoc, mouseover: titleMouseOver, mouseout: titleMouseOut }, css:{\'batchEditor__document-title--withWarning\':hasClassificationWarning}\">\r\n                    <div class=\"batcheditor__checkboxcontainer\" data-bind=\"click: onCheckboxClick, visible: selectionType() === FC.BatchEditor.SelectionType.DOCS && !documentDisabled()\">\r\n                        <svg class=\"batcheditor__checkbox\" data-bind=\"visible: selected()\">\r\n                            <use xlink:href=\"#icon--check-box-12\"></use>\r\n                        </svg>\r\n                        <div class=\"batcheditor__checkbox batcheditor__checkbox--empty\" data-bind=\"visible: !selected()\">\r\n                        </div>\r\n                    </div>\r\n\r\n                    <span class=\"docdetails--triangle\" data-bind=\"attr: { class: detailsIcon }, click: toogleDetails\"></span>\r\n\r\n                    <div class=\"batchEditor__document-title-text simple-list-item\">\r\n                        <!-- ko if: documentIconType() != FC.Batc" +
"hEditor.DocumentAdapter.DocumentIconType.Not -->\r\n                        <div class=\"simple-item__icon webcommon__icon webcommon__assembling-error-icon\" data-bind=\"visible: documentIconType() == FC.BatchEditor.DocumentAdapter.DocumentIconType.AssemblingError\"></div>\r\n                        <div class=\"simple-item__icon webcommon__icon webcommon__error-icon\" data-bind=\"visible: documentIconType() == FC.BatchEditor.DocumentAdapter.DocumentIconType.Error\"></div>\r\n                        <div class=\"simple-item__icon webcommon__icon webcommon__warning-icon\" data-bind=\"visible: documentIconType() == FC.BatchEditor.DocumentAdapter.DocumentIconType.Warning\"></div>\r\n                        <svg class=\"batchEditor__documentIcon\" data-bind=\"visible: documentIconType() == FC.BatchEditor.DocumentAdapter.DocumentIconType.Recognize\"><use xlink:href=\"#icon--recognize-20\"></use></svg>\r\n                        <svg class=\"batchEditor__documentIcon\" data-bind=\"visible: documentIconType() == FC.BatchEditor.DocumentAdap" +
"ter.DocumentIconType.CheckRules\"><use xlink:href=\"#icon--checkrules-20\"></use></svg>\r\n                        <div class=\"simple-item__icon webcommon__icon webcommon__warning-icon\" data-bind=\"visible: documentIconType() == FC.BatchEditor.DocumentAdapter.DocumentIconType.Warning\"></div>\r\n                        <!-- /ko -->\r\n                        <div class=\"batchEditor__document-title__string simple-item__details simple-item__details--trimmed-line\" data-bind=\"css:{\'batchEditor__document-title__string--withasterix\':Model.HasChanges}\">\r\n                            <span data-bind=\"text: documentTitleIndex, style: { fontWeight: showNewInfo() ? \'bold\' : \'normal\' }\" class=\"docIndexText\"></span>\r\n\r\n                            <!-- ko if: isRenaming() -->\r\n                            <div class=\"batchEditor__document-rename\" data-bind=\"event: { foc" +
"usout: $parent.commitRenameDoc }\">\r\n                                <input class=\"batchEditor__document-rename-name\" type=\"text\" data-bind=\"textInput: tempNameProp, hasFocus: true, event: { keydown: $parent.onRenameKeyPressed }\" maxlength=\"240\" />\r\n                                <div id=\"bCommitRename\" class=\"icon icon--check-12\" data-bind=\"click: $parent.commitRenameDoc, clickBubble: false\"></div>\r\n                                <div id=\"bCancelRename\" class=\"icon icon--cross-thing-12\" data-bind=\"click: cancelRename, clickBubble: false\" tabindex=\"0\"></div>\r\n                            </div>\r\n                            <!-- /ko -->\r\n\r\n                            <!-- ko ifnot: isRenaming() -->\r\n                            <span class=\"batchEditor__document-name-group\" data-bind=\"attr:{title:docTitle()}\">\r\n                                <span class=\"batchEditor__document-name\" data-bind=\"text: documentTitle, style: { fontWeight: showNewInfo() ? \'bold\' : \'normal\' }\"></span>\r\n                                <span class=\"batchEditor__document-ti" +
"tle-asterix\" data-bind=\"visible: Model.HasChanges\">*</span>\r\n                            </span>\r\n                            <div class=\"batchEditor__document__progressIndicator\" data-bind=\"visible:showProgress\">\r\n                                <div class=\"batchEditor__document__progressText\" data-bind=\"text: progressText\"></div>\r\n                                <div class=\"batchEditor__documentProgress\"><div class=\"batchEditor__documentProgress__body\"></div></div>\r\n                            </div>\r\n                            <div class=\"batchEditor__document-menuHost\" data-bind=\"visible: !documentDisabled(), attr:{title: documentOperationsText()}\">\r\n                                <div class=\"icon icon--3-dots-16 batchEditor__document-menu\" data-bind=\"click: $parent.showDocContextMenu, clickBubble: false\"></div>\r\n                            </div>\r\n                            <!-- /ko -->\r\n                        </div>\r\n                    </div>\r\n");

WriteLiteralTo(__razor_helper_writer, "\t\t\t\t</div>\r\n\t\t\t</div>\r\n\r\n\t\t\t<!-- ko if: errorsVisible() -->\r\n\t\t\t<!-- ko template: { name: \'batchEditor_document_error_template\' } -->\r\n\t\t\t<!-- /ko -->\r\n\t\t\t<!-- /ko -->\r\n\r\n\t\t\t<div class=\"batchEditor__pages\" data-bind=\"visible: detailsVisible, event: { dragover: $parent.dragOverPages, drop: $parent.dropPages, dragleave: $parent.dragEndPages, dragend: $parent.dragEndPages }, css: {\'batchEditor__pages-compact\': !extender.zoomable()}, style: { marginTop: topOffset() + \'px\' }\">\r\n\t\t\t\t<!-- ko template: { name: \'batchEditor_page_template\', foreach: DisplayedChildNodes } -->\r\n\t\t\t\t<!-- /ko -->\r\n\t\t\t</div>\r\n\t\t</div>\r\n\t</script>\r\n");
            });
        }

        #pragma warning restore 1591
    }
}
#pragma warning restore 1591
