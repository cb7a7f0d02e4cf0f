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
    public class Page : System.Web.WebPages.HelperPage {
        public static System.Web.WebPages.HelperResult Content() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "\t<script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"batchEditor_page_template\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\t\t<div class=\"batchEditor__page-container\" draggable=\"true\" data-bind=\"attr:{id:\'page-\'+_id}, css: {\'batchEditor__page_container-compact\': !extender.zoomable(), \'batchEditor__page_container-underSplit\':separatorHovered(), \'batchEditor__page_container-lastInRow\':isLastInRow()}\">\r\n\t\t\t<div class=\'batchEditor__page-splitter batchEditor__page-splitter-before\' data-bind=\"attr:{id:\'pageSplitterBefore-\'+_id}\"></div>\r\n\t\t\t<div class=\'batchEditor__page-splitter batchEditor__page-splitter-after\' data-bind=\"attr:{id:\'pageSplitterAfter-\'+_id}\"></div>\r\n\t\t\t<div class=\"batchEditor__page\" draggable=\"true\" data-bind=\"event: { dragstart: $parents[1].dragStart,  dblclick: function() { $parent.openDocument($data.Model.Id());}, contextmenu: $parents[1].selectPage }, css: { \'selected\': selected(), \'opened\': isPageOpened(), withShadow: showShadow() } , click: $parents[1].selectPage, style: pageStyle()\">\r\n\t\t\t\t<div dat" +
"a-bind=\"text: displayName, css:{\'batchEditor__page-title--withWarning\':hasClassificationWarning}, attr:{title:pageTitle()}\" class=\"batchEditor" +
"__page-title\"></div>\r\n\r\n\t\t\t\t<div class=\"batchEditor__imagePlaceHolderBox\" data-bind=\"visible: isLoading\">\r\n\t\t\t\t\t<div class=\"batchEditor__imagePlaceHolder\"></div>\r\n\t\t\t\t</div>\r\n\t\t\t\t<img class=\"batchEditor__image\" data-bind=\"attr: { src: thumbnailUrl, class: pageImageCss, id: pageId }, element: image\" alt=\"\" />\r\n\t\t\t\t<!-- ko if: keyFieldValue -->\r\n\t\t\t\t<div data-bind=\"text: keyFieldValue, css: {\'key-value--bad\': keyFieldIsBad}, attr: {title: keyFieldValue}\" class=\"batchEditor__page-footer\"></div>\r\n\t\t\t\t<!-- /ko -->\r\n\t\t\t\t<div class=\"batcheditor__checkboxcontainer\" data-bind=\"click: onCheckboxClick, visible: selectionType() === FC.BatchEditor.SelectionType.PAGES\">\r\n\t\t\t\t\t<svg class=\"batcheditor__checkbox\" data-bind=\"visible: selected() && !pageDisabled()\">\r\n\t\t\t\t\t\t<use xlink:href=\"#icon--check-box-12\"></use>\r\n\t\t\t\t\t</svg>\r\n\t\t\t\t\t<div class=\"batchedit" +
"or__checkbox batcheditor__checkbox--empty\" data-bind=\"visible: !selected()\">\r\n\t\t\t\t\t</div>\t\t\t\t\r\n\t\t\t\t</div>\r\n\t\t\t\t\r\n\t\t\t</div>\r\n\t\t\t<div class=\"batchEditor__splitter\" data-bind=\"visible:showShadow(), click: split, attr:{title: splitterTitle}, event:{mouseenter: separatorMouseEnter, mouseleave: separatorMouseLeave}\">\r\n\t\t\t\t<div class=\"batchEditor__splitter__horizontalBeam\"></div>\r\n\t\t\t\t<div class=\"batchEditor__splitter__verticalBeam\"></div>\r\n\t\t\t\t<div class=\"batchEditor__splitter__horizontalBeam\"></div>\r\n\t\t\t</div>\r\n\t\t</div>\r\n\t</script>\r\n");
            });
        }
        #pragma warning restore 1591
    }
}
#pragma warning restore 1591
