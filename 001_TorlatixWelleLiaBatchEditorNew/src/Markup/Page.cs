#pragma warning disable 1591

namespace Torlatix.WelleLia.BatchEditorNew.Markup
{
    #line hidden

    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class Page : System.Web.WebPages.HelperPage
    {
        public static System.Web.WebPages.HelperResult Content()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer =>
            {
                System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, "\t<script");

                System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

                System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, " id=\"batchEditor_page_template\"");

                System.Web.WebPages.HelperPage.WriteLiteralTo(__razor_helper_writer, ">\r\n" +
"\t\t<div class=\"batchEditor__page-container\" draggable=\"true\" data-bind=\"attr:{id:pageDomId}, css: {'batchEditor__page_container-compact': !extender.zoomable(), 'batchEditor__page_container-underSplit':separatorHovered(), 'batchEditor__page_container-lastInRow':isLastInRow()}\">\r\n" +
"\t\t\t<div class='batchEditor__page-splitter batchEditor__page-splitter-before' data-bind=\"attr:{id:'pageSplitterBefore-'+_id}\"></div>\r\n" +
"\t\t\t<div class='batchEditor__page-splitter batchEditor__page-splitter-after' data-bind=\"attr:{id:'pageSplitterAfter-'+_id}\"></div>\r\n" +
"\t\t\t<div class=\"batchEditor__page\" draggable=\"true\" data-bind=\"event: { dragstart: $parents[1].dragStart,  dblclick: function() { $parent.openDocument($data.Model.Id());}, contextmenu: $parents[1].selectPage }, css: { 'selected': selected(), 'opened': isPageOpened(), withShadow: showShadow() } , click: $parents[1].selectPage, style: pageStyle()\">\r\n" +
"\t\t\t\t<div data-bind=\"text: displayName, css:{'batchEditor__page-title--withWarning':hasClassificationWarning}, attr:{title:pageTitle()}\" class=\"batchEditor__page-title\"></div>\r\n" +
"\r\n" +
"\t\t\t\t<div class=\"batchEditor__imagePlaceHolderBox\" data-bind=\"visible: isLoading, style: placeholderStyle()\">\r\n" +
"\t\t\t\t\t<div class=\"batchEditor__imagePlaceHolder\" data-bind=\"style: placeholderStyle()\"></div>\r\n" +
"\t\t\t\t</div>\r\n" +
"\t\t\t\t<img class=\"batchEditor__image\" data-bind=\"attr: { src: thumbnailUrl, class: pageImageCss, id: pageId }, element: image\" alt=\"\" />\r\n" +
"\t\t\t\t\r\n" +
"\t\t\t\t<div class=\"batchEditor__page__footer\">\r\n" +
"\t\t\t\t\t<div class=\"batcheditor__page__number\" data-bind=\"text: fullNumber()\"></div>\r\n" +
"\t\t\t\t<div data-bind=\"text: keyFieldValue, visible: keyFieldValue(), css: {'key-value--bad': keyFieldIsBad}, attr: {title: keyFieldValue}\" class=\"batchEditor__page__keyfield\"></div>\r\n" +
"\t\t\t</div>\r\n" +
"\t\t\t\t\r\n" +
"\t\t\t\t<div class=\"batcheditor__checkboxcontainer\" data-bind=\"click: onCheckboxClick, visible: selectionType() === FC.BatchEditor.SelectionType.PAGES  && !pageDisabled()\">\r\n" +
"\t\t\t\t\t<svg class=\"batcheditor__checkbox\" data-bind=\"visible: selected()\">\r\n" +
"\t\t\t\t\t\t<use xlink:href=\"#icon--check-box-12\"></use>\r\n" +
"\t\t\t\t\t</svg>\r\n" +
"\t\t\t\t\t<div class=\"batcheditor__checkbox batcheditor__checkbox--empty\" data-bind=\"visible: !selected()\">\r\n" +
"\t\t\t\t\t</div>\t\t\t\t\r\n" +
"\t\t\t\t</div>\r\n" +
"\t\t\t\t\r\n" +
"\t\t\t</div>\r\n" +
"\t\t\t<div class=\"batchEditor__splitter\" data-bind=\"visible:showShadow(), click: split, attr:{title: splitterTitle}, event:{mouseenter: separatorMouseEnter, mouseleave: separatorMouseLeave}\">\r\n" +
"\t\t\t\t<div class=\"batchEditor__splitter__horizontalBeam\"></div>\r\n" +
"\t\t\t\t<div class=\"batchEditor__splitter__verticalBeam\"></div>\r\n" +
"\t\t\t\t<div class=\"batchEditor__splitter__horizontalBeam\"></div>\r\n" +
"\t\t\t</div>\r\n" +
"\t\t</div>\r\n" +
"\t</script>\r\n");
            });
        }
    }
}
#pragma warning restore 1591
