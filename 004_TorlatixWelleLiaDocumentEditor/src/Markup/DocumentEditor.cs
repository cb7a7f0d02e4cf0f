using System.Web;
using System.Web.Helpers;
using System.Web.Security;
using System.Web.UI;
using Torlatix.WelleLia.WebCommon.Infrastructure;
using System.Web.Mvc;

namespace Torlatix.WelleLia.DocumentEditor.Markup {
	using System.Web;
	using System.Web.Helpers;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.WebPages;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
	public class DocumentEditor : System.Web.WebPages.HelperPage {
		public static System.Web.WebPages.HelperResult Content() {
			return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
			WriteLiteralTo(__razor_helper_writer, "\t<script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"documenteditor_template\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n\r\n\t\t<div id=\"DocumentEditorViewPanel\" class=\"documentEditor_imageViewer_wind" +
"ow\" data-bind=\"element: root, event: { wheel: scrollPages, mouseout: moverStop, " +
"mouseenter: editorEnter, mouseleave: editorLeave }, attr: { title: textOnHover }" +
"\">\r\n\t\t\t<!-- ko foreach: displayedPages -->\r\n\t\t\t<div class=\"documentEditor_" +
"imageViewer_page\" data-bind=\"style: objectStyle\">\r\n\t\t\t\t<div class=\"documen" +
"tEditor_imageViewer_pageTitle\" data-bind=\"text: pageTitle\"></div>\r\n\t\t\t\t<div " +
"class=\"documentEditor__pageHost\" data-bind=\"style: imageStyle\">\r\n\t\t\t\t\t<img d" +
"ata-bind=\"event: { load: onImageLoaded }, attr: { src: pageImage }\" class=\"docume" +
"ntEditor_imageViewer_image\" />\r\n\t\t\t\t</div>\r\n\t\t\t</div>\r\n\t\t\t<!-- /ko -->\r\n\t\t" +
"\t<canvas class=\"documentEditorCanvas_Regions\"\r\n\t\t\t\t\tdata-bind=\"element: bottom" +
"Canvas, attr: { width: viewPanelWidth, height: viewPanelHeight }\"></canvas>\r\n\t\t" +
"\t<canvas class=\"documentEditorCanvas_Regions_active\"\r\n\t\t\t\t\tdata-bind=\"element:" +
" topCanvas,\r\n\t\t\t\t\tstyle: { cursor: cursorStyle },\r\n\t\t\t\t\tattr: { width: view" +
"PanelWidth, height: viewPanelHeight },\r\n\t\t\t\t\tevent: { mousedown: onMouseDown, m" +
"ousemove: onMouseMove, mouseup: onMouseUp, mouseleave: onMouseLeave }\"></canvas>\r\n" +
"\t\t\t<div class=\"documentEditor_extraLayer\" data-bind=\"template: { name: extraLayer" +
" }\"></div>\r\n\t\t\t<div class=\"documentEditor_scrollSquare\"></div>\r\n\t\t\t<div class=\"do" +
"cumentEditor_sliderLayer\">\r\n\t\t\t\t<!-- ko template: { name: \'verticalScrollBar\'," +
" data: verticalSlider } -->\r\n\t\t\t\t<!-- /ko -->\r\n\t\t\t\t<!-- ko template: { name: " +
"\'horizontalScrollBar\', data: horizontalSlider } -->\r\n\t\t\t\t<!-- /ko -->\r\n\t\t\t</di" +
"v>\r\n\t\t</div>\r\n\r\n\t</script>\r\n"	);


WriteLiteralTo(__razor_helper_writer, "\t<script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"documenteditor_empty_layer\"");

WriteLiteralTo(__razor_helper_writer, "></script>\r\n");


WriteLiteralTo(__razor_helper_writer, "\t<script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/html\"");

WriteLiteralTo(__razor_helper_writer, " id=\"documenteditor_main_template\"");

WriteLiteralTo(__razor_helper_writer, ">\t\t\r\n\t\t<div class=\"documentEditor__mainframe\" data-bind=\"event:{ mouseup: mouse" +
"up, mousemove: mousemove}\">\t\t\t\r\n\t\t\t<div class=\"documentEditor_container\" id=" +
"\"documentEditorContainer\" data-bind=\"style:{height:documentsHeight}\">\r\n\t\t\t\t<ifr" +
"ame id=\"centerFrameResizer\" name=\"centerFrameResizer\" data-bind=\"element: resize" +
"r\" width=\"100%\" height=\"100%\" style=\"position:absolute; z-index: -1;box-sizing: b" +
"order-box;\"></iframe>\r\n\t\t\t\t<div class=\"documentEditor_imageViewer\" id=\"documen" +
"tEditorImageViewer\" data-bind=\"template: {name: \'documenteditor_template\'}\">\r\n\t\t\t" +
"\t</div>\r\n\t\t</div>\r\n\t\t<div class=\"horizontalSeparator\" data-bind=\"event:{ mouse" +
"down: mouseDownOnSeparator}\">\r\n\t\t\t<div class=\"horizontalSeparator__body\">\r\n\t\t\t" +
"\t<div class=\"horizontalSeparator__body__item\"></div>\r\n\t\t\t\t<div class=\"horizonta" +
"lSeparator__body__item\"></div>\r\n\t\t\t\t<div class=\"horizontalSeparator__body__item" +
"\"></div>\r\n\t\t\t</div>\r\n\t\t</div>\r\n\t\t<div class=\"documentEditor__bottomPanel__co" +
"ntainer\" data-bind=\"style:{height:bottomPanelSize()+\'px\', \'pointer-events\':mouse" +
"OnSeparator()?\'none\':\'auto\'}\">\r\n\t\t</div>\r\n\t\t</div>\r\n\t</script>\r\n"	);



WriteTo(__razor_helper_writer, System.Web.Optimization.Styles.Render("~/DocumentEditor/DocumentEditorCss"));

WriteTo(__razor_helper_writer, System.Web.Optimization.Scripts.Render("~/DocumentEditor"));





			});

		}
	}
}
#pragma warning restore 1591
